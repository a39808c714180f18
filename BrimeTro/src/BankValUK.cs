using System;
using System.Net;
using System.IO;

using System.Xml;
using System.Collections.Generic;

namespace BrimeTro
{
    /// <summary>
    /// Static client for the UK bank checks. Every lookup has three forms: a raw string in the
    /// requested format, an XmlDocument, and a flat dictionary of the root element's children.
    /// </summary>
    public class BankValUK
    {
        // (2)
        /** BANKVALPLUS method
         * 
         * @param account Account number to be validated (required)
         * @param sortcode bank sortcode to be validated (required.) Can contain hyphens/spaces
         * @param uid user id (required.)
         * @param pin pin (required)
         * @param format optional the format of the result. xml,json,yml
         * @returns XML XML with result of bank account check and details of bank, unless otherwise straed
         */
        public static string bankValPlus2(string account, string sortcode, string uid, string pin, string format)
        {
            // Hyphens and spaces are removed before validation and before the sortcode goes into
            // the URL path, so "12-34-56" and "12 34 56" both reach the service as six digits. A
            // null sortcode throws here, before any validation runs.
            sortcode = sortcode.Replace("-", "");
            sortcode = sortcode.Replace(" ", "");

            // verify input
            String invalid = validateInput.validateAll(account, sortcode, uid, pin, format, "bvplus");
            // validateAll returns "ok" or a message. Any other text is handed back as the result,
            // so callers get a validation message in the same string they would parse as a
            // response.
            if (!invalid.Equals("ok"))
            {
                return (invalid);
            }

            //build URL
            String uri = "bankvalplus2/userid/" + uid + "/pin/" + pin + "/sortcode/" + sortcode + "/account/" + account + "/" + format + "/";
            String resultString;
            try
            {
                // Any exception from the main server, whether a network, HTTP status or read
                // error, triggers one retry on the backup server with the same path. An exception
                // from the backup call is not caught and reaches the caller.
                resultString = requestMain(uri);
            }
            catch (System.Exception e)
            {
                resultString = requestBackup(uri);
            }
            return resultString;
        }

