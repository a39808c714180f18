using System;
using System.CodeDom.Compiler;
using System.Data.Services.Common;
using System.ComponentModel;
using System.Data.Services.Client;

namespace Cello.CezanneAPI
{
    /// <summary>
    /// There are no comments for Cello.CezanneAPI.AllPeopleSearch in the schema.
    /// </summary>
    /// <KeyProperties>
    /// CFROWKEY
    /// </KeyProperties>
    [EntitySet("AllPeopleSearch")]
    [DataServiceKey("CFROWKEY")]
    public class AllPeopleSearch : System.ComponentModel.INotifyPropertyChanged
    {

        #region
        /// <summary>
        /// Create a new AllPeopleSearch object.
        /// </summary>
        /// <param name="cFROWKEY">Initial value of the CFROWKEY property.</param>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public static AllPeopleSearch CreateAllPeopleSearch(string cFROWKEY)
        {
            AllPeopleSearch allPeopleSearch = new AllPeopleSearch();
            allPeopleSearch.CFROWKEY = cFROWKEY;
            return allPeopleSearch;
        }
        #endregion
        #region
        /// <summary>
        /// There are no comments for CFROWKEY in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string CFROWKEY
        {
            get
            {
                return this._CFROWKEY;
            }
            set
            {
                this._CFROWKEY = value;
                this.OnPropertyChanged("CFROWKEY");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _CFROWKEY;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_SALUTATIONDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_SALUTATIONDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_SALUTATIONDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_SALUTATIONDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_SALUTATIONDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_SALUTATIONDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_GIVENNAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_GIVENNAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_GIVENNAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_GIVENNAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_GIVENNAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_GIVENNAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_MIDDLENAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_MIDDLENAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_MIDDLENAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_MIDDLENAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_MIDDLENAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_MIDDLENAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_FAMILYNAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_FAMILYNAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_FAMILYNAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_FAMILYNAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_FAMILYNAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_FAMILYNAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_FAMILYNAMEPREFIX in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_FAMILYNAMEPREFIX
        {
            get
            {
                return this._PEOPLE_BASESEARCH_FAMILYNAMEPREFIX;
            }
            set
            {
                this._PEOPLE_BASESEARCH_FAMILYNAMEPREFIX = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_FAMILYNAMEPREFIX");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_FAMILYNAMEPREFIX;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PREFERREDGIVENNAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_PREFERREDGIVENNAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PREFERREDGIVENNAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PREFERREDGIVENNAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PREFERREDGIVENNAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_PREFERREDGIVENNAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_LEGALNAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_LEGALNAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_LEGALNAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_LEGALNAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_LEGALNAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_LEGALNAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_EMPLOYEENAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_EMPLOYEENAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_EMPLOYEENAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_EMPLOYEENAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_EMPLOYEENAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_EMPLOYEENAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_FORMATTEDNAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_FORMATTEDNAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_FORMATTEDNAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_FORMATTEDNAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_FORMATTEDNAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_FORMATTEDNAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_COUNTRYOFBIRTHDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_COUNTRYOFBIRTHDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_COUNTRYOFBIRTHDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_COUNTRYOFBIRTHDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_COUNTRYOFBIRTHDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_COUNTRYOFBIRTHDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_BIRTHDATE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public System.Nullable<System.DateTime> PEOPLE_BASESEARCH_BIRTHDATE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_BIRTHDATE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_BIRTHDATE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_BIRTHDATE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_BIRTHDATE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_AGEYEARS in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<int> PEOPLE_BASESEARCH_AGEYEARS
        {
            get
            {
                return this._PEOPLE_BASESEARCH_AGEYEARS;
            }
            set
            {
                this._PEOPLE_BASESEARCH_AGEYEARS = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_AGEYEARS");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<int> _PEOPLE_BASESEARCH_AGEYEARS;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PRIMARYLANGUAGEDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_PRIMARYLANGUAGEDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PRIMARYLANGUAGEDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PRIMARYLANGUAGEDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PRIMARYLANGUAGEDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_PRIMARYLANGUAGEDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_NATIONALITYDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_NATIONALITYDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_NATIONALITYDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_NATIONALITYDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_NATIONALITYDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_NATIONALITYDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_GENDERDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_GENDERDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_GENDERDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_GENDERDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_GENDERDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_GENDERDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_GENDERCODE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_GENDERCODE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_GENDERCODE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_GENDERCODE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_GENDERCODE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_GENDERCODE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_RESIDENCYCOUNTRYDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_RESIDENCYCOUNTRYDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_RESIDENCYCOUNTRYDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_RESIDENCYCOUNTRYDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_RESIDENCYCOUNTRYDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_RESIDENCYCOUNTRYDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_ACTIVEEMPLOYEE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<short> PEOPLE_BASESEARCH_ACTIVEEMPLOYEE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_ACTIVEEMPLOYEE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_ACTIVEEMPLOYEE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_ACTIVEEMPLOYEE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<short> _PEOPLE_BASESEARCH_ACTIVEEMPLOYEE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PRIMARYEMPLOYMENT in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<short> PEOPLE_BASESEARCH_PRIMARYEMPLOYMENT
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PRIMARYEMPLOYMENT;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PRIMARYEMPLOYMENT = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PRIMARYEMPLOYMENT");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<short> _PEOPLE_BASESEARCH_PRIMARYEMPLOYMENT;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_CONTRACTTERMDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_CONTRACTTERMDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_CONTRACTTERMDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_CONTRACTTERMDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_CONTRACTTERMDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_CONTRACTTERMDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_CONTRACTNAMEDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_CONTRACTNAMEDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_CONTRACTNAMEDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_CONTRACTNAMEDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_CONTRACTNAMEDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_CONTRACTNAMEDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_FTERATIO in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<decimal> PEOPLE_BASESEARCH_FTERATIO
        {
            get
            {
                return this._PEOPLE_BASESEARCH_FTERATIO;
            }
            set
            {
                this._PEOPLE_BASESEARCH_FTERATIO = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_FTERATIO");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<decimal> _PEOPLE_BASESEARCH_FTERATIO;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_WORKPHONENUMBER in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_WORKPHONENUMBER
        {
            get
            {
                return this._PEOPLE_BASESEARCH_WORKPHONENUMBER;
            }
            set
            {
                this._PEOPLE_BASESEARCH_WORKPHONENUMBER = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_WORKPHONENUMBER");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_WORKPHONENUMBER;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_MOBILENUMBER in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_MOBILENUMBER
        {
            get
            {
                return this._PEOPLE_BASESEARCH_MOBILENUMBER;
            }
            set
            {
                this._PEOPLE_BASESEARCH_MOBILENUMBER = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_MOBILENUMBER");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_MOBILENUMBER;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_HOMENUMBER in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_HOMENUMBER
        {
            get
            {
                return this._PEOPLE_BASESEARCH_HOMENUMBER;
            }
            set
            {
                this._PEOPLE_BASESEARCH_HOMENUMBER = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_HOMENUMBER");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_HOMENUMBER;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_OTHERNUMBER in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_OTHERNUMBER
        {
            get
            {
                return this._PEOPLE_BASESEARCH_OTHERNUMBER;
            }
            set
            {
                this._PEOPLE_BASESEARCH_OTHERNUMBER = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_OTHERNUMBER");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_OTHERNUMBER;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_INTERNALEMAILADDRESS in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_INTERNALEMAILADDRESS
        {
            get
            {
                return this._PEOPLE_BASESEARCH_INTERNALEMAILADDRESS;
            }
            set
            {
                this._PEOPLE_BASESEARCH_INTERNALEMAILADDRESS = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_INTERNALEMAILADDRESS");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_INTERNALEMAILADDRESS;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_EXTERNALEMAILADDRESS in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_EXTERNALEMAILADDRESS
        {
            get
            {
                return this._PEOPLE_BASESEARCH_EXTERNALEMAILADDRESS;
            }
            set
            {
                this._PEOPLE_BASESEARCH_EXTERNALEMAILADDRESS = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_EXTERNALEMAILADDRESS");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_EXTERNALEMAILADDRESS;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PERSONGRADEDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_PERSONGRADEDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PERSONGRADEDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PERSONGRADEDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PERSONGRADEDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_PERSONGRADEDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_REFJOBGRADEDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_REFJOBGRADEDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_REFJOBGRADEDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_REFJOBGRADEDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_REFJOBGRADEDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_REFJOBGRADEDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_MANAGEROFUNIT in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_MANAGEROFUNIT
        {
            get
            {
                return this._PEOPLE_BASESEARCH_MANAGEROFUNIT;
            }
            set
            {
                this._PEOPLE_BASESEARCH_MANAGEROFUNIT = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_MANAGEROFUNIT");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_MANAGEROFUNIT;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_MANAGERID in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_MANAGERID
        {
            get
            {
                return this._PEOPLE_BASESEARCH_MANAGERID;
            }
            set
            {
                this._PEOPLE_BASESEARCH_MANAGERID = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_MANAGERID");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_MANAGERID;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_SUPERVISOR in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_SUPERVISOR
        {
            get
            {
                return this._PEOPLE_BASESEARCH_SUPERVISOR;
            }
            set
            {
                this._PEOPLE_BASESEARCH_SUPERVISOR = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_SUPERVISOR");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_SUPERVISOR;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_SUPERVISORID in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_SUPERVISORID
        {
            get
            {
                return this._PEOPLE_BASESEARCH_SUPERVISORID;
            }
            set
            {
                this._PEOPLE_BASESEARCH_SUPERVISORID = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_SUPERVISORID");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_SUPERVISORID;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PERSONID in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_PERSONID
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PERSONID;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PERSONID = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PERSONID");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_PERSONID;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_EMPLOYMENTID in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_EMPLOYMENTID
        {
            get
            {
                return this._PEOPLE_BASESEARCH_EMPLOYMENTID;
            }
            set
            {
                this._PEOPLE_BASESEARCH_EMPLOYMENTID = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_EMPLOYMENTID");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_EMPLOYMENTID;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_TRANSLATEDORGUNITNAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_TRANSLATEDORGUNITNAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_TRANSLATEDORGUNITNAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_TRANSLATEDORGUNITNAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_TRANSLATEDORGUNITNAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_TRANSLATEDORGUNITNAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_ORGUNITCODENOTNULL in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_ORGUNITCODENOTNULL
        {
            get
            {
                return this._PEOPLE_BASESEARCH_ORGUNITCODENOTNULL;
            }
            set
            {
                this._PEOPLE_BASESEARCH_ORGUNITCODENOTNULL = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_ORGUNITCODENOTNULL");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_ORGUNITCODENOTNULL;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_TRANSLATEDPOSITIONTITLE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_TRANSLATEDPOSITIONTITLE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_TRANSLATEDPOSITIONTITLE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_TRANSLATEDPOSITIONTITLE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_TRANSLATEDPOSITIONTITLE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_TRANSLATEDPOSITIONTITLE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_TRANSLATEDCOMPANYNAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_TRANSLATEDCOMPANYNAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_TRANSLATEDCOMPANYNAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_TRANSLATEDCOMPANYNAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_TRANSLATEDCOMPANYNAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_TRANSLATEDCOMPANYNAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_TRANSLATEDLOCATIONNAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_TRANSLATEDLOCATIONNAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_TRANSLATEDLOCATIONNAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_TRANSLATEDLOCATIONNAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_TRANSLATEDLOCATIONNAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_TRANSLATEDLOCATIONNAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_TRANSLATEDCOSTCENTRENAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_TRANSLATEDCOSTCENTRENAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_TRANSLATEDCOSTCENTRENAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_TRANSLATEDCOSTCENTRENAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_TRANSLATEDCOSTCENTRENAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_TRANSLATEDCOSTCENTRENAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_TRANSLATEDJOBNAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_TRANSLATEDJOBNAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_TRANSLATEDJOBNAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_TRANSLATEDJOBNAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_TRANSLATEDJOBNAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_TRANSLATEDJOBNAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_JOBDEPEFFECTIVEFROM in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_JOBDEPEFFECTIVEFROM
        {
            get
            {
                return this._PEOPLE_BASESEARCH_JOBDEPEFFECTIVEFROM;
            }
            set
            {
                this._PEOPLE_BASESEARCH_JOBDEPEFFECTIVEFROM = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_JOBDEPEFFECTIVEFROM");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_JOBDEPEFFECTIVEFROM;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_JOBDEPEFFECITVETO in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_JOBDEPEFFECITVETO
        {
            get
            {
                return this._PEOPLE_BASESEARCH_JOBDEPEFFECITVETO;
            }
            set
            {
                this._PEOPLE_BASESEARCH_JOBDEPEFFECITVETO = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_JOBDEPEFFECITVETO");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_JOBDEPEFFECITVETO;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PRIMARYJOB in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<short> PEOPLE_BASESEARCH_PRIMARYJOB
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PRIMARYJOB;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PRIMARYJOB = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PRIMARYJOB");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<short> _PEOPLE_BASESEARCH_PRIMARYJOB;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_JOBCODE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_JOBCODE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_JOBCODE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_JOBCODE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_JOBCODE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_JOBCODE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_JOBDEPLOYMENTREASONDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_JOBDEPLOYMENTREASONDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_JOBDEPLOYMENTREASONDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_JOBDEPLOYMENTREASONDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_JOBDEPLOYMENTREASONDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_JOBDEPLOYMENTREASONDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PRIMARYPERSONGRADE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<short> PEOPLE_BASESEARCH_PRIMARYPERSONGRADE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PRIMARYPERSONGRADE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PRIMARYPERSONGRADE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PRIMARYPERSONGRADE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<short> _PEOPLE_BASESEARCH_PRIMARYPERSONGRADE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PERSONGRADEEFFECTIVEFROM in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_PERSONGRADEEFFECTIVEFROM
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PERSONGRADEEFFECTIVEFROM;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PERSONGRADEEFFECTIVEFROM = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PERSONGRADEEFFECTIVEFROM");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_PERSONGRADEEFFECTIVEFROM;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PERSONGRADEEFFECTIVETO in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_PERSONGRADEEFFECTIVETO
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PERSONGRADEEFFECTIVETO;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PERSONGRADEEFFECTIVETO = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PERSONGRADEEFFECTIVETO");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_PERSONGRADEEFFECTIVETO;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PERSONGRADECODE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_PERSONGRADECODE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PERSONGRADECODE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PERSONGRADECODE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PERSONGRADECODE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_PERSONGRADECODE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PERSONGRADEGROUPDDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_PERSONGRADEGROUPDDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PERSONGRADEGROUPDDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PERSONGRADEGROUPDDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PERSONGRADEGROUPDDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_PERSONGRADEGROUPDDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PERSONGRADEDEPLOYMENTREASONDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_PERSONGRADEDEPLOYMENTREASONDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PERSONGRADEDEPLOYMENTREASONDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PERSONGRADEDEPLOYMENTREASONDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PERSONGRADEDEPLOYMENTREASONDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_PERSONGRADEDEPLOYMENTREASONDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_HIRINGDATE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_HIRINGDATE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_HIRINGDATE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_HIRINGDATE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_HIRINGDATE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_HIRINGDATE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_ADJUSTEDHIREDATE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_ADJUSTEDHIREDATE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_ADJUSTEDHIREDATE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_ADJUSTEDHIREDATE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_ADJUSTEDHIREDATE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_ADJUSTEDHIREDATE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_EMPLOYMENTREASONDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_EMPLOYMENTREASONDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_EMPLOYMENTREASONDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_EMPLOYMENTREASONDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_EMPLOYMENTREASONDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_EMPLOYMENTREASONDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_LENGTHOFSERVICE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<decimal> PEOPLE_BASESEARCH_LENGTHOFSERVICE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_LENGTHOFSERVICE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_LENGTHOFSERVICE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_LENGTHOFSERVICE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<decimal> _PEOPLE_BASESEARCH_LENGTHOFSERVICE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_LENGTHOFSERVICEYEARS in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<int> PEOPLE_BASESEARCH_LENGTHOFSERVICEYEARS
        {
            get
            {
                return this._PEOPLE_BASESEARCH_LENGTHOFSERVICEYEARS;
            }
            set
            {
                this._PEOPLE_BASESEARCH_LENGTHOFSERVICEYEARS = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_LENGTHOFSERVICEYEARS");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<int> _PEOPLE_BASESEARCH_LENGTHOFSERVICEYEARS;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_LENGTHOFSERVICEMONTHS in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<short> PEOPLE_BASESEARCH_LENGTHOFSERVICEMONTHS
        {
            get
            {
                return this._PEOPLE_BASESEARCH_LENGTHOFSERVICEMONTHS;
            }
            set
            {
                this._PEOPLE_BASESEARCH_LENGTHOFSERVICEMONTHS = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_LENGTHOFSERVICEMONTHS");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<short> _PEOPLE_BASESEARCH_LENGTHOFSERVICEMONTHS;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_ORIGINALHIREDATE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_ORIGINALHIREDATE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_ORIGINALHIREDATE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_ORIGINALHIREDATE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_ORIGINALHIREDATE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_ORIGINALHIREDATE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_CONTINUOSSERVICE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<decimal> PEOPLE_BASESEARCH_CONTINUOSSERVICE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_CONTINUOSSERVICE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_CONTINUOSSERVICE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_CONTINUOSSERVICE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<decimal> _PEOPLE_BASESEARCH_CONTINUOSSERVICE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_HIRINGCOMMENT in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_HIRINGCOMMENT
        {
            get
            {
                return this._PEOPLE_BASESEARCH_HIRINGCOMMENT;
            }
            set
            {
                this._PEOPLE_BASESEARCH_HIRINGCOMMENT = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_HIRINGCOMMENT");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_HIRINGCOMMENT;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PROBATIONPERIODTODATE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_PROBATIONPERIODTODATE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PROBATIONPERIODTODATE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PROBATIONPERIODTODATE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PROBATIONPERIODTODATE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_PROBATIONPERIODTODATE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PROBATIONEXTENDEDTODATE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_PROBATIONEXTENDEDTODATE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PROBATIONEXTENDEDTODATE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PROBATIONEXTENDEDTODATE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PROBATIONEXTENDEDTODATE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_PROBATIONEXTENDEDTODATE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PROBATIONSTATUSDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_PROBATIONSTATUSDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PROBATIONSTATUSDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PROBATIONSTATUSDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PROBATIONSTATUSDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_PROBATIONSTATUSDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_NOTICEPERIODLENGTH in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<int> PEOPLE_BASESEARCH_NOTICEPERIODLENGTH
        {
            get
            {
                return this._PEOPLE_BASESEARCH_NOTICEPERIODLENGTH;
            }
            set
            {
                this._PEOPLE_BASESEARCH_NOTICEPERIODLENGTH = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_NOTICEPERIODLENGTH");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<int> _PEOPLE_BASESEARCH_NOTICEPERIODLENGTH;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_TERMINATIONDATE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_TERMINATIONDATE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_TERMINATIONDATE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_TERMINATIONDATE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_TERMINATIONDATE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_TERMINATIONDATE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_TERMINATIONREASONDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_TERMINATIONREASONDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_TERMINATIONREASONDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_TERMINATIONREASONDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_TERMINATIONREASONDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_TERMINATIONREASONDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_NOTICETERMINATIONDATE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_NOTICETERMINATIONDATE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_NOTICETERMINATIONDATE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_NOTICETERMINATIONDATE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_NOTICETERMINATIONDATE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_NOTICETERMINATIONDATE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_INTENDEDRETIREMENTDATE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_INTENDEDRETIREMENTDATE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_INTENDEDRETIREMENTDATE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_INTENDEDRETIREMENTDATE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_INTENDEDRETIREMENTDATE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_INTENDEDRETIREMENTDATE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_LASTWORKDATE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_LASTWORKDATE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_LASTWORKDATE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_LASTWORKDATE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_LASTWORKDATE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_LASTWORKDATE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_LASTPAIDDATE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_LASTPAIDDATE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_LASTPAIDDATE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_LASTPAIDDATE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_LASTPAIDDATE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_LASTPAIDDATE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_TERMINATIONCOMMENT in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_TERMINATIONCOMMENT
        {
            get
            {
                return this._PEOPLE_BASESEARCH_TERMINATIONCOMMENT;
            }
            set
            {
                this._PEOPLE_BASESEARCH_TERMINATIONCOMMENT = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_TERMINATIONCOMMENT");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_TERMINATIONCOMMENT;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PRIMARYDEPLOYMENT in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<short> PEOPLE_BASESEARCH_PRIMARYDEPLOYMENT
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PRIMARYDEPLOYMENT;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PRIMARYDEPLOYMENT = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PRIMARYDEPLOYMENT");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<short> _PEOPLE_BASESEARCH_PRIMARYDEPLOYMENT;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_DEPLOYMENTSEFFECTIVEFROM in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_DEPLOYMENTSEFFECTIVEFROM
        {
            get
            {
                return this._PEOPLE_BASESEARCH_DEPLOYMENTSEFFECTIVEFROM;
            }
            set
            {
                this._PEOPLE_BASESEARCH_DEPLOYMENTSEFFECTIVEFROM = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_DEPLOYMENTSEFFECTIVEFROM");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_DEPLOYMENTSEFFECTIVEFROM;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_DEPLOYMENTSEFFECTIVETO in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_DEPLOYMENTSEFFECTIVETO
        {
            get
            {
                return this._PEOPLE_BASESEARCH_DEPLOYMENTSEFFECTIVETO;
            }
            set
            {
                this._PEOPLE_BASESEARCH_DEPLOYMENTSEFFECTIVETO = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_DEPLOYMENTSEFFECTIVETO");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_DEPLOYMENTSEFFECTIVETO;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_ISMANAGEROFUNIT in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<short> PEOPLE_BASESEARCH_ISMANAGEROFUNIT
        {
            get
            {
                return this._PEOPLE_BASESEARCH_ISMANAGEROFUNIT;
            }
            set
            {
                this._PEOPLE_BASESEARCH_ISMANAGEROFUNIT = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_ISMANAGEROFUNIT");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<short> _PEOPLE_BASESEARCH_ISMANAGEROFUNIT;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_DEPLOYMENTREASONDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_DEPLOYMENTREASONDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_DEPLOYMENTREASONDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_DEPLOYMENTREASONDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_DEPLOYMENTREASONDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_DEPLOYMENTREASONDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PRIMARYLOCATION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<short> PEOPLE_BASESEARCH_PRIMARYLOCATION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PRIMARYLOCATION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PRIMARYLOCATION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PRIMARYLOCATION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<short> _PEOPLE_BASESEARCH_PRIMARYLOCATION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_LOCATIONEFFECTIVEFROM in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_LOCATIONEFFECTIVEFROM
        {
            get
            {
                return this._PEOPLE_BASESEARCH_LOCATIONEFFECTIVEFROM;
            }
            set
            {
                this._PEOPLE_BASESEARCH_LOCATIONEFFECTIVEFROM = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_LOCATIONEFFECTIVEFROM");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_LOCATIONEFFECTIVEFROM;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_LOCATIONEFFECTIVETO in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_LOCATIONEFFECTIVETO
        {
            get
            {
                return this._PEOPLE_BASESEARCH_LOCATIONEFFECTIVETO;
            }
            set
            {
                this._PEOPLE_BASESEARCH_LOCATIONEFFECTIVETO = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_LOCATIONEFFECTIVETO");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_LOCATIONEFFECTIVETO;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_LOCATIONDEPLOYMENTREASONDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_LOCATIONDEPLOYMENTREASONDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_LOCATIONDEPLOYMENTREASONDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_LOCATIONDEPLOYMENTREASONDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_LOCATIONDEPLOYMENTREASONDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_LOCATIONDEPLOYMENTREASONDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_PRIMARYCENTRE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<short> PEOPLE_BASESEARCH_PRIMARYCENTRE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_PRIMARYCENTRE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_PRIMARYCENTRE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_PRIMARYCENTRE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<short> _PEOPLE_BASESEARCH_PRIMARYCENTRE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_COSTCENTREEFFECTIVEFROM in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_COSTCENTREEFFECTIVEFROM
        {
            get
            {
                return this._PEOPLE_BASESEARCH_COSTCENTREEFFECTIVEFROM;
            }
            set
            {
                this._PEOPLE_BASESEARCH_COSTCENTREEFFECTIVEFROM = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_COSTCENTREEFFECTIVEFROM");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_COSTCENTREEFFECTIVEFROM;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_COSTCENTREEFFECTIVETO in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_COSTCENTREEFFECTIVETO
        {
            get
            {
                return this._PEOPLE_BASESEARCH_COSTCENTREEFFECTIVETO;
            }
            set
            {
                this._PEOPLE_BASESEARCH_COSTCENTREEFFECTIVETO = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_COSTCENTREEFFECTIVETO");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_COSTCENTREEFFECTIVETO;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_COSTCENTRECODE in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_COSTCENTRECODE
        {
            get
            {
                return this._PEOPLE_BASESEARCH_COSTCENTRECODE;
            }
            set
            {
                this._PEOPLE_BASESEARCH_COSTCENTRECODE = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_COSTCENTRECODE");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_COSTCENTRECODE;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_COSTCENTREDEPLOYMENTREASONDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_COSTCENTREDEPLOYMENTREASONDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_COSTCENTREDEPLOYMENTREASONDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_COSTCENTREDEPLOYMENTREASONDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_COSTCENTREDEPLOYMENTREASONDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_COSTCENTREDEPLOYMENTREASONDESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_EMPWTPEFFECTIVEFROM in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_EMPWTPEFFECTIVEFROM
        {
            get
            {
                return this._PEOPLE_BASESEARCH_EMPWTPEFFECTIVEFROM;
            }
            set
            {
                this._PEOPLE_BASESEARCH_EMPWTPEFFECTIVEFROM = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_EMPWTPEFFECTIVEFROM");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_EMPWTPEFFECTIVEFROM;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_EMPWTPEFFECTIVETO in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public Nullable<System.DateTime> PEOPLE_BASESEARCH_EMPWTPEFFECTIVETO
        {
            get
            {
                return this._PEOPLE_BASESEARCH_EMPWTPEFFECTIVETO;
            }
            set
            {
                this._PEOPLE_BASESEARCH_EMPWTPEFFECTIVETO = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_EMPWTPEFFECTIVETO");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private Nullable<System.DateTime> _PEOPLE_BASESEARCH_EMPWTPEFFECTIVETO;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_EMPWTNAME in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_EMPWTNAME
        {
            get
            {
                return this._PEOPLE_BASESEARCH_EMPWTNAME;
            }
            set
            {
                this._PEOPLE_BASESEARCH_EMPWTNAME = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_EMPWTNAME");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_EMPWTNAME;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_ORGUNITAREADESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_ORGUNITAREADESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_ORGUNITAREADESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_ORGUNITAREADESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_ORGUNITAREADESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_ORGUNITAREADESCRIPTION;
        /// <summary>
        /// There are no comments for PEOPLE_BASESEARCH_ORGUNITTYPEDESCRIPTION in the schema.
        /// </summary>
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public string PEOPLE_BASESEARCH_ORGUNITTYPEDESCRIPTION
        {
            get
            {
                return this._PEOPLE_BASESEARCH_ORGUNITTYPEDESCRIPTION;
            }
            set
            {
                this._PEOPLE_BASESEARCH_ORGUNITTYPEDESCRIPTION = value;
                this.OnPropertyChanged("PEOPLE_BASESEARCH_ORGUNITTYPEDESCRIPTION");
            }
        }
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private string _PEOPLE_BASESEARCH_ORGUNITTYPEDESCRIPTION;
        #endregion
        #region
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region
        [GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
