/*
 * Object model that XmlSerializer turns into, or rebuilds from, a GovTalk XML envelope.
 * GovTalkMessage holds the header, authentication and routing details. GovtalkReturn and
 * GovTalkValidate each add a Body: one carries a CISreturn, the other a CISrequest. Each public
 * field becomes a child element named after the field, in declaration order, so the
 * underscore-prefixed nested type names never appear in the XML. Field initializers and
 * constructors fill every object with defaults, so a caller builds a message, overwrites the
 * fields it needs and then serializes it.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Cello
{
    /// <summary>
    /// Plain public fields here carry no XML attributes, so each one serializes as a child element
    /// in this namespace, using its default value when the caller leaves it unchanged.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.govtalk.gov.uk/CM/envelope",IsNullable=false)]
    public class GovTalkMessage
    {
        public string EnvelopeVersion = "2.0";

        /// <summary>
        /// Header and GovTalkDetails are created eagerly, so callers can set nested values such as
        /// Header.MessageDetails.CorrelationID without null checks. A subclass's Body is written
        /// after both, because XmlSerializer writes base-class members before derived ones.
        /// </summary>
        public _Header Header = new _Header();
        public _GovTalkDetails GovTalkDetails = new _GovTalkDetails();
        
        public GovTalkMessage()
        {
        }

        public class _Header
        {
            public _MessageDetails MessageDetails = new _MessageDetails();
            public _SenderDetails SenderDetails = new _SenderDetails();
           
            /// <summary>
            /// CorrelationID starts as an empty string rather than null, so it serializes as an
            /// empty element instead of being left out.
            /// </summary>
            public class _MessageDetails
            {
                public string Class = "IR-CIS-CIS300MR";
                public string Qualifier = "request";
                public string Function = "submit";
                public string CorrelationID="";
                public string Transformation = "XML";
                public string GatewayTest="1";
            }
            public class _SenderDetails
            {
                public _IDAuthentication IDAuthentication = new _IDAuthentication();
                public class _IDAuthentication
                {
                    public string SenderID = "YOUR_SENDER_ID";
                    public _Authentication Authentication = new _Authentication();
                    public class _Authentication
                    {
                        public string Method = "clear";
                        public string Role = "principal";
                        public string Value = "YOUR_PASSWORD";
                    }
                }
            }
        }

        public class _GovTalkDetails
        {
            /// <summary>
            /// Left null, so XmlSerializer writes no GovTalkErrors element. It holds a value only
            /// if one is assigned or read back from XML that contains the element.
            /// </summary>
            public _GovTalkErrors GovTalkErrors;
            
            /// <summary>
            /// Fixed at two entries, which the constructor below fills. It serializes as a Keys
            /// element wrapping one Key element per entry, for example Key with
            /// Type="TaxOfficeNumber" and text 123.
            /// </summary>
            public Key[] Keys = new Key[2];

            public _TargetDetails TargetDetails = new _TargetDetails();

            public _ChannelRouting ChannelRouting = new _ChannelRouting();

            /// <summary>
            /// Both entries are written on every construction, so a fresh instance carries these
            /// values until a caller replaces them.
            /// </summary>
            public _GovTalkDetails()
            {
                Keys[0] = new Key("TaxOfficeNumber", "123");
                Keys[1] = new Key("TaxOfficeReference", "R251");
            }
            public class _TargetDetails
            {
                public string Organisation = "IR";
            }
            public class _ChannelRouting
            {
                public _Channel Channel = new _Channel();
                public class _Channel
                {
                    public string URI="YOUR_VENDOR_ID";
                    public string Product = "Cello";
                    /// <summary>
                    /// Computed by Helper.GetApplicationVersionString each time a _Channel is
                    /// constructed, not once per process.
                    /// </summary>
                    public string Version = Cello.Helper.GetApplicationVersionString();
                }
            }
            /// <summary>
            /// _Error is also null by default, so an assigned _GovTalkErrors still writes no Error
            /// element until one is set.
            /// </summary>
            public class _GovTalkErrors
            {
                public _Error Error;
                
                public class _Error
                {
                    public string RaisedBy = "";
                    public string Number = "";
                    public string Type = "";
                    public string Text = "";
                    public string Location = "";
                }

            }
        }  

    }


    /// <summary>
    /// Shares the whole envelope with GovTalkMessage and adds Body, which serializes after
    /// GovTalkDetails.
    /// </summary>
    [XmlRootAttribute("GovTalkMessage", IsNullable = false)]
    public class GovtalkReturn : GovTalkMessage
    {
        public GovtalkReturn()
        {
        }
        public _Body Body = new _Body();


        [XmlRootAttribute(Namespace="http://www.govtalk.gov.uk/taxation/CISreturn",IsNullable=false)]
        public class _Body
        {
            public _IRenvelope IRenvelope = new _IRenvelope();
            public class _IRenvelope
            {
                public _IRheader IRheader = new _IRheader();
                public class _IRheader
                {
                    public string TestMessage = "1";
                    /// <summary>
                    /// These keys are Key objects separate from the ones in GovTalkDetails, so
                    /// changing one pair leaves the other as it was.
                    /// </summary>
                    public Key[] Keys = new Key[2];
                    public string PeriodEnd = "2007-05-05";
                    public string DefaultCurrency = "GBP";
                    public _IRmark IRmark = new _IRmark();
                    public class _IRmark
                    {
                        /// <summary>
                        /// Type becomes an attribute and Value the element text, giving an IRmark
                        /// element with Type="generic" and the value as its content.
                        /// </summary>
                        [XmlAttribute("Type")]
                        public string Type = "generic";
                        [XmlText]
                        public string Value = "1Y4iKIB3DWN6wyka4mALvzyucOQ=";
                    }
                    public string Sender = "Partnership";
                    public _IRheader()
                    {
                        Keys[0] = new Key("TaxOfficeNumber","123");
                        Keys[1] = new Key("TaxOfficeReference","R251");
                    }

                }

                public _CISreturn CISreturn = new _CISreturn();
                public class _CISreturn
                {
                    public _Contractor Contractor = new _Contractor();
                    public class _Contractor
                    {
                        public string UTR = "4325648152";
                        public string AOref = "123PP87654321";
                    }

                    public _Subcontractor Subcontractor = new _Subcontractor();
                    /// <summary>
                    /// Every field starts as an empty string, so an unset subcontractor still
                    /// produces each child element, all of them empty.
                    /// </summary>
                    public class _Subcontractor
                    {
                        public string TradingName = "";
                        public string UnmatchedRate = "";
                        public string UTR = "";
                        public string NINO = "";
                        public string VerificationNumber = "";
                        public string TotalPayments = "";
                        public string CostOfMaterials = "";
                        public string TotalDeducted = "";
                    }
                    /// <summary>
                    /// Inactivity starts empty and is written as an empty element, while the other
                    /// three declarations default to yes.
                    /// </summary>
                    public _Declarations Declarations = new _Declarations();
                    public class _Declarations
                    {
                        public string EmploymentStatus = "yes";
                        public string Verification = "yes";
                        public string InformationCorrect = "yes";
                        public string Inactivity = "";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Carries the same envelope as GovtalkReturn, but its Body holds a CISrequest with
    /// subcontractor details instead of a CISreturn with payment figures.
    /// </summary>
    [XmlRootAttribute("GovTalkMessage", IsNullable = false)]
    public class GovTalkValidate : GovTalkMessage
    {
        public GovTalkValidate()
        {
        }
        public _Body Body = new _Body();

        [XmlRootAttribute(Namespace = "http://www.govtalk.gov.uk/taxation/CISrequest", IsNullable = false)]
        public class _Body
        {
            public _IRenvelope IRenvelope = new _IRenvelope();
            public class _IRenvelope
            {                
                public _IRheader IRheader = new _IRheader();

                public class _IRheader
                {
                    public string TestMessage = "1";
                    /// <summary>
                    /// Filled by the constructor below, independently of GovTalkDetails.Keys, so
                    /// the two pairs can differ if only one is changed.
                    /// </summary>
                    public Key[] Keys = new Key[2];
                    public string PeriodEnd = "2007-05-05";
                    public string DefaultCurrency = "GBP";
                    public _IRmark IRmark = new _IRmark();
                    public class _IRmark{
                        [XmlAttribute("Type")]
                        public string Type = "generic";
                        [XmlText]
                        public string Value = "1Y4iKIB3DWN6wyka4mALvzyucOQ=";                        
                    }
                    public string Sender = "Partnership";
                    public _IRheader()
                    {
                        Keys[0] = new Key("TaxOfficeNumber", "123");
                        Keys[1] = new Key("TaxOfficeReference", "R251");
                    }
                }

                public _CISrequest CISrequest = new _CISrequest();
                public class _CISrequest
                {                    
                    public _Contractor Contractor = new _Contractor();
                    public class _Contractor
                    {
                        public string UTR = "4325648152";
                        public string AOref = "123PP87654321";
                    }

                    public _Subcontractor Subcontractor = new _Subcontractor();

                    /// <summary>
                    /// Element order follows field order, so adding or moving a field changes where
                    /// its element appears within Subcontractor.
                    /// </summary>
                    public class _Subcontractor
                    {
                        public string Action = "verify";
                        public string Type = "";
                        public string TradingName = "";
                        public string WorksRef = "WR3000";
                        public string UTR = "";
                        public string CRN = "";
                        public string NINO = "";    
                        /// <summary>
                        /// Partnership and Address are always created, so their elements are
                        /// written even when all their strings are empty.
                        /// </summary>
                        public _Partnership Partnership = new _Partnership();
                        public class _Partnership
                        {
                            public string Name = "";
                            public string UTR = "";
                        }
                        public _Address Address = new _Address();
                        public class _Address
                        {
                            /// <summary>
                            /// Each array entry becomes its own Line element directly under
                            /// Address, with no wrapper, in array order. While the array is null,
                            /// no Line element is written.
                            /// </summary>
                            [XmlElement("Line")]
                            public string[] Line; // NB this is order sensitive
                            public string PostCode = "";
                            public string Country = "";
                        }
                        public string Telephone = "";
                    }
                    public string Declaration = "yes";
                }
            }
        }
    }
    /// <summary>
    /// Serializes as an element whose Type attribute names the key and whose text holds its value.
    /// </summary>
    public class Key
    {
        [System.Xml.Serialization.XmlAttribute("Type")]
        public string Type = "";
        [System.Xml.Serialization.XmlText]
        public string Value = "";
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create Key instances when reading
        /// XML.
        /// </summary>
        public Key() { }
        /// <summary>
        /// Both arguments are stored as given, with no check for null or empty values.
        /// </summary>
        public Key(string TypeIn, string ValueIn)
        {
            Type = TypeIn;
            Value = ValueIn;
        }
    }
}
