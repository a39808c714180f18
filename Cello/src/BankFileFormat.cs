/*
 * Holds the application's bank file and payment processing settings, read from the Setting table
 * and written back through Save. The constructor calls Initialize, which opens the table and
 * copies each column into a backing field. The properties then convert those raw values to enums
 * or pass them through, and Save sends the same values back as named parameters. Stored codes,
 * such as an integer for the file format and a one-letter code for the charge payer, are
 * translated in the getters and setters and in the static GetChargePayerType helpers. GetInstance
 * keeps one shared, lazily built instance that IsBeneficiaryAPI reads.
 */
using System;
using Cello;

namespace Cello
{
    public class BankFileFormat : DataObject
    {
        /// <summary>
        /// Fee can cover different types of fee.
        /// payer pays all: one fee applies for the charge.
        /// beneficiary pays all: Another fee applies for the charge.
        /// payee pays respective: Apply both payer and beneficiary fee
        /// </summary>
        public enum ChargePayerType
        {
            /// <summary>
            /// These numbers are not what is stored: the ChargePayer property and
            /// GetChargePayerType persist the three members as the letters "F", "X" and "L"
            /// respectively.
            /// </summary>
            PayerPaysAll = 0,
            BenPaysAll = 1,
            PayRespective = 2,
        }
        public enum APIType
        {
            /// <summary>
            /// Stored as its integer in the PaymentProcessingAPIType column; the getter casts the
            /// raw integer without a range check, so a stored 7 would yield an APIType value with
            /// no named member.
            /// </summary>
            GlobalReachPartners = 0,
            Ebury = 1,
            CambridgeFX = 2,
            EWealth = 3,

        }

        public enum FileFormatType
        {
            /// <summary>
            /// Numbering starts at 1, so the later members take 2 through 10 in order; the column
            /// holds these numbers, so reordering or inserting members would change what existing
            /// stored values mean.
            /// </summary>
            Barclays = 1,
            EQ,
            HSBC,
            BarclaysBusinessMaster,
            JalraRia,
            CSV,
            SEPA,
            BarclaysMT103,
            Ebury,
            Centtrip
        }
        /// <summary>
        /// Raw values as read from the Setting table; the zeros and empty strings are only defaults
        /// until Initialize overwrites them in the constructor.
        /// </summary>
        private int _FormatType = 0;
        private string _ChargePayer = "";
        private string _CustToCust = "";
        private bool _FeeInAccountCurrency = true;
        private int _FeeCurrencyID = 0;
        private int _PaymentProcessingAPIType = 0;
        private int _CambridgeFXClientCode = 0;
        private string _PaymentProcessingURL = string.Empty;
        private string _ProcessingClientCode = string.Empty;
        private string _PaymentProcessingUserName = string.Empty;
        private string _PaymentProcessingAuthURL = string.Empty;
        private string _PaymentProcessingClientSecret = string.Empty;
        private string _PaymentProcessingClientID = string.Empty;
        private string _CambridgeFXURL = string.Empty;
        private string _CambridgeFXClientSecret = string.Empty;
        private string _CambridgeFXPartnerKey = string.Empty;
        private string _DebtorName = string.Empty;
        private string _OriginatorID = string.Empty;
        /// <summary>
        /// Cache for GetInstance; nothing in this class clears it once it is set.
        /// </summary>
        private static BankFileFormat _ReferenceFormat = null;

        /// <summary>
        /// Any stored number not matched below reads as JalraRia, including 0 and unknown values. CSV
        /// is returned when stored as 6.
        /// </summary>
        public FileFormatType FormatType
        {
            get
            {
                // The checks cover every member except value 5, which the final else returns; this
                // way any integer maps to a named member, so a stored 0 or 42 reads as value 5,
                // and only 1 through 10 read back as themselves.
                if (_FormatType == (int)FileFormatType.Barclays)
                    return FileFormatType.Barclays;
                else if (_FormatType == (int)FileFormatType.EQ)
                    return FileFormatType.EQ;
                else if (_FormatType == (int)FileFormatType.HSBC)
                    return FileFormatType.HSBC;
                else if (_FormatType == (int)FileFormatType.SEPA)
                    return FileFormatType.SEPA;
                else if (_FormatType == (int)FileFormatType.CSV)
                    return FileFormatType.CSV;
                else if (_FormatType == (int)FileFormatType.BarclaysBusinessMaster)
                    return FileFormatType.BarclaysBusinessMaster;
                else if (_FormatType == (int)FileFormatType.BarclaysMT103)
                    return FileFormatType.BarclaysMT103;
                else if (_FormatType == (int)FileFormatType.Ebury)
                    return FileFormatType.Ebury;
                else if (_FormatType == (int)FileFormatType.Centtrip)
                    return FileFormatType.Centtrip;
                else
                    return FileFormatType.JalraRia;
            }
            set
            {
                // Stores the cast integer without checking, so an undefined enum value is kept as
                // is until Save, though the getter reads it back as value 5.
                this._FormatType = (int)value;
            }
        }

