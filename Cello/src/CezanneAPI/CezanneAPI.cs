/*
 * Defines two client-side entity classes for a WCF Data Services (OData) feed. Communications
 * holds one person's phone, messaging and email contact fields. Addresses holds dated postal
 * address rows for a person. Each class keeps its values in private backing fields behind public
 * properties, and every setter stores the value and then calls OnPropertyChanged with the
 * property's own name so bound listeners see the change. The attributes on each class tell the
 * data service client which entity set it maps to and which properties form its key, and the
 * static factory methods build an instance with those values already filled.
 */
namespace Cello.CezanneAPI {
    #region Communications
    
    /// <summary>
    /// The entity set name and key here must match the service's metadata; with PERSONID as the
    /// sole key, the client identifies a Communications entity by PERSONID alone, so two instances
    /// with the same PERSONID stand for the same record.
    /// </summary>
    [System.Data.Services.Common.EntitySetAttribute("Communications")]
    [System.Data.Services.Common.DataServiceKeyAttribute("PERSONID")]
    public class Communications : System.ComponentModel.INotifyPropertyChanged {
        #region Factory Method
        
        /// <summary>Create a new Communications object.</summary>
        /// <param name="pERSONID">Initial value of the PERSONID property.</param>
        public static Communications CreateCommunications(string pERSONID) {
            // The object initializer runs each setter, so OnPropertyChanged is called, but on a
            // just-built object PropertyChanged has no handlers yet and no event is raised;
            // PERSONID is not checked, so a null argument is stored as null.
            return new Communications() {
                PERSONID = pERSONID,
            };
        }
        #endregion
        #region PERSONID
        /// <summary>
        /// Backing fields are only written through their property setters in this class, which
        /// keeps change notification in step with the stored value.
        /// </summary>
        private string _PERSONID;
        public string PERSONID {
            get { return _PERSONID; }
            // The setter does not compare with the old value, so assigning the same PERSONID again
            // still raises PropertyChanged.
            set {
                _PERSONID = value;
                // The string passed must equal the property name exactly, because listeners such
                // as data bindings match on this text; renaming the property without changing the
                // string would leave those listeners stale.
                OnPropertyChanged("PERSONID");
            }
        }
        #endregion
        #region PERSONNAME
        private string _PERSONNAME;
        public string PERSONNAME {
            get { return _PERSONNAME; }
            set {
                _PERSONNAME = value;
                OnPropertyChanged("PERSONNAME");
            }
        }
        #endregion
        #region WORKPHONENUMBER
        private string _WORKPHONENUMBER;
        public string WORKPHONENUMBER {
            get { return _WORKPHONENUMBER; }
            set {
                _WORKPHONENUMBER = value;
                OnPropertyChanged("WORKPHONENUMBER");
            }
        }
        #endregion
        #region WORKPHONEEXTENSION
        private string _WORKPHONEEXTENSION;
        public string WORKPHONEEXTENSION {
            get { return _WORKPHONEEXTENSION; }
            set {
                _WORKPHONEEXTENSION = value;
                OnPropertyChanged("WORKPHONEEXTENSION");
            }
        }
        #endregion
        #region HOMEPHONENUMBER
        private string _HOMEPHONENUMBER;
        public string HOMEPHONENUMBER {
            get { return _HOMEPHONENUMBER; }
            set {
                _HOMEPHONENUMBER = value;
                OnPropertyChanged("HOMEPHONENUMBER");
            }
        }
        #endregion
        #region MOBILEPHONENUMBER
        private string _MOBILEPHONENUMBER;
        public string MOBILEPHONENUMBER {
            get { return _MOBILEPHONENUMBER; }
            set {
                _MOBILEPHONENUMBER = value;
                OnPropertyChanged("MOBILEPHONENUMBER");
            }
        }
        #endregion
        #region OTHERPHONENUMBER
        private string _OTHERPHONENUMBER;
        public string OTHERPHONENUMBER {
            get { return _OTHERPHONENUMBER; }
            set {
                _OTHERPHONENUMBER = value;
                OnPropertyChanged("OTHERPHONENUMBER");
            }
        }
        #endregion
        #region FAXNUMBER
        private string _FAXNUMBER;
        public string FAXNUMBER {
            get { return _FAXNUMBER; }
            set {
                _FAXNUMBER = value;
                OnPropertyChanged("FAXNUMBER");
            }
        }
        #endregion
        #region PAGERNUMBER
        private string _PAGERNUMBER;
        public string PAGERNUMBER {
            get { return _PAGERNUMBER; }
            set {
                _PAGERNUMBER = value;
                OnPropertyChanged("PAGERNUMBER");
            }
        }
        #endregion
        #region SKYPENAME
        private string _SKYPENAME;
        public string SKYPENAME {
            get { return _SKYPENAME; }
            set {
                _SKYPENAME = value;
                OnPropertyChanged("SKYPENAME");
            }
        }
        #endregion
        #region MESSENGERNAME
        private string _MESSENGERNAME;
        public string MESSENGERNAME {
            get { return _MESSENGERNAME; }
            set {
                _MESSENGERNAME = value;
                OnPropertyChanged("MESSENGERNAME");
            }
        }
        #endregion
        #region INTERNALEMAILADDRESS
        private string _INTERNALEMAILADDRESS;
        public string INTERNALEMAILADDRESS {
            get { return _INTERNALEMAILADDRESS; }
            set {
                _INTERNALEMAILADDRESS = value;
                OnPropertyChanged("INTERNALEMAILADDRESS");
            }
        }
        #endregion
        #region EXTERNALEMAILADDRESS
        private string _EXTERNALEMAILADDRESS;
        public string EXTERNALEMAILADDRESS {
            get { return _EXTERNALEMAILADDRESS; }
            set {
                _EXTERNALEMAILADDRESS = value;
                OnPropertyChanged("EXTERNALEMAILADDRESS");
            }
        }
        #endregion
        #region ALTERNATEEMAILADDRESS
        private string _ALTERNATEEMAILADDRESS;
        public string ALTERNATEEMAILADDRESS {
            get { return _ALTERNATEEMAILADDRESS; }
            set {
                _ALTERNATEEMAILADDRESS = value;
                OnPropertyChanged("ALTERNATEEMAILADDRESS");
            }
        }
        #endregion
        #region HTMLPREFERENCEINDICATOR
        /// <summary>
        /// Nullable, so a value missing from the service can be kept as null instead of being
        /// forced to 0.
        /// </summary>
        private System.Nullable<short> _HTMLPREFERENCEINDICATOR;
        public System.Nullable<short> HTMLPREFERENCEINDICATOR {
            get { return _HTMLPREFERENCEINDICATOR; }
            set {
                _HTMLPREFERENCEINDICATOR = value;
                OnPropertyChanged("HTMLPREFERENCEINDICATOR");
            }
        }
        #endregion

