using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using Microsoft.Win32;

using System.Text;
using System.Net;
using System.Data.SqlClient;

namespace TaskTrayApplication
{
    /// <summary>
    /// This class opens a checkout session and logs checkout start and email changes to the portal.
    /// All state is static and shared, so concurrent calls overwrite each other's session fields.
    /// </summary>
    internal static class PaymentTyro
    {
        public static string[] testCredentials = { "https://payments-portal.example/online/callerid/initiate_checkout_tyro", "<TEST_API_USERNAME>", "<TEST_API_PASSWORD>" };

        public static string[] liveCredentials = { "https://payments-portal.example/online/callerid/initiate_checkout_tyro", "<LIVE_API_USERNAME>", "<LIVE_API_PASSWORD>" };

        public static bool paymentSessionStored = false;

        public static string paymentSessionStoredError = null;

        public static string paymentSST = null;

        private static string rid = null;

        public static bool emailupdatesuccess = false;

        public static void createWebRequest(Dictionary<string, string> postFields, string env)
        {
            string returnValue = "";
            Stream dataStream = null;

            // The session results are cleared first, so a failed or empty reply does not leave
            // values from an earlier session in place.
            paymentSessionStored = false;
            paymentSessionStoredError = null;
            paymentSST = null;
            env = "test";

            string postString = buildPostString(postFields);
            System.Console.WriteLine(buildPostString(postFields));
            byte[] post = Encoding.UTF8.GetBytes(postString);

            // Note. Secure TLS v1.1 or 1.2 Connection is used as per APCO standards for secure http requests. 
            // Transport Layer Security (TLS) encrypts data sent over the Internet to ensure that eavesdroppers and hackers are unable to see what is transmitted. 
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create("https://payments-portal.example/");

            webRequest.Headers.Add("Cache-Control", "no-cache");
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Accept = "*/*";
            webRequest.Method = "POST";
            // ContentLength is the UTF-8 byte count, not the string length. Non-ASCII characters
            // are percent-encoded first, so the two match only for the encoded form. For example,
            // "a=%C3%A9" is 8 bytes.
            webRequest.ContentLength = post.Length;

            try
            {
                dataStream = webRequest.GetRequestStream();
                dataStream.Write(post, 0, post.Length);
                dataStream.Close();
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();

                dataStream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(dataStream))
                {
                    returnValue = sr.ReadToEnd();
                    sr.Close();
                }
                dataStream.Close();
                response.Close();
            }
            catch (Exception e)
            {
                // All request failures are caught and written to the console, so callers see only
                // an empty returnValue and no exception.
                Console.Write(e.ToString());
            }

            // The reply is printed only when it is non-empty and holds at least one element or
            // text node.
            if (!String.IsNullOrEmpty(returnValue) && ContainsHTMLElements(returnValue))
            {
                Console.WriteLine(returnValue);
            }
        }

        public static void logInitiatePayment(string sid)
        {
            Dictionary<string, string> postFields = new Dictionary<string, string>();

            string url = "https://payments-portal.example/online/callerid/log_initiate_checkout";

            postFields.Add("req", "tyro_callerid");
            // The first entry of LocationDataList supplies the kiosk serial, so the list must hold
            // at least one LocationData before this is called.
            postFields.Add("kiosk", ((LocationData)KioskInterface.LocationDataList[0]).kioskSrNo);
            postFields.Add("pname", KioskInterface.apptPatient);
            postFields.Add("pid", KioskInterface.apptPatientId.ToString());
            postFields.Add("lid", KioskInterface.apptLocationId.ToString());
            postFields.Add("did", KioskInterface.apptDocId.ToString());
            postFields.Add("aptypeid", KioskInterface.apptTypeId.ToString());
            postFields.Add("bid", KioskInterface.apptBookedId.ToString());
            // The ptype is "3" for telehealth appointments (isTelehealth == 1) and "2" for all
            // others.
            postFields.Add("ptype", (KioskInterface.isTelehealth == 1) ? "3" : "2");
            postFields.Add("mac", KioskInterface.sMAC);
            postFields.Add("room_name", KioskInterface.thRoomName);

            dormetorWebRequest(url, postFields);
        }

        public static void updatePatientEmailAdd(string html, string pemail)
        {
            Dictionary<string, string> postFields = new Dictionary<string, string>();
            string url = "https://payments-portal.example/online/callerid/update_patient_email";

            // The HTML must be parsed before the fields are built, because rid and paymentSST are
            // read from its hidden inputs. Fields missing from this HTML keep whatever value an
            // earlier parse left in these static fields.
            parseHtmlResponse(html);
            postFields.Add("kiosk", ((LocationData)KioskInterface.LocationDataList[0]).kioskSrNo);
            postFields.Add("pemail", pemail);
            postFields.Add("rid", rid);
            postFields.Add("sst", paymentSST);

            string result = dormetorWebRequest(url, postFields);

            // The reply body is read as a plain integer after trimming surrounding whitespace, and
            // only the value 1 sets the success flag. Any other number leaves the flag as it was.
            int returnValue = Int32.Parse(result.Trim());

            if (returnValue == 1)
            {
                emailupdatesuccess = true;
            }
        }