        public ChargePayerType ChargePayer
        {
            get
            {
                // The comparison is case-insensitive, so "f" reads as PayerPaysAll; anything other
                // than F or X, including the empty default and "L", reads as PayRespective.
                if (_ChargePayer.ToUpper() == "F")
                    return ChargePayerType.PayerPaysAll;
                else if (_ChargePayer.ToUpper() == "X")
                    return ChargePayerType.BenPaysAll;
                else
                    return ChargePayerType.PayRespective;
            }
            set
            {
                // PayRespective and any undefined value are written as "L", and the other two are
                // always written in upper case.
                if (value == ChargePayerType.PayerPaysAll)
                    _ChargePayer = "F";
                else if (value == ChargePayerType.BenPaysAll)
                    _ChargePayer = "X";
                else
                    _ChargePayer = "L";
            }
        }

        public string CustToCust
        {
            get
            {
                return _CustToCust;
            }
            set
            {
                _CustToCust = value;
            }
        }

        public string DebtorName
        {
            get
            {
                return _DebtorName;
            }
            set
            {
                _DebtorName = value;
            }
        }

        public string OriginatorID
        {
            get
            {
                return _OriginatorID;
            }
            set
            {
                _OriginatorID = value;
            }
        }
        /// <summary>
        /// Read and saved alongside the other settings, but it has no backing field, so Initialize
        /// sets it through the property.
        /// </summary>
        public bool DisableEarliestValueDate { get; set; }

        public int FeeCurrencyID
        {
            get
            {
                return _FeeCurrencyID;
            }
            set
            {
                _FeeCurrencyID = value;
            }
        }

        public bool FeeInAccountCurrency
        {
            get
            {
                return _FeeInAccountCurrency;
            }
            set
            {
                _FeeInAccountCurrency = value;
            }
        }

        public string PaymentProcessingURL
        {
            get
            {
                return _PaymentProcessingURL;
            }
            set
            {
                _PaymentProcessingURL = value;
            }
        }

        public string PaymentProcessingClientCode
        {
            get
            {
                return _ProcessingClientCode;
            }
            set
            {
                _ProcessingClientCode = value;
            }
        }

        public string PaymentProcessingUserName
        {
            get
            {
                return _PaymentProcessingUserName;
            }
            set
            {
                _PaymentProcessingUserName = value;
            }
        }

        public string PaymentProcessingAuthURL
        {
            get
            {
                return _PaymentProcessingAuthURL;
            }
            set
            {
                _PaymentProcessingAuthURL = value;
            }
        }

        public string PaymentProcessingClientSecret
        {
            get
            {
                return _PaymentProcessingClientSecret;
            }
            set
            {
                _PaymentProcessingClientSecret = value;
            }
        }

        public string CambridgeFXURL
        {
            get
            {
                return _CambridgeFXURL;
            }
            set
            {
                _CambridgeFXURL = value;
            }
        }

        public string CambridgeFXClientSecret
        {
            get
            {
                return _CambridgeFXClientSecret;
            }
            set
            {
                _CambridgeFXClientSecret = value;
            }
        }

        public string CambridgeFXPartnerKey
        {
            get
            {
                return _CambridgeFXPartnerKey;
            }
            set
            {
                _CambridgeFXPartnerKey = value;
            }
        }

        public int CambridgeFXClientCode
        {
            get
            {
                return _CambridgeFXClientCode;
            }
            set
            {
                _CambridgeFXClientCode = value;
            }
        }

        public string PaymentProcessingClientID
        {
            get
            {
                return _PaymentProcessingClientID;
            }
            set
            {
                _PaymentProcessingClientID = value;
            }
        }

        public APIType PaymentProcessingAPIType
        {
            get
            {
                return (APIType)_PaymentProcessingAPIType;
            }
            set
            {
                _PaymentProcessingAPIType = (int)value;
            }
        }

        public BankFileFormat()
        {
            Initialize();
        }

        /// <summary>
        /// Always succeeds, so Save never stops on validation in this class and the error list
        /// stays empty.
        /// </summary>
        public override bool Validate(ref StringList errorList)
        {
            return true;
        }