        /// <summary>
        /// The response is parsed as XML whatever it contains, so a validation message that isn't
        /// XML makes LoadXml throw an XmlException.
        /// </summary>
        public static XmlDocument bankValPlus2XML(String account, String sortcode, String uid, String pin)
        {
            String response = bankValPlus2(account, sortcode, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            return doc;
        }

        public static Dictionary <String, String> bankValPlus2Obj (String account, String sortcode, String uid, String pin)
        {
            XmlDocument doc = bankValPlus2XML(account, sortcode, uid, pin);
            // "bankvalplus" must match the root element name the service returns. Otherwise
            // SelectSingleNode returns null and the parse throws NullReferenceException.
            return parseBankToDictionary(doc, "bankvalplus");
        }

        /// <summary>
        /// Maps each direct child element of the named root to its first child's value, for example
        /// &lt;bankvalplus&gt;&lt;result&gt;VALID&lt;/result&gt;&lt;/bankvalplus&gt; gives
        /// {"result": "VALID"}. An empty element maps to "". A repeated child name makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        private static Dictionary <String, String> parseBankToDictionary(XmlDocument xmlDoc,  string rootNodeName)
        {
            Dictionary<String, String> dict = new Dictionary<string, string>();
            // The XPath is relative to the document node, so rootNodeName matches only the
            // document element itself, never a deeper one.
            XmlNodeList tags = xmlDoc.SelectSingleNode(rootNodeName).ChildNodes;


            foreach (XmlNode xn in tags)
            {
                String tag = xn.Name;
                // Only the first child node is read. Element content that holds nested elements
                // gives null, because an element node's Value is null.
                String text = xn.HasChildNodes ? xn.FirstChild.Value : "";

                dict.Add(tag, text);


            }
            return (dict);
        }

        // (3)
        /** getBranchDetails2 method
         * 
         * @param sortcode bank sortcode (required.) Can contain hyphens/spaces
         * @param uid user id (required.)
         * @param pin pin (required)
         * @param format optional the format of the result. xml,json,yml
         * @return XML XML with result of sortcode validation, and details of bank and branch identified by sortcode
         */
        public static String getBranchDetails2(String sortcode, String uid, String pin, String format)
        {
            sortcode = sortcode.Replace("-", "");
            sortcode = sortcode.Replace(" ", "");

            // verify input
            String invalid = validateInput.validateAll("no", sortcode, uid, pin, format, "branchdets");
            if (!invalid.Equals("ok"))
            {
                return (invalid);
            }

            //build URL
            String uri = "branchdets2/userid/" + uid + "/pin/" + pin + "/sortcode/" + sortcode + "/" + format + "/";
            String resultString;
            try
            {
                resultString = requestMain(uri);
            }
            catch (System.Exception e)
            {
                resultString = requestBackup(uri);
            }
            return resultString;
        }

        public static XmlDocument getBranchDetails2XML(String sortcode, String uid, String pin)
        {
            String response = getBranchDetails2(sortcode, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            return doc;
        }

        public static Dictionary<String, String> getBranchDetails2Obj(String sortcode, String uid, String pin)
        {
            XmlDocument doc = getBranchDetails2XML(sortcode, uid, pin);
            // The response root is expected to be "branchdets", not "branchdets2" as in the URL
            // path.
            return parseBankToDictionary(doc, "branchdets");
        }
        // (4) 
        /** refValidate method
         * 
         * @param sortcode bank sortcode (required.) Can contain hyphens/spaces
         * @param account account number (required)
         * @param reference SCOTTISH ONLY reference number
         * @param uid user id (required.)
         * @param pin pin (required)
         * @param format optional the format of the result. xml,json,yml
         * 
         * @return XML XML with result of sortcode and account number validation. Account referene number used for Scotland
         */
        public static String refValidate(String sortcode, String account, String reference, String uid, String pin, String format)
        {
            sortcode = sortcode.Replace("-", "");
            sortcode = sortcode.Replace(" ", "");

            String invalid = validateInput.validateAll(account, sortcode, uid, pin, format, "refvalidate");
            if (!invalid.Equals("ok"))
            {
                return (invalid);
            }

            //build URL
            String uri = "refvalidate/userid/" + uid + "/pin/" + pin + "/sortcode/" + sortcode + "/account/" + account + "/reference/" + reference + "/" + format + "/";
            String resultString;
            try
            {
                resultString = requestMain(uri);
            }
            catch (System.Exception e)
            {
                resultString = requestBackup(uri);
            }
            return resultString;
        }
        public static XmlDocument refValidateXML(String sortcode, String account, String reference, String uid, String pin)
        {
            String response = refValidate(sortcode, account, reference, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            return doc;
        }
        public static Dictionary<String, String> refValidateObj(String sortcode, String account, String reference, String uid, String pin)
        {
            XmlDocument doc = refValidateXML(sortcode, account, reference, uid, pin);
            return parseBankToDictionary(doc, "refvalidate");
        }

        // (5)
        /** deriveIbanBic method
         * 
         * @param sortcode bank sortcode (required.) Can contain hyphens/spaces
         * @param account account number (required)
         * @param uid user id (required.)
         * @param pin pin (required)
         * @param format optional the format of the result. xml,json,yml
         * 
         * @return XML XML with result of bank account check, and details of bank and branch, and UK IBAN
         */
        public static String deriveIbanBic(String sortcode, String account, String uid, String pin, String format)
        {
            sortcode = sortcode.Replace("-", "");
            sortcode = sortcode.Replace(" ", "");

            String invalid = validateInput.validateAll(account, sortcode, uid, pin, format, "deriveibanbic");
            if (!invalid.Equals("ok"))
            {
                return (invalid);
            }

            //build URL
            String uri = "internationalise/userid/" + uid + "/pin/" + pin + "/sortcode/" + sortcode + "/account/" + account + "/" + format + "/";
            String resultString;
            try
            {
                resultString = requestMain(uri);
            }
            catch (System.Exception e)
            {
                resultString = requestBackup(uri);
            }
            return resultString;
        }
        public static XmlDocument deriveIbanBicXML(String sortcode, String account, String uid, String pin)
        {
            String response = deriveIbanBic(sortcode, account, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            return doc;
        }
        public static Dictionary<String, String> deriveIbanBicObj(String sortcode, String account, String uid, String pin)
        {
            XmlDocument doc = deriveIbanBicXML(sortcode, account, uid, pin);
            return parseBankToDictionary(doc, "internationalise");
        }

        // (12) 
        /** cardValidate2 method
         * 
         * @param cardnumber a string containing the card number
         * @param uid user id (required.)
         * @param pin pin (required)
         * @param format optional the format of the result. xml,json,yml
         * @return XML XML with result of card number validation
         */
        public static string cardValidate2(String cardnumber, String uid, String pin, String format)
        {
            // The card number takes the slot the sortcode uses elsewhere, and "no" stands for the
            // absent account. Spaces and hyphens are not stripped here, unlike sortcodes.
            String invalid = validateInput.validateAll("no", cardnumber, uid, pin, format, "cardvalidate2");
            if (!invalid.Equals("ok"))
            {
                return (invalid);
            }

            //build URL
            String uri = "cardvalidate2/userid/" + uid + "/pin/" + pin + "/cardnumber/" + cardnumber + "/" + format + "/";
            String resultString;
            try
            {
                resultString = requestMain(uri);
            }
            catch (System.Exception e)
            {
                resultString = requestBackup(uri);
            }
            return resultString;
        }
        public static XmlDocument cardValidate2XML(String cardnumber, String uid, String pin)
        {
            String response = cardValidate2(cardnumber, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            return doc;
        }
        public static Dictionary<String, String> cardValidate2Obj(String cardnumber, String uid, String pin)
        {
            XmlDocument doc = cardValidate2XML(cardnumber, uid, pin);
            return parseBankToDictionary(doc, "cardvalidate2");
        }

        // UTILITIES

        /** perform backup HTTP query */
        private static String requestBackup(String uri)
        {
            // The backup host uses the same "bankvaluk" path layout as the main host, so the
            // relative uri built by each lookup works on both.
            uri = ServiceAddress.Backup + "bankvaluk/" + uri;

            // The response is closed once read, so that its connection is free for the next call.
            // A non-2xx status makes GetResponse throw WebException.
            HttpWebRequest request = (HttpWebRequest) WebRequest.Create(uri);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }
        /** perform main HTTP query */
        private static String requestMain(String uri)
        {
            uri = ServiceAddress.Main + "bankvaluk/" + uri;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }
    }
}