        private static string dormetorWebRequest(string url, Dictionary<string, string> postFields)
        {
            string returnValue = "";
            Stream dataStream = null;

            string postString = buildPostString(postFields);
            byte[] post = Encoding.UTF8.GetBytes(postString);

            // Note. Secure TLS v1.1 or 1.2 Connection is used as per APCO standards for secure http requests. 
            // Transport Layer Security (TLS) encrypts data sent over the Internet to ensure that eavesdroppers and hackers are unable to see what is transmitted. 
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);

            webRequest.Headers.Add("Cache-Control", "no-cache");
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Accept = "*/*";
            webRequest.Method = "POST";
            webRequest.ContentLength = post.Length;
            try
            {
                dataStream = webRequest.GetRequestStream();
                dataStream.Write(post, 0, post.Length);
                dataStream.Close();
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();

                dataStream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(dataStream))
                {
                    returnValue = sr.ReadToEnd();
                    sr.Close();
                }
                dataStream.Close();
                response.Close();
            }
            catch (Exception e)
            {
                // Network and HTTP errors are caught here, so the method returns "" instead of
                // throwing. Callers must treat an empty string as a failed request.
                Console.Write(e.ToString());
            }

            return returnValue;
        }

        private static void parseHtmlResponse(string html)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            string varKey = "";
            string varValue = "";

            // The "//input" pattern matches input elements anywhere in the document. SelectNodes
            // returns null, not an empty collection, when nothing matches, which is why the null
            // check follows.
            HtmlAgilityPack.HtmlNodeCollection inputs = doc.DocumentNode.SelectNodes("//input");
            if (inputs == null)
            {
                return;
            }

            foreach (HtmlAgilityPack.HtmlNode item in inputs)
            {
                HtmlAgilityPack.HtmlAttribute name = item.Attributes["name"];
                HtmlAgilityPack.HtmlAttribute value = item.Attributes["value"];


                varKey = (name != null) ? name.Value.Trim() : "";
                varValue = (value != null) ? value.Value.Trim() : "";

                if (varKey != null && varKey.Length > 0)
                {
                    // Names are matched case-sensitively after trimming, so "sst" does not set
                    // paymentSST. When a name repeats, the last input wins, except SessionStored,
                    // which can only turn the flag on.
                    switch (varKey)
                    {
                        case "SessionStored":
                            // Any value other than "true", ignoring case, leaves the flag
                            // unchanged rather than setting it false.
                            if (varValue != null && varValue.ToLower() == "true")
                            {
                                paymentSessionStored = true;
                            }
                            break;
                        case "SessionStoredError":
                            paymentSessionStoredError = varValue;
                            break;
                        case "SST":
                            paymentSST = varValue;
                            break;
                        case "rid":
                            rid = varValue;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        public static string buildPostString(Dictionary<string, string> postFields)
        {
            //build POST string
            string postString = "";

            if (postFields.Count > 0)
            {
                foreach (var key in postFields.Keys)
                {
                    // Keys and values are URL-encoded separately, so "&" or "=" inside a value
                    // cannot split fields. For example, {a:"x y", b:"1&2"} gives "a=x+y&b=1%262".
                    // A null value encodes to null and concatenates as empty.
                    postString = postString + WebUtility.UrlEncode(key) + "=" + WebUtility.UrlEncode(postFields[key]) + "&";
                }
            }
            //trim the last "&" character from the string
            postString = postString.Remove(postString.Length - 1);
            return postString;
        }

        static bool ContainsHTMLElements(string text)
        {
            HtmlAgilityPack.HtmlDocument htmlDoc = new HtmlAgilityPack.HtmlDocument();

            htmlDoc.LoadHtml(text);

            return NodeContainsHTML(htmlDoc.DocumentNode);
        }

        static bool NodeContainsHTML(HtmlAgilityPack.HtmlNode node)
        {
            // This returns true as soon as any element or text node is found, so plain text with
            // no tags also counts. Only a document of comments alone, or an empty one, gives
            // false.
            return (node.NodeType == HtmlAgilityPack.HtmlNodeType.Element
                    || node.NodeType == HtmlAgilityPack.HtmlNodeType.Text)
                    ? true : node.ChildNodes.Any(n => NodeContainsHTML(n));
        }
    }


    /// <summary>
    /// This class posts credentials and fields to the gateway, then reads the session values from
    /// the hidden inputs of the HTML it returns. Its state is static and shared, as in PaymentTyro.
    /// </summary>
    internal static class PaymentBambora
    {
        public static string[] testCredentials = { "https://demo.bambora.co.nz/access/index.aspx", "<TEST_API_USERNAME>", "<TEST_API_PASSWORD>" };

        public static string[] liveCredentials = { "https://www.ippayments.com.au/access/index.aspx", "<LIVE_API_USERNAME>", "<LIVE_API_PASSWORD>" };

        public static bool paymentSessionStored = false;

        public static string paymentSessionStoredError = null;

        public static string paymentSST = null;

        private static string rid = null;

        public static bool emailupdatesuccess = false;

        public static void createWebRequest(Dictionary<string, string> postFields, string env)
        {
            string returnValue = "";
            Stream dataStream = null;

            // The session results are cleared first, so a failed or empty reply does not leave
            // values from an earlier session in place. rid is not cleared here and keeps its last
            // parsed value.
            paymentSessionStored = false;
            paymentSessionStoredError = null;
            paymentSST = null;

            // Credentials are appended to the caller's dictionary, so that dictionary is changed.
            // Passing the same dictionary twice makes Add throw on the duplicate "UserName" key.
            // Any env other than "live" selects the test credentials and URL.
            postFields.Add("UserName", (env == "live") ? liveCredentials[1] : testCredentials[1]);
            postFields.Add("Password", (env == "live") ? liveCredentials[2] : testCredentials[2]);

            string postString = buildPostString(postFields);
            byte[] post = Encoding.UTF8.GetBytes(postString);

            // Note. Secure TLS v1.1 or 1.2 Connection is used as per APCO standards for secure http requests. 
            // Transport Layer Security (TLS) encrypts data sent over the Internet to ensure that eavesdroppers and hackers are unable to see what is transmitted. 
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // Index 0 of each credentials array is the endpoint URL, index 1 the user name and
            // index 2 the password.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create((env == "live") ? liveCredentials[0] : testCredentials[0]);

            webRequest.Headers.Add("Cache-Control", "no-cache");
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Accept = "*/*";
            webRequest.Method = "POST";
            webRequest.ContentLength = post.Length;

            try
            {
                dataStream = webRequest.GetRequestStream();
                dataStream.Write(post, 0, post.Length);
                dataStream.Close();
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();

                dataStream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(dataStream))
                {
                    returnValue = sr.ReadToEnd();
                    sr.Close();
                }
                dataStream.Close();
                response.Close();
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
            }

            // The reply is parsed only when it is non-empty and holds at least one element or text
            // node. An empty reply, caused by a caught exception or an empty body, leaves the
            // cleared state.
            if (!String.IsNullOrEmpty(returnValue) && ContainsHTMLElements(returnValue))
            {
                parseHtmlResponse(returnValue);
            }
        }

        public static void logInitiatePayment(string sid)
        {
            Dictionary<string, string> postFields = new Dictionary<string, string>();

            string url = "https://payments-portal.example/online/callerid/log_initiate_checkout";

            postFields.Add("kiosk", ((LocationData)KioskInterface.LocationDataList[0]).kioskSrNo);
            postFields.Add("pname", KioskInterface.apptPatient);
            postFields.Add("pid", KioskInterface.apptPatientId.ToString());
            postFields.Add("lid", KioskInterface.apptLocationId.ToString());
            postFields.Add("did", KioskInterface.apptDocId.ToString());
            postFields.Add("aptypeid", KioskInterface.apptTypeId.ToString());
            postFields.Add("bid", KioskInterface.apptBookedId.ToString());
            // The ptype is "3" for telehealth appointments (isTelehealth == 1) and "2" for all
            // others.
            postFields.Add("ptype", (KioskInterface.isTelehealth == 1) ? "3" : "2");
            postFields.Add("sid", sid);
            // paymentSST holds the value from the most recent parse. It is null when no SST input
            // was seen since createWebRequest last cleared it.
            postFields.Add("sst", paymentSST);
            postFields.Add("mac", KioskInterface.sMAC);
            postFields.Add("room_name", KioskInterface.thRoomName);

            dormetorWebRequest(url, postFields);
        }

        public static void updatePatientEmailAdd(string html, string pemail)
        {
            Dictionary<string, string> postFields = new Dictionary<string, string>();
            string url = "https://payments-portal.example/online/callerid/update_patient_email";

            // The HTML must be parsed before the fields are built, because rid and paymentSST are
            // read from its hidden inputs. Fields missing from this HTML keep whatever value an
            // earlier parse left in these static fields.
            parseHtmlResponse(html);
            postFields.Add("kiosk", ((LocationData)KioskInterface.LocationDataList[0]).kioskSrNo);
            postFields.Add("pemail", pemail);
            postFields.Add("rid", rid);
            postFields.Add("sst", paymentSST);

            string result = dormetorWebRequest(url, postFields);

            // The reply body is read as a plain integer after trimming surrounding whitespace, and
            // only the value 1 sets the success flag. Any other number leaves the flag as it was.
            int returnValue = Int32.Parse(result.Trim());

            if (returnValue == 1)
            {
                emailupdatesuccess = true;
            }
        }

        private static string dormetorWebRequest(string url, Dictionary<string, string> postFields)
        {
            string returnValue = "";
            Stream dataStream = null;

            string postString = buildPostString(postFields);
            byte[] post = Encoding.UTF8.GetBytes(postString);

            // Note. Secure TLS v1.1 or 1.2 Connection is used as per APCO standards for secure http requests. 
            // Transport Layer Security (TLS) encrypts data sent over the Internet to ensure that eavesdroppers and hackers are unable to see what is transmitted. 
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Headers.Add("Cache-Control", "no-cache");
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Accept = "*/*";
            webRequest.Method = "POST";
            webRequest.ContentLength = post.Length;

            try
            {
                dataStream = webRequest.GetRequestStream();
                dataStream.Write(post, 0, post.Length);
                dataStream.Close();
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();

                dataStream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(dataStream))
                {
                    returnValue = sr.ReadToEnd();
                    sr.Close();
                }
                dataStream.Close();
                response.Close();
            }
            catch (Exception e)
            {
                // Network and HTTP errors are caught here, so the method returns "" instead of
                // throwing. Callers must treat an empty string as a failed request.
                Console.Write(e.ToString());
            }

            return returnValue;
        }

        private static void parseHtmlResponse(string html)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            string varKey = "";
            string varValue = "";

            // The "//input" pattern matches input elements anywhere in the document. SelectNodes
            // returns null, not an empty collection, when nothing matches, which is why the null
            // check follows.
            HtmlAgilityPack.HtmlNodeCollection inputs = doc.DocumentNode.SelectNodes("//input");
            if (inputs == null)
            {
                return;
            }

            foreach (HtmlAgilityPack.HtmlNode item in inputs)
            {
                HtmlAgilityPack.HtmlAttribute name = item.Attributes["name"];
                HtmlAgilityPack.HtmlAttribute value = item.Attributes["value"];

                varKey = (name != null) ? name.Value.Trim() : "";
                varValue = (value != null) ? value.Value.Trim() : "";

                if (varKey != null && varKey.Length > 0)
                {
                    // Names are matched case-sensitively after trimming, so "sst" does not set
                    // paymentSST. When a name repeats, the last input wins, except SessionStored,
                    // which can only turn the flag on.
                    switch (varKey)
                    {
                        case "SessionStored":
                            // Any value other than "true", ignoring case, leaves the flag
                            // unchanged rather than setting it false.
                            if (varValue != null && varValue.ToLower() == "true")
                            {
                                paymentSessionStored = true;
                            }
                            break;
                        case "SessionStoredError":
                            paymentSessionStoredError = varValue;
                            break;
                        case "SST":
                            paymentSST = varValue;
                            break;
                        case "rid":
                            rid = varValue;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        static string buildPostString(Dictionary<string, string> postFields)
        {
            //build POST string
            string postString = "";

            if (postFields.Count > 0)
            {
                foreach (var key in postFields.Keys)
                {
                    // Keys and values are URL-encoded separately, so "&" or "=" inside a value
                    // cannot split fields. For example, {a:"x y", b:"1&2"} gives "a=x+y&b=1%262".
                    postString = postString + WebUtility.UrlEncode(key) + "=" + WebUtility.UrlEncode(postFields[key]) + "&";
                }
            }
            //trim the last "&" character from the string
            postString = postString.Remove(postString.Length - 1);
            return postString;
        }

        static bool ContainsHTMLElements(string text)
        {
            HtmlAgilityPack.HtmlDocument htmlDoc = new HtmlAgilityPack.HtmlDocument();

            htmlDoc.LoadHtml(text);

            return NodeContainsHTML(htmlDoc.DocumentNode);
        }

        static bool NodeContainsHTML(HtmlAgilityPack.HtmlNode node)
        {
            // This returns true as soon as any element or text node is found, so plain text with
            // no tags also counts. Only a document of comments alone, or an empty one, gives
            // false.
            return (node.NodeType == HtmlAgilityPack.HtmlNodeType.Element
                    || node.NodeType == HtmlAgilityPack.HtmlNodeType.Text)
                    ? true : node.ChildNodes.Any(n => NodeContainsHTML(n));
        }
    }
}