        #region COMMENT
        private string _COMMENT;
        public string COMMENT {
            get { return _COMMENT; }
            set {
                _COMMENT = value;
                OnPropertyChanged("COMMENT");
            }
        }
        #endregion

        /// <summary>
        /// Null until a handler subscribes; OnPropertyChanged relies on that to skip raising when
        /// nobody listens.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter in the class funnels through here; being protected virtual, a derived class
        /// can override it to react to or filter changes, and if the override does not call the
        /// base method, PropertyChanged handlers stop seeing updates.
        /// </summary>
        protected virtual void OnPropertyChanged(string property) {
            // Without this check, invoking the delegate with no subscribers would throw
            // NullReferenceException on the first property assignment, including those made inside
            // the factory method.
            if (PropertyChanged != null) {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
    #endregion
    #region Addresses
    
    /// <summary>
    /// Unlike Communications, an address is keyed by four properties together, so one person can
    /// have several addresses as long as the first line, type description or start date differs;
    /// for example, two rows with the same PERSONID, ADDRESSLINEONE and type but EFFECTIVEFROM one
    /// year apart are distinct entities.
    /// </summary>
    [System.Data.Services.Common.EntitySetAttribute("Addresses")]
    [System.Data.Services.Common.DataServiceKeyAttribute("ADDRESSLINEONE", "ADDRESSTYPEDESCRIPTION", "EFFECTIVEFROM", "PERSONID")]
    public class Addresses : System.ComponentModel.INotifyPropertyChanged {
        #region Factory Method
        
        /// <summary>Create a new Addresses object.</summary>
        /// <param name="pERSONID">Initial value of the PERSONID property.</param>
        /// <param name="eFFECTIVEFROM">Initial value of the EFFECTIVEFROM property.</param>
        /// <param name="eFFECTIVETO">Initial value of the EFFECTIVETO property.</param>
        /// <param name="aDDRESSTYPEDESCRIPTION">Initial value of the ADDRESSTYPEDESCRIPTION property.</param>
        /// <param name="aDDRESSLINEONE">Initial value of the ADDRESSLINEONE property.</param>
        public static Addresses CreateAddresses(string pERSONID, System.DateTime eFFECTIVEFROM, System.DateTime eFFECTIVETO, string aDDRESSTYPEDESCRIPTION, string aDDRESSLINEONE) {
            // Takes every key property plus EFFECTIVETO, the two DateTime values being
            // non-nullable; as in the Communications factory, the setters run before any handler
            // can subscribe, so no events fire here.
            return new Addresses() {
                PERSONID = pERSONID,
                EFFECTIVEFROM = eFFECTIVEFROM,
                EFFECTIVETO = eFFECTIVETO,
                ADDRESSTYPEDESCRIPTION = aDDRESSTYPEDESCRIPTION,
                ADDRESSLINEONE = aDDRESSLINEONE,
            };
        }
        #endregion
        #region PERSONID
        private string _PERSONID;
        public string PERSONID {
            get { return _PERSONID; }
            set {
                _PERSONID = value;
                OnPropertyChanged("PERSONID");
            }
        }
        #endregion
        #region PERSONNAME
        private string _PERSONNAME;
        public string PERSONNAME {
            get { return _PERSONNAME; }
            set {
                _PERSONNAME = value;
                OnPropertyChanged("PERSONNAME");
            }
        }
        #endregion
        #region EFFECTIVEFROM
        /// <summary>
        /// DateTime is a value type, so an Addresses built without the factory has EFFECTIVEFROM
        /// equal to DateTime.MinValue rather than null, and that value then takes part in the key.
        /// </summary>
        private System.DateTime _EFFECTIVEFROM;
        public System.DateTime EFFECTIVEFROM {
            get { return _EFFECTIVEFROM; }
            set {
                _EFFECTIVEFROM = value;
                OnPropertyChanged("EFFECTIVEFROM");
            }
        }
        #endregion
        #region EFFECTIVETO
        /// <summary>
        /// Not part of the key, so changing it leaves the entity's identity as it was; nothing here
        /// requires it to be later than EFFECTIVEFROM.
        /// </summary>
        private System.DateTime _EFFECTIVETO;
        public System.DateTime EFFECTIVETO {
            get { return _EFFECTIVETO; }
            set {
                _EFFECTIVETO = value;
                OnPropertyChanged("EFFECTIVETO");
            }
        }
        #endregion
        #region ADDRESSTYPEDESCRIPTION
        private string _ADDRESSTYPEDESCRIPTION;
        public string ADDRESSTYPEDESCRIPTION {
            get { return _ADDRESSTYPEDESCRIPTION; }
            set {
                _ADDRESSTYPEDESCRIPTION = value;
                OnPropertyChanged("ADDRESSTYPEDESCRIPTION");
            }
        }
        #endregion
        #region ADDRESSLINEONE
        /// <summary>
        /// Part of the composite key together with PERSONID, ADDRESSTYPEDESCRIPTION and
        /// EFFECTIVEFROM; changing any one of them gives the row a different key value.
        /// </summary>
        private string _ADDRESSLINEONE;
        public string ADDRESSLINEONE {
            get { return _ADDRESSLINEONE; }
            set {
                _ADDRESSLINEONE = value;
                OnPropertyChanged("ADDRESSLINEONE");
            }
        }
        #endregion
        #region ADDRESSLINETWO
        private string _ADDRESSLINETWO;
        public string ADDRESSLINETWO {
            get { return _ADDRESSLINETWO; }
            set {
                _ADDRESSLINETWO = value;
                OnPropertyChanged("ADDRESSLINETWO");
            }
        }
        #endregion
        #region ADDRESSLINETHREE
        private string _ADDRESSLINETHREE;
        public string ADDRESSLINETHREE {
            get { return _ADDRESSLINETHREE; }
            set {
                _ADDRESSLINETHREE = value;
                OnPropertyChanged("ADDRESSLINETHREE");
            }
        }
        #endregion
        #region ADDRESSLINEFOUR
        private string _ADDRESSLINEFOUR;
        public string ADDRESSLINEFOUR {
            get { return _ADDRESSLINEFOUR; }
            set {
                _ADDRESSLINEFOUR = value;
                OnPropertyChanged("ADDRESSLINEFOUR");
            }
        }
        #endregion
        #region ADDRESSLINEFIVE
        private string _ADDRESSLINEFIVE;
        public string ADDRESSLINEFIVE {
            get { return _ADDRESSLINEFIVE; }
            set {
                _ADDRESSLINEFIVE = value;
                OnPropertyChanged("ADDRESSLINEFIVE");
            }
        }
        #endregion
        #region CITY
        private string _CITY;
        public string CITY {
            get { return _CITY; }
            set {
                _CITY = value;
                OnPropertyChanged("CITY");
            }
        }
        #endregion
        #region REGION
        /// <summary>
        /// REGION and REGIONCODE are independent fields; setting one does not update the other.
        /// </summary>
        private string _REGION;
        public string REGION {
            get { return _REGION; }
            set {
                _REGION = value;
                OnPropertyChanged("REGION");
            }
        }
        #endregion
        #region REGIONCODE
        private string _REGIONCODE;
        public string REGIONCODE {
            get { return _REGIONCODE; }
            set {
                _REGIONCODE = value;
                OnPropertyChanged("REGIONCODE");
            }
        }
        #endregion
        #region COUNTRYDESCRIPTION
        private string _COUNTRYDESCRIPTION;
        public string COUNTRYDESCRIPTION {
            get { return _COUNTRYDESCRIPTION; }
            set {
                _COUNTRYDESCRIPTION = value;
                OnPropertyChanged("COUNTRYDESCRIPTION");
            }
        }
        #endregion
        #region POSTCODE
        private string _POSTCODE;
        public string POSTCODE {
            get { return _POSTCODE; }
            set {
                _POSTCODE = value;
                OnPropertyChanged("POSTCODE");
            }
        }
        #endregion

        #region COMMENT
        /// <summary>
        /// COMMENT appears in both classes as separate fields, so a comment on a person's
        /// Communications row is not shared with that person's Addresses rows.
        /// </summary>
        private string _COMMENT;
        public string COMMENT {
            get { return _COMMENT; }
            set {
                _COMMENT = value;
                OnPropertyChanged("COMMENT");
            }
        }
        #endregion

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same pattern as in Communications; the two classes share no base type, so any change to
        /// notification behaviour has to be made in both.
        /// </summary>
        protected virtual void OnPropertyChanged(string property) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
    #endregion
}
