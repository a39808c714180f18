/*
 * Calls a remote address-lookup service over HTTP and returns its reply as raw text, as a loaded
 * XmlDocument or as nested dictionaries. Each public string method builds a slash-separated
 * relative path from the credentials, the inputs and the format. It tries requestMain and, on any
 * exception, sends the same path through requestBackup. The XML methods call their string method
 * with format "xml" and load the reply, and the Obj methods pass that document to
 * parseAddressXMLToDictionary. Both lookups share that parser, so both replies must use the same
 * address element layout. All members are static and share no state.
 */
using System;
using System.Net;
using System.IO;

using System.Xml;
using System.Collections.Generic;

namespace BrimeTro
{
    public class AddressVal
    {
        /** method addressList
         * params 
         * postcode final postcode string
         * uid client id 
         * pin client pin
         * format result format
         * returns XML with servicing post offices for postcode, possible addresses
         */
        public static string addressList(String postcode, String uid, String pin, String format)
        {
            // HtmlEncode turns characters such as &, < and quotes into entities before the
            // postcode enters the path; spaces are left as they are, and uid, pin and format are
            // inserted unchanged.
            postcode = System.Net.WebUtility.HtmlEncode(postcode);

            //build URL
            String uri = "addresslist/userid/" + uid + "/pin/" + pin + "/postcode/" + postcode + "/" + format + "/";
            // For example, uid "u1", pin "9", postcode "AB1 2CD" and format "xml" give the path
            // "addresslist/userid/u1/pin/9/postcode/AB1 2CD/xml/", which the request helpers
            // prefix with a base address and "addrval/".
            String resultString;
            // Any exception from the main request, including a WebException for a failed status,
            // retries the same path on the backup; an exception from the backup is not caught and
            // reaches the caller.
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
        public static XmlDocument addressListXML(String postcode, String uid, String pin)
        {
            String response = addressList(postcode, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException when the reply text is not well-formed XML.
            doc.LoadXml(response);
            return doc;
        }
        public static Dictionary<String, Dictionary<string, string>> addressListObj(String postcode, String uid, String pin)
        {
            XmlDocument doc = addressListXML(postcode, uid, pin);
            return parseAddressXMLToDictionary(doc);
        }

        /// <summary>
        /// Collects every address element at any depth into an inner dictionary of its nine named
        /// fields, keyed by a string built from premise, dependent street, street and postcode.
        /// </summary>
        private static Dictionary<String, Dictionary<string, string>> parseAddressXMLToDictionary(XmlDocument doc)
        {
            Dictionary<String, Dictionary<string, string>> dict = new Dictionary<string, Dictionary<string, string>>();

            XmlNodeList xnodes = doc.GetElementsByTagName("address");
            foreach (XmlNode xn in xnodes)
            {
                Dictionary<String, String> item = new Dictionary<String, String>();

                // grab the node
                XmlNode resultnode = xn.SelectSingleNode("result");
                // SelectSingleNode returns null when a child is missing, and the HasChildNodes
                // checks below would then throw NullReferenceException, so each address element
                // must carry all nine children.
                XmlNode premisenode = xn.SelectSingleNode("premise");
                XmlNode dstreetnode = xn.SelectSingleNode("dependentstreet");
                XmlNode streetnode = xn.SelectSingleNode("street");
                XmlNode ddepnode = xn.SelectSingleNode("doubledependentlocality");
                XmlNode depnode = xn.SelectSingleNode("dependentlocality");
                XmlNode posttownnode = xn.SelectSingleNode("posttown");
                XmlNode countynode = xn.SelectSingleNode("county");
                XmlNode postcodenode = xn.SelectSingleNode("postcode");

                // check not empty node value
                string result = resultnode.HasChildNodes ? resultnode.FirstChild.Value : "";
                // An empty element has no child and yields ""; otherwise the first child's Value
                // is taken, which is the text of a text-only element.
                string premise = premisenode.HasChildNodes ? premisenode.FirstChild.Value : "";
                string dependentstreet = dstreetnode.HasChildNodes ? dstreetnode.FirstChild.Value : "";
                string street = streetnode.HasChildNodes ? streetnode.FirstChild.Value : "";
                string doubledependentlocality = ddepnode.HasChildNodes ? ddepnode.FirstChild.Value : "";
                string dependentlocality = depnode.HasChildNodes ? depnode.FirstChild.Value : "";
                string posttown = posttownnode.HasChildNodes ? posttownnode.FirstChild.Value : "";
                string county = countynode.HasChildNodes ? countynode.FirstChild.Value : "";
                string postcode = postcodenode.HasChildNodes ? postcodenode.FirstChild.Value : "";
                // Empty parts still add their separator: premise "10", no dependent street, street
                // "High Street" and postcode "AB1 2CD" give "10  High Street AB1 2CD", with two
                // spaces.
                string accessor = premise + " " + dependentstreet + " " + street + " " + postcode;

                item.Add("result", result);
                item.Add("premise", premise);
                item.Add("dependentstreet", dependentstreet);
                item.Add("street", street);
                item.Add("doubledependentlocality", doubledependentlocality);
                item.Add("dependentlocality", dependentlocality);
                item.Add("posttown", posttown);
                item.Add("county", county);
                item.Add("postcode", postcode);

                // Dictionary.Add throws ArgumentException when two addresses produce the same key,
                // so a repeated premise, street and postcode ends the whole parse.
                dict.Add(accessor, item);
            }
            return (dict);
        }

        /** method addressCheck
         * params 
         * postcode final postcode string
         * premise part of the address entered gf specific property 
         * uid client id
         * pin client pin
         * format result format
         * returns XML including partial address string (usually a number), and additional info for target building (bank branch name etc)
         */
        public static string addressCheck(String postcode, String premise, String uid, String pin, String format)
        {
            // Both user-supplied address parts are HTML-encoded the same way as in addressList.
            postcode = System.Net.WebUtility.HtmlEncode(postcode);
            premise = System.Net.WebUtility.HtmlEncode(premise);

            //build URL
            String uri = "address/userid/" + uid + "/pin/" + pin + "/premise/" + premise + "/postcode/" + postcode + "/" + format+"/";
            String resultString;
            // Same main-then-backup fallback as addressList: only a failure of the backup reaches
            // the caller.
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

        public static XmlDocument addressCheckXML(String postcode, String premise, String uid, String pin)
        {
            String response = addressCheck(postcode, premise, uid, pin, "xml");

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(response);
            return doc;
        }
        public static Dictionary<String, Dictionary<string, string>> addressCheckObj(String postcode, String premise, String uid, String pin)
        {
            XmlDocument doc = addressCheckXML(postcode, premise, uid, pin);
            // Reuses the list parser, so a check reply becomes one dictionary entry for each
            // address element it contains.
            return parseAddressXMLToDictionary(doc);
        }

        // UTILITIES

        /** perform backup HTTP query */
        private static String requestBackup(String uri)
        {
            // Backup and main build identical URLs apart from the base address, so a retry sends
            // exactly the same request.
            uri = ServiceAddress.Backup + "addrval/" + uri;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            // GetResponse throws WebException for a non-success status, which in requestMain
            // triggers the fallback; the using blocks close the reader and the response once the
            // body is read as one string.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }
        /** perform main HTTP query */
        private static string requestMain(String uri)
        {
            uri = ServiceAddress.Main + "addrval/" + uri;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }
    }
}
