/*
 * Drives a package's signing workflow on a remote REST API, using the shared Url, access_token,
 * package_id and documentIDs and writing results back to shared fields. Each method builds its own
 * HttpClient with a bearer header, sends one request under the v3 packages path, and parses the
 * reply as dynamic JSON. Failures are never thrown: a non-empty Message in the reply, an
 * unparsable body or an exception becomes an entry in errorList, which callers must inspect
 * afterwards. The package and its documents must already exist so that the path segments are
 * filled. GetWorkflowDetails and GetWorkflowHistory both write the same actions field.
 */
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Linq;
using System.Text;
using System.Net;

namespace Cello.DigitalSignature
{
	public partial class TwoSign : Base
	{
        /// <summary>
        /// Applies templateName to the first document only. A reply carrying a non-empty Message is
        /// treated as a failed apply and the whole package is torn down. For example, documentIDs
        /// [a, b] leads to DELETE .../documents/a/, then .../documents/b/, then .../packages/{id}/,
        /// after which the message is recorded. The replies to those deletes are not checked.
        /// </summary>
        public async Task ApplyWorkflow(string templateName)
        {
            // This sets the protocol for every connection in the process, not just this client,
            // and each method here repeats it before its request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            try
            {
                using (var Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);
                    var json = new JavaScriptSerializer().Serialize(new
                    {
                        template_name = templateName,
                        is_final_document = "true"
                    });
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_token);
                    // If documentIDs is empty, FirstOrDefault yields null and string.Format writes
                    // it as an empty segment, giving ".../documents//template".
                    var url = string.Format("/v3/packages/{0}/documents/{1}/template", package_id, documentIDs.FirstOrDefault());
                    HttpResponseMessage response = await Client.PostAsync(url, content);
                    string resultContent = await response.Content.ReadAsStringAsync();
                    try
                    {
                        // An empty or non-JSON body makes this or the Message read below throw
                        // into the inner catch, which records the raw body.
                        dynamic resp = JsonConvert.DeserializeObject(resultContent);
                        string message = resp.Message;
                        if(!string.IsNullOrEmpty(message))
                        {
                            foreach(var documentID in documentIDs)
                            {
                                await Client.DeleteAsync(string.Format("/v3/packages/{0}/documents/{1}/", package_id, documentID));
                            }
                            await Client.DeleteAsync(string.Format("/v3/packages/{0}/", package_id));
                            // Only this exact wording gets a pointer to the template settings page
                            // appended; any other message is recorded unchanged.
                            if(message == "Template cannot be applied - document does not contain required number of pages")
                            {
                                errorList.Add(message + " - please visit https://portal.2sign.im/Web#/Settings/Templates to update the template.");
                            }
                            else
                            {
                                errorList.Add(message);
                            }
                        }
                    }
                    catch
                    {
                        // The raw body is recorded whatever the status code, unlike ShareDocument,
                        // which skips unparsable bodies on success.
                        errorList.Add(resultContent);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from a malformed Url, the network or the request are recorded rather than
                // rethrown, so the awaiting caller always completes normally.
                errorList.Add(ex.Message);
            }
        }
        /// <summary>
        /// Starts the package's workflow by posting to its workflow path; on success nothing is
        /// stored, and only failures reach errorList.
        /// </summary>
        public async Task ShareDocument()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            try
            {
                using (var Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);
                    var json = new JavaScriptSerializer().Serialize("{}");
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_token);
                    var url = string.Format("/v3/packages/{0}/workflow", package_id);
                    HttpResponseMessage response = await Client.PostAsync(url, content);
                    string resultContent = await response.Content.ReadAsStringAsync();
                    try
                    {
                        // A reply that cannot be parsed is recorded only when the status code
                        // shows failure, so a successful share with an empty body still passes.
                        dynamic resp = JsonConvert.DeserializeObject(resultContent);
                        string message = resp.Message;
                        if (!string.IsNullOrEmpty(message))
                        {
                            errorList.Add(message);
                        }
                    }
                    catch
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            errorList.Add(resultContent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorList.Add(ex.Message);
            }
        }
        /// <summary>
        /// Reads the package's workflow and keeps its users list in actions for the caller.
        /// </summary>
        public async Task GetWorkflowDetails()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            try
            {
                using (var Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);
                    var json = new JavaScriptSerializer().Serialize("{}");
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_token);
                    var url = string.Format("/v3/packages/{0}/workflow", package_id);
                    HttpResponseMessage response = await Client.GetAsync(url);
                    string resultContent = await response.Content.ReadAsStringAsync();
                    try
                    {
                        dynamic resp = JsonConvert.DeserializeObject(resultContent);
                        string message = resp.Message;
                        // This assignment runs before Message is checked, so actions is replaced
                        // even by an error reply; a reply without users sets it to null.
                        this.actions = resp.users;
                        if (!string.IsNullOrEmpty(message))
                        {
                            errorList.Add(message);
                        }
                    }
                    catch
                    {
                        errorList.Add(resultContent);
                    }
                }
            }
            catch (Exception ex)
            {
                errorList.Add(ex.Message);
            }
        }
        /// <summary>
        /// Reads the package's log and stores its actions list in the same field GetWorkflowDetails
        /// uses, so whichever of the two ran last decides what actions holds.
        /// </summary>
        public async Task GetWorkflowHistory()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            try
            {
                using (var Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);
                    var json = new JavaScriptSerializer().Serialize("{}");
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_token);
                    var url = string.Format("/v3/packages/{0}/log", package_id);
                    HttpResponseMessage response = await Client.GetAsync(url);
                    string resultContent = await response.Content.ReadAsStringAsync();
                    try
                    {
                        dynamic resp = JsonConvert.DeserializeObject(resultContent);
                        string message = resp.Message;
                        // As with the users list, this overwrites actions before any error is
                        // looked at.
                        this.actions = resp.actions;
                        if (!string.IsNullOrEmpty(message))
                        {
                            errorList.Add(message);
                        }
                    }
                    catch
                    {
                        errorList.Add(resultContent);
                    }
                }
            }
            catch (Exception ex)
            {
                errorList.Add(ex.Message);
            }

        }
        /// <summary>
        /// Finds the signing order of the first workflow user that has a placeholder and stores it
        /// in placeholderOrder. For example, users [{placeholder:"", order:1},
        /// {placeholder:"Signer", order:2}] give placeholderOrder 2. If no user matches,
        /// placeholderOrder keeps whatever value it had before.
        /// </summary>
        public async Task CheckForPlaceholders()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            try
            {
                using (var Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);
                    Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_token);
                    var url = string.Format("/v3/packages/{0}/workflow/users", package_id);
                    HttpResponseMessage response = await Client.GetAsync(url);
                    string resultContent = await response.Content.ReadAsStringAsync();
                    try
                    {
                        dynamic resp = JsonConvert.DeserializeObject(resultContent);
                        string message = "";
                        if(string.IsNullOrEmpty(message))
                        { 
                            // The reply is indexed as a list of users; an empty body parses to
                            // null, so reading Count throws and the catch records the body.
                            for(int i = 0; i < resp.Count; i++)
                            {
                                // A user with no placeholder member reads as null, which also
                                // differs from "", so that user is picked too.
                                if(resp[i].placeholder != "")
                                {
                                    // The break keeps the first match in list order, so later
                                    // users with placeholders are ignored.
                                    this.placeholderOrder = resp[i].order;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            errorList.Add(message);
                        }
                    }
                    catch
                    {
                        errorList.Add(resultContent);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other methods, exceptions are turned into errorList entries, and
                // placeholderOrder stays unchanged.
                errorList.Add(ex.Message);
            }
        }
	}
}
