/*
 * Wraps a remote document-signing HTTP API: it gets a bearer token with a password grant, creates
 * a package, uploads documents into it, downloads them back and fetches templates. The calls share
 * state on the instance. Auth fills access_token, AddPackage fills package_id, and the upload and
 * download paths are built from package_id, so Auth, then AddPackage, then uploads is the working
 * order. Each method opens its own HttpClient and records failures in errorList instead of
 * throwing. Results come back through public fields or return values, where null means an error
 * was recorded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web.ModelBinding;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace Cello.DigitalSignature
{
    public partial class TwoSign : Base
    {
        #region attribute
        /// <summary>
        /// The constructor replaces this initializer with the global DigitalSignatureCode setting,
        /// which a readonly field allows only inside a constructor.
        /// </summary>
        private readonly string client_secret = "YOUR_CLIENT_SECRET";
        private readonly string client_id = "";
        private readonly string Username = "";
        private readonly string Password = "";

        /// <summary>
        /// Set by AddPackage and zero until then. UploadDocument and DownloadDocument put it into
        /// their request paths.
        /// </summary>
        public int package_id;
        /// <summary>
        /// UploadDocument appends the id of each successful upload, so the order matches upload
        /// order. Nothing here clears the list.
        /// </summary>
        public List<int> documentIDs = new List<int>();
        public int placeholderOrder;
        private object actions;

        /// <summary>
        /// Collects failures from all methods and grows across calls. Callers must check it,
        /// because the methods return normally or return null instead of throwing.
        /// </summary>
        public List<string> errorList = new List<string>();
        #endregion

        #region property
        /// <summary>
        /// Empty until Auth succeeds. Every later call sends it as the bearer token.
        /// </summary>
        public string access_token = "";
        /// <summary>
        /// Auth sets this to the moment the token expires. For example, expires_in "3600" puts it
        /// one hour after the response.
        /// </summary>
        private DateTime expiryDate = DateTime.Now;
        #endregion

        /// <summary>
        /// The service account comes from a global setting and the username and password from the
        /// current user's fields. Url and the credentials are set before Initialize runs.
        /// </summary>
        public TwoSign()
        {
            Url = "https://api.2sign.im";
            client_secret = Setting.Global.GetFieldAsString("DigitalSignatureCode");
            client_id = "YOUR_CLIENT_ID";
            Username = Security.User.GetFieldAsString("DigitalSignatureUsername");
            Password = Security.User.GetFieldAsString("DigitalSignaturePassword");
            Initialize();
        }

        public async Task Auth()
        {
            // Setting ServicePointManager.SecurityProtocol changes the protocol for every
            // connection in the process, not just this client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            string result = "";
            try
            {
                using (HttpClient Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);

                    // The same user value is sent as both username and email.
                    var values = new[]
                        {
                            new KeyValuePair<string, string>("grant_type", "password"),
                            new KeyValuePair<string, string>("client_id", this.client_id),
                            new KeyValuePair<string, string>("client_secret", this.client_secret),
                            new KeyValuePair<string, string>("username", this.Username),
                            new KeyValuePair<string, string>("email", this.Username),
                            new KeyValuePair<string, string>("password", this.Password)
                        };
                    var content = new FormUrlEncodedContent(values);

                    String message = $"{Url}";
                    // The status code is not checked. An error body is told apart below by its
                    // JSON content.
                    result = await (await Client.PostAsync("/authenticate", content)).Content.ReadAsStringAsync();

                    try
                    {
                        dynamic resultObject = JsonConvert.DeserializeObject(result);
                        string resultMessage = resultObject.Message;
                        // A non-empty error field records Message, which can be null, and leaves
                        // the token empty. Otherwise the token and expiry are stored.
                        if (!String.IsNullOrEmpty(resultObject.error))
                        {
                            errorList.Add(resultMessage);
                            return;
                        }
                        else
                        {
                            access_token = resultObject.access_token;
                            string expires_in = resultObject.expires_in;
                            expiryDate = DateTime.Now.AddSeconds(Int32.Parse(expires_in));
                            return;
                        }
                    }
                    catch
                    {
                        // Catches bodies that are not JSON and an expires_in that Int32.Parse
                        // rejects, and records the raw body.
                        errorList.Add(result);
                        return;
                    }

                }
            }
            catch (Exception e)
            {
                // Catches transport failures such as an unreachable host or a bad Url.
                errorList.Add( e.Message);
            }
        }

        public async Task AddPackage()
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            try
            {
                using (HttpClient Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);

                    // Every package is created with this same fixed description.
                    dynamic packageInfo = new
                    {
                        description = "new package"
                    };
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    var packageInfoJson = js.Serialize(packageInfo);

                    StringContent content = new StringContent(packageInfoJson, Encoding.UTF8, "application/json");
                    // Uses whatever token Auth stored. If Auth was not called, an empty bearer
                    // value is sent.
                    Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", this.access_token);

                    String message = $"{Url}";
                    var jsonString = await (await Client.PostAsync("/v3/packages", content)).Content.ReadAsStringAsync();

                    try
                    {
                        dynamic jsonObject = JsonConvert.DeserializeObject(jsonString);
                        string jsonMsg = jsonObject.Message;
                        // Success is judged by the missing Message, not by the status code. The
                        // new package_id is then read from the response.
                        if (String.IsNullOrEmpty(jsonMsg))
                        {
                            this.package_id = jsonObject.package_id;
                            return;
                        }
                        else
                        {
                            errorList.Add(jsonMsg);
                            return;
                        }
                    }
                    catch
                    {
                        errorList.Add(jsonString);
                        return;
                    }
                }
            }
            catch(Exception e)
            {
                errorList.Add( e.Message);
            }
        }

        public async Task UploadDocument(MemoryStream documentStream, string fileName)
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            try
            {
                using (HttpClient Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);

                    Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", this.access_token);
                    // The header gets ".pdf" appended to fileName, while the multipart part below
                    // uses fileName unchanged.
                    Client.DefaultRequestHeaders.Add("x-file-name", fileName + ".pdf");
                    Client.DefaultRequestHeaders.Add("x-convert-document", "true");
                    Client.DefaultRequestHeaders.Add("x-source", "Cello");
                    // StreamContent reads from the stream's current position, so the caller must
                    // rewind documentStream first or the upload may be empty.
                    HttpContent content = new StreamContent(documentStream);

                    using (var formData = new MultipartFormDataContent())
                    {
                        formData.Add(content, "Document", fileName);

                        // If AddPackage failed or was never called, package_id is zero and this
                        // path points at package 0.
                        String message = $"/v3/packages/{package_id}/documents";
                        String jsonString = await (await Client.PostAsync(message, formData)).Content.ReadAsStringAsync();
                        try
                        {
                            dynamic jsonObject = JsonConvert.DeserializeObject(jsonString);
                            string jsonMsg = jsonObject.Message;
                            if (String.IsNullOrEmpty(jsonMsg))
                            {
                                // The id is read from the lowercase documentid field. A missing or
                                // non-numeric value throws, and the catch records the raw body.
                                Int32 documentID = jsonObject.documentid;
                                this.documentIDs.Add(documentID);
                                return;
                            }
                            else
                            {
                                errorList.Add(jsonMsg);
                                return;
                            }
                        }
                        catch
                        {
                            errorList.Add(jsonString);
                            return;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                errorList.Add( e.Message);
            }
        }

        /// <summary>
        /// Returns the document bytes, or null after recording the response body or the exception
        /// message.
        /// </summary>
        public async Task<MemoryStream> DownloadDocument(int documentID)
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            try
            {
                using (HttpClient Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);

                    Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", this.access_token);

                    // The document must belong to the current package_id, so a different package's
                    // document needs package_id changed first.
                    String message = $"/v3/packages/{package_id}/documents/{documentID}";

                    HttpResponseMessage response = await Client.GetAsync(message);
                    if (!response.IsSuccessStatusCode)
                    {
                        errorList.Add(await response.Content.ReadAsStringAsync());
                        return null;
                    }

                    // The body is copied only on a success status, and the returned stream is
                    // left positioned at its end, so the caller must rewind it before reading.
                    MemoryStream documentStream = new MemoryStream();
                    (await response.Content.ReadAsStreamAsync()).CopyTo(documentStream);
                    return documentStream;
                }
            }
            catch (Exception e)
            {
                errorList.Add( e.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the parsed JSON of one template listing as a dynamic object, or null after
        /// recording an error.
        /// </summary>
        public async Task<dynamic> GetTemplates()
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            try
            {
                using (HttpClient Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);

                    Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", this.access_token);
                    // An empty search text is sent as a header. The fixed path segments below set
                    // which listing is requested.
                    Client.DefaultRequestHeaders.Add("x-search-text", "");
                    Client.DefaultRequestHeaders.Add("x-enterprise", "true");

                    String message = $"/v3/settings/templates/100/1";
                    // The status code is not checked. Only the body content decides between
                    // success and error.
                    String result = await (await Client.GetAsync(message)).Content.ReadAsStringAsync();
                    try
                    {
                        dynamic resultObject = JsonConvert.DeserializeObject(result);
                        // Reading Message on a JSON object does not throw; an object body is
                        // recorded as an error only when it carries a Message. A body where the
                        // lookup throws, such as a top-level array, is also returned.
                        try
                        {
                            string resultMsg = resultObject.Message;
                            if (String.IsNullOrEmpty(resultMsg))
                            {
                                return resultObject;
                            }
                            errorList.Add(resultMsg);
                            return null;

                        }
                        catch
                        {
                            return resultObject;
                        }
                    }
                    catch
                    {
                        // Reached when the body is not valid JSON. The raw text is recorded so the
                        // caller can see what came back.
                        errorList.Add(result);
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                errorList.Add(e.Message);
                return null;
            }
        }

    }
}