        private void Initialize()
        {
            // Must run before the GetField calls below, which read from what this opens.
            OpenTable("Setting", false);
            // Each column name here matches a parameter name in Save; a new setting needs an entry
            // in both places, or it will be read but never written, or written but never read
            // back.
            _FormatType = GetFieldAsInt("FileFormatType");
            _ChargePayer = GetFieldAsString("ChargePayerType");
            _CustToCust = GetFieldAsString("CustToCust");
            _FeeInAccountCurrency = GetFieldAsBool("FeeInAccountCurrency");
            _FeeCurrencyID = GetFieldAsInt("FeeCurrencyID");
            DisableEarliestValueDate = GetFieldAsBool("DisableEarliestValueDate");
            //Payment Processing fields
            this._PaymentProcessingURL = GetFieldAsString("PaymentProcessingURL");
            this._ProcessingClientCode = GetFieldAsString("PaymentProcessingClientCode");
            this._PaymentProcessingUserName = GetFieldAsString("PaymentProcessingUserName");
            this._PaymentProcessingAuthURL = GetFieldAsString("PaymentProcessingAuthURL");
            this._PaymentProcessingClientSecret = GetFieldAsString("PaymentProcessingClientSecret");
            this._CambridgeFXPartnerKey = GetFieldAsString("CambridgeFXPartnerKey"); ;
            this._PaymentProcessingClientID = GetFieldAsString("PaymentProcessingClientID");
            this._CambridgeFXURL = GetFieldAsString("CambridgeFXURL");
            this._CambridgeFXClientSecret = GetFieldAsString("CambridgeFXClientSecret");
            this._CambridgeFXClientCode = GetFieldAsInt("CambridgeFXClientCode");
            this._PaymentProcessingAPIType = GetFieldAsInt("PaymentProcessingAPIType");
            this._DebtorName = GetFieldAsString("DebtorName");
            this._OriginatorID = GetFieldAsString("OriginatorID");
        }

        public override bool Save()
        {
            StringList errorList = new StringList();
            // Validate always returns true here, so the parameters are always added and saved, and
            // errorList is never shown to the caller.
            if (!Validate(ref errorList)) return false;

            // Parameters take the raw backing values, so the file format and API type are saved as
            // integers and the charge payer as its letter code, matching what Initialize reads.
            AddParameter("@FileFormatType", _FormatType);
            AddParameter("@ChargePayerType", _ChargePayer);
            AddParameter("@CustToCust", _CustToCust);
            AddParameter("@FeeInAccountCurrency", _FeeInAccountCurrency);
            AddParameter("@FeeCurrencyID", _FeeCurrencyID);
            AddParameter("@DisableEarliestValueDate", DisableEarliestValueDate);
            //payment processing parameter
            AddParameter("@PaymentProcessingURL", _PaymentProcessingURL);
            AddParameter("@PaymentProcessingClientCode", _ProcessingClientCode);
            AddParameter("@PaymentProcessingUserName", _PaymentProcessingUserName);
            AddParameter("@PaymentProcessingAuthURL", _PaymentProcessingAuthURL);
            AddParameter("@PaymentProcessingClientSecret", _PaymentProcessingClientSecret);
            AddParameter("@CambridgeFXPartnerKey", _CambridgeFXPartnerKey);
            AddParameter("@PaymentProcessingClientID", _PaymentProcessingClientID);
            AddParameter("@CambridgeFXURL", _CambridgeFXURL);
            AddParameter("@CambridgeFXClientSecret", _CambridgeFXClientSecret);
            AddParameter("@CambridgeFXClientCode", _CambridgeFXClientCode);
            AddParameter("@PaymentProcessingAPIType", _PaymentProcessingAPIType);
            AddParameter("@DebtorName", DebtorName);
            AddParameter("@OriginatorID", OriginatorID);

            return base.Save();
        }

        /// <summary>
        /// Same mapping as the ChargePayer setter but usable without an instance: PayRespective and
        /// undefined values give "L".
        /// </summary>
        public static string GetChargePayerType(ChargePayerType Type)
        {
            if (Type == ChargePayerType.PayerPaysAll)
                return "F";
            else if (Type == ChargePayerType.BenPaysAll)
                return "X";
            else
                return "L";
        }

        public static ChargePayerType GetChargePayerType(string Type)
        {
            // Unlike the ChargePayer getter, this comparison is case-sensitive, so "f" returns
            // PayRespective here while the property reads it as PayerPaysAll.
            if (Type == "F")
                return ChargePayerType.PayerPaysAll;
            else if (Type == "X")
                return ChargePayerType.BenPaysAll;
            else
                return ChargePayerType.PayRespective;
        }

        public static bool IsBeneficiaryAPI
        {
            get
            {
                // True for two of the four API types, the values 1 and 2; both calls go through
                // the same cached instance.
                if (GetInstance().PaymentProcessingAPIType == APIType.Ebury || GetInstance().PaymentProcessingAPIType == APIType.CambridgeFX)
                {
                    return true;
                }
                return false;
            }
        }

        public static BankFileFormat GetInstance()
        {
            // The first call builds the instance, which reads the Setting table once; later calls
            // return that object without re-reading, so values saved through a different
            // BankFileFormat instance are not reflected in it.
            if (BankFileFormat._ReferenceFormat == null) BankFileFormat._ReferenceFormat = new BankFileFormat();

            return BankFileFormat._ReferenceFormat;
        }
    }
}
