/*
 * Sends bank identifiers (BIC codes, an IBAN, an ABA code) or a bank name and city to a remote
 * service over HTTP and returns the reply as text, as an XmlDocument or as dictionaries. Each
 * public string method first passes its inputs to validateInput.validateAll and returns that
 * result unchanged unless it is "ok". Otherwise it builds a slash-separated path, tries
 * requestMain and falls back to requestBackup on any exception. The XML methods fix the format to
 * "xml" and load the reply. The Obj methods parse it with parseBankToDictionary for flat replies,
 * or with parseSwiftListToDictionary for replies that list branchdets elements.
 */
using System;
using System.Net;
using System.IO;

using System.Xml;
using System.Collections.Generic;

namespace BrimeTro
{
    /// <summary>
    /// One trio of methods per remote operation (string, XmlDocument, dictionary), all static, all
    /// ending in the shared request helpers with the "bankvalint/" prefix.
    /// </summary>
    public class BankValInt
    {
        // (6)
        /** getBankDetails2
         * 
         * params 
         * swiftbic 8 char Swift BIC Address string
         * uid client id
         * pin client pin
         * format result format
         * returns XML with bank details and branch list 8 char
         */
        public static String getBankDetails2(String swiftbic, String uid, String pin, String format)
        {
            // verify input
            String invalid = validateInput.validateAll("no", swiftbic, uid, pin, format, "swiftbic");
            // A validateAll result other than "ok" goes back to the caller in place of a service
            // reply and no request is sent; the Xml variant then tries to load that text with
            // LoadXml.
            if (!invalid.Equals("ok"))
            {
                return (invalid);
            }

            //build URL
            String uri = "bankdetails2/userid/" + uid + "/pin/" + pin + "/swiftbic/" + swiftbic + "/" + format + "/";
            // For example, swiftbic "ABCDGB2L", uid "u1", pin "9" and format "xml" give
            // "bankdetails2/userid/u1/pin/9/swiftbic/ABCDGB2L/xml/"; no argument is encoded.
            String resultString;
            // Any exception from the main service retries the same path on the backup; a backup
            // failure propagates to the caller.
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

        public static XmlDocument getBankDetails2XML(String swiftbic, String uid, String pin)
        {
            String response = getBankDetails2(swiftbic, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException when the text is not well-formed XML.
            doc.LoadXml(response);
            return doc;
        }

        public static Dictionary<String, String> getBankDetails2Obj(String swiftbic, String uid, String pin)
        {
            XmlDocument doc = getBankDetails2XML(swiftbic, uid, pin);
            // The reply's root element must be named swiftbic for the parser to find it.
            return parseBankToDictionary(doc, "swiftbic");
        }

        /// <summary>
        /// Flattens a reply whose root holds one element per field into a map from element name to
        /// text.
        /// </summary>
        private static Dictionary<String, String> parseBankToDictionary(XmlDocument xmlDoc, string rootNodeName)
        {
            Dictionary<String, String> dict = new Dictionary<string, string>();
            // On an XmlDocument, SelectSingleNode with a bare name matches only the document
            // element, so a root with another name gives null and reading ChildNodes then throws
            // NullReferenceException.
            XmlNodeList tags = xmlDoc.SelectSingleNode(rootNodeName).ChildNodes;


            foreach (XmlNode xn in tags)
            {
                String tag = xn.Name;
                // Only the first child's Value is read: a text-only element yields its text, an
                // empty one yields "", and an element whose first child is another element yields
                // null.
                String text = xn.HasChildNodes ? xn.FirstChild.Value : "";

                // A repeated child name makes Add throw ArgumentException, so each field name may
                // occur only once under the root.
                dict.Add(tag, text);


            }
            return (dict);
        }

        // (7)
        /** getBranchDetails
         * 
         * params 
         * bic11 11 char Swift BIC Address string
         * uid client id
         * pin client pin
         * format result format
         * returns XML with bank details and branch list
         */
        public static String getBranchDetails(String bic11, String uid, String pin, String format)
        {
            // verify input
            String invalid = validateInput.validateAll("no", bic11, uid, pin, format, "swiftbic11");
            // The kind argument "swiftbic11" is passed to validateAll, and the code travels in the
            // bic11 path segment.
            if (!invalid.Equals("ok"))
            {
                return (invalid);
            }

            //build URL
            String uri = "branchdetails/userid/" + uid + "/pin/" + pin + "/bic11/" + bic11 + "/" + format + "/";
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

        public static XmlDocument getBranchDetailsXml(String bic11, String uid, String pin)
        {
            String response = getBranchDetails(bic11, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            return doc;
        }

        public static Dictionary<String, String> getBranchDetailsObj(String bic11, String uid, String pin)
        {
            XmlDocument doc = getBranchDetailsXml(bic11, uid, pin);
            // Parses a root named branchdets, the same element name that
            // parseSwiftListToDictionary collects from list replies.
            return parseBankToDictionary(doc, "branchdets");
        }
        // (8)
        /** getBranchList
         * 
         * params 
         * swiftbic 8 char Swift BIC Address string
         * uid client id
         * pin client pin
         * format result format
         * returns XML with list of branches of that bank and processing details
         */
        public static String getBranchList(String swiftbic, String uid, String pin, String format)
        {
            // verify input
            String invalid = validateInput.validateAll("no", swiftbic, uid, pin, format, "swiftbiclist");
            if (!invalid.Equals("ok"))
            {
                return (invalid);
            }

            //build URL
            String uri = "branchlist/userid/" + uid + "/pin/" + pin + "/bic8/" + swiftbic + "/" + format + "/";
            // The swiftbic argument travels in a segment named bic8 here, while getBankDetails2
            // sends it as swiftbic.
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
        public static XmlDocument getBranchListXml(String swiftbic, String uid, String pin)
        {
            String response = getBranchList(swiftbic, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            return doc;
        }

        public static Dictionary<String, Dictionary<String, String>> getBranchListObj(String swiftbic, String uid, String pin)
        {
            XmlDocument doc = getBranchListXml(swiftbic, uid, pin);
            // A list reply is keyed per branch rather than per field, so a nested dictionary is
            // returned.
            return parseSwiftListToDictionary(doc);
        }
        // (9)
        /** getBranchFromLocation
         * 
         * params 
         * bankname string containing Bank name
         * city string containing name of city in which to find bank branch
         * uid client id
         * pin client pin
         * format result format
         * returns XML with list of branches found and bank details
         */
        public static String getBranchFromLocation(String bankname, String city, String uid, String pin, String format)
        {

            // verify input
            String invalid = validateInput.validateAll(city, bankname, uid, pin, format, "swiftbyloc");
            // city is passed to validateAll in the first position before this check, and it must
            // be non-null here or Equals throws NullReferenceException.
            if (city.Equals(""))
            {
                // An empty city becomes a single space, so the path keeps a non-empty city
                // segment, "/city/ /xml/", instead of "/city//xml/".
                city = " ";
            }
            // The substitution happens after validation, so validateAll sees the original empty
            // string; a failed check still returns before any request.
            if (!invalid.Equals("ok"))
            {
                return (invalid);
            }

            //build URL
            String uri = "branchbylocation/userid/" + uid + "/pin/" + pin + "/name/" + bankname + "/city/" + city + "/" + format + "/";
            // bankname and city are inserted into the path as given, without encoding.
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
        public static XmlDocument getBranchFromLocationXml(String bankname, String city, String uid, String pin)
        {
            String response = getBranchFromLocation(bankname, city, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            return doc;
        }

        public static Dictionary<String, Dictionary<String, String>> getBranchFromLocationObj(String bankname, String city, String uid, String pin)
        {
            XmlDocument doc = getBranchFromLocationXml(bankname, city, uid, pin);
            // Shares the branch-list parser with getBranchListObj, so both replies must use the
            // same branchdets layout.
            return parseSwiftListToDictionary(doc);
        }

        /// <summary>
        /// Collects every branchdets element at any depth into an inner dictionary of its eighteen
        /// named fields, keyed by bic and branch.
        /// </summary>
        private static Dictionary<String, Dictionary<String, String>> parseSwiftListToDictionary(XmlDocument doc)
        {
            Dictionary<String, Dictionary<String, String>> dict = new Dictionary<string, Dictionary<string, string>>();

            XmlNodeList xnodes = doc.GetElementsByTagName("branchdets");
            foreach (XmlNode xn in xnodes)
            {
                Dictionary<String, String> item = new Dictionary<String, String>();

                // grab the node
                XmlNode resultnode = xn.SelectSingleNode("result");
                // SelectSingleNode returns null for a missing child, and the HasChildNodes checks
                // below then throw NullReferenceException, so each branchdets element must contain
                // all eighteen children.
                XmlNode bicnode = xn.SelectSingleNode("bic");
                XmlNode branchnode = xn.SelectSingleNode("branch");
                XmlNode namenode = xn.SelectSingleNode("name");
                XmlNode binfonode = xn.SelectSingleNode("binfo");
                XmlNode citynode = xn.SelectSingleNode("city");
                XmlNode subtypenode = xn.SelectSingleNode("subtype");
                XmlNode vasnode = xn.SelectSingleNode("vas");
                XmlNode extranode = xn.SelectSingleNode("extra");
                XmlNode add1node = xn.SelectSingleNode("address1");
                XmlNode add2node = xn.SelectSingleNode("address2");
                XmlNode add3node = xn.SelectSingleNode("address3");
                XmlNode add4node = xn.SelectSingleNode("address4");
                XmlNode locnode = xn.SelectSingleNode("location");
                XmlNode countrynode = xn.SelectSingleNode("country");
                XmlNode ponumnode = xn.SelectSingleNode("pob_number");
                XmlNode polocnode = xn.SelectSingleNode("pob_location");
                XmlNode pocountrynode = xn.SelectSingleNode("pob_country");

                // check not empty node
                string result = resultnode.HasChildNodes ? resultnode.FirstChild.Value : "";
                // An empty element has no child and maps to ""; otherwise the first child's Value
                // is used.
                string bic = bicnode.HasChildNodes ? bicnode.FirstChild.Value : "";
                string branch = branchnode.HasChildNodes ? branchnode.FirstChild.Value : "";
                string name = namenode.HasChildNodes ? namenode.FirstChild.Value : "";
                string binfo = binfonode.HasChildNodes ? binfonode.FirstChild.Value : "";
                string city = citynode.HasChildNodes ? citynode.FirstChild.Value : "";
                string subtype = subtypenode.HasChildNodes ? subtypenode.FirstChild.Value : "";
                string vas = vasnode.HasChildNodes ? vasnode.FirstChild.Value : "";
                string extra = extranode.HasChildNodes ? extranode.FirstChild.Value : "";
                string add1 = add1node.HasChildNodes ? add1node.FirstChild.Value : "";
                string add2 = add2node.HasChildNodes ? add2node.FirstChild.Value : "";
                string add3 = add3node.HasChildNodes ? add3node.FirstChild.Value : "";
                string add4 = add4node.HasChildNodes ? add4node.FirstChild.Value : "";
                string location = locnode.HasChildNodes ? locnode.FirstChild.Value : "";
                string country = countrynode.HasChildNodes ? countrynode.FirstChild.Value : "";
                string ponum = ponumnode.HasChildNodes ? ponumnode.FirstChild.Value : "";
                string poloc = polocnode.HasChildNodes ? polocnode.FirstChild.Value : "";
                string pocountry = pocountrynode.HasChildNodes ? pocountrynode.FirstChild.Value : "";
                // bic "ABCDGB2L" and branch "XXX" give the key "ABCDGB2L XXX"; an empty branch
                // leaves a trailing space, "ABCDGB2L ".
                string accessor = bic + " " + branch;

                item.Add("result", result);
                item.Add("bic", bic);
                item.Add("branch", branch);
                item.Add("name", name);
                item.Add("binfo", binfo);
                item.Add("city", city);
                item.Add("subtype", subtype);
                item.Add("vas", vas);
                item.Add("extra", extra);
                item.Add("address1", add1);
                item.Add("address2", add2);
                item.Add("address3", add3);
                item.Add("address4", add4);
                item.Add("location", location);
                item.Add("country", country);
                item.Add("pob_number", ponum);
                item.Add("pob_location", poloc);
                item.Add("pob_country", pocountry);

                // Two entries with the same bic and branch make Add throw ArgumentException and
                // abort the whole parse.
                dict.Add(accessor, item);
            }
            return (dict);
        }
        // (10) 
        /** ibanValidate method
         * 
         * @param iban string containing the UK IBAN number to be validated
         * @param uid user id (required.)
         * @param pin pin (required)
         * @param format optional the format of the result. xml,json,yml
         * 
         * @return XML XML with result of Iban number validation
         */
        public static String ibanValidate(String iban, String uid, String pin, String format)
        {
            // The kind argument "iban" is passed to validateAll, and a result other than "ok" is
            // returned without contacting the service.
            String invalid = validateInput.validateAll("no", iban, uid, pin, format, "iban");
            if (!invalid.Equals("ok"))
            {
                return (invalid);
            }

            //build URL
            String uri = "ibanvalidator/userid/" + uid + "/pin/" + pin + "/iban/" + iban + "/" + format + "/";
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
        public static XmlDocument ibanValidateXML(String iban, String uid, String pin)
        {
            String response = ibanValidate(iban, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            return doc;
        }
        public static Dictionary<String, String> ibanValidateObj(String iban, String uid, String pin)
        {
            XmlDocument doc = ibanValidateXML(iban, uid, pin);
            // The IBAN reply must have a root element named iban.
            return parseBankToDictionary(doc, "iban");
        }
        // (11)
        /** getAbaDetails
         * 
         * params 
         * aba 9 char code string
         * uid client id
         * pin client pin
         * format result format
         * returns XML with Federal Reserve Bank details
         */
        public static String getAbaDetails(String aba, String uid, String pin, String format)
        {
            // verify input
            String invalid = validateInput.validateAll("no", aba, uid, pin, format, "aba");
            if (!invalid.Equals("ok"))
            {
                return (invalid);
            }

            //build URL
            String uri = "abadetails/userid/" + uid + "/pin/" + pin + "/aba/" + aba + "/" + format + "/";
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

        public static XmlDocument getAbaDetailsXML(String aba, String uid, String pin)
        {
            String response = getAbaDetails(aba, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            return doc;
        }

        public static Dictionary<String, String> getAbaDetailsObj(String aba, String uid, String pin)
        {
            XmlDocument doc = getAbaDetailsXML(aba, uid, pin);
            // The ABA reply must have a root element named aba.
            return parseBankToDictionary(doc, "aba");
        }

        // UTILITIES

        /** perform backup HTTP query */
        private static String requestBackup(String uri)
        {
            // Backup and main build the same URL apart from the base address, so the retry repeats
            // the request exactly.
            uri = ServiceAddress.Backup + "bankvalint/" + uri;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            // GetResponse throws WebException for a non-success status, which in requestMain
            // triggers the fallback; both using blocks close once the body has been read as one
            // string.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }
        /** perform main HTTP query */
        private static string requestMain(String uri)
        {
            uri = ServiceAddress.Main + "bankvalint/" + uri;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }
    }
}
