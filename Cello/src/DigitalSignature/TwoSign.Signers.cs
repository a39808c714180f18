/*
 * Three async methods each send one JSON request to a REST API at Url, authorised with the bearer
 * token in access_token and scoped to package_id. UpdateUser PUTs a signer's name and email into
 * the workflow slot placeholderOrder and keeps the reply's users in actions. The other two POST a
 * fixed-size signature field onto the first entry of documentIDs. None of them throws. Exceptions,
 * non-JSON replies and any Message in a reply are appended to errorList as text, so callers should
 * check errorList after awaiting.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Web.Script.Serialization;

namespace Cello.DigitalSignature
{
    public partial class TwoSign : Base
    {
        public async Task UpdateUser(string username, string email)
        {
            // SecurityProtocol is process-wide. Assigning Tls12 replaces every enabled protocol
            // for all later connections in the process, not just this client's.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            try
            {
                // A new client is created and disposed on every call, so the headers set below
                // never carry over between calls.
                using (HttpClient Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);
                    // JavaScriptSerializer keeps the anonymous property names as they are, so
                    // these become the JSON keys; role_name is always "signer".
                    var obj = new { email = email,name = username,role_name = "signer",delay_delivery = true};
                    var json = new JavaScriptSerializer().Serialize(obj);
                    var httpContent = new StringContent(json, Encoding.UTF8, "application/json");

                    Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_token);
                    string requestUri = string.Format("/v3/packages/{0}/workflow/{1}/user", package_id, placeholderOrder);
                    // The HTTP status code is never checked; failure is detected only from the
                    // body's content.
                    var response = await Client.PutAsync(requestUri, httpContent);
                    string responseAsString = await response.Content.ReadAsStringAsync();
                    // If the body is not JSON, or not an object that allows member access, the
                    // raw body is added to errorList and actions is left
                    // unchanged.
                    try
                    {
                        dynamic responseObject = JsonConvert.DeserializeObject(responseAsString);
                        // On a JSON object without a Message member, the dynamic lookup yields
                        // null, so no error is recorded.
                        string message = responseObject.Message;
                        // actions is overwritten before the message check, so an error reply still
                        // replaces it, with null if the reply has no users member.
                        actions = responseObject.users;
                        if (!string.IsNullOrEmpty(message))
                        {
                            errorList.Add(message);
                        }
                    }
                    catch {
                        errorList.Add(responseAsString);
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                // Catches request failures and bad input before the response, such as a malformed
                // or null Url.
                errorList.Add(ex.Message);
            }
        }

        public async Task AddDigitalSignature()
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            try
            {
                using (HttpClient Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);
                    // Role 1, sequence 1, and a 200 by 200 box at (100, 100) are fixed; no
                    // parameters change them.
                    var obj = new { role_id = 1, sequence = 1, properties = new { height = 200, width = 200, x_position = 100, y_position = 100}};
                    var json = new JavaScriptSerializer().Serialize(obj);
                    var httpContent = new StringContent(json, Encoding.UTF8, "application/json");

                    Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_token);
                    // Only the first document is targeted. If documentIDs is empty, the id formats
                    // as an empty string, giving "documents//fields", while a null list throws and
                    // is caught below.
                    string requestUri = string.Format("/v3/packages/{0}/documents/{1}/fields/digital_signature", package_id, documentIDs.FirstOrDefault());
                    var response = await Client.PostAsync(requestUri, httpContent);
                    string responseAsString = await response.Content.ReadAsStringAsync();
                    try
                    {
                        dynamic responseObject = JsonConvert.DeserializeObject(responseAsString);
                        string message = responseObject.Message;
                        if (string.IsNullOrEmpty(message))
                        {
                            string id = responseObject.field_name;
                        }
                        else {
                            // A reply that carries Message is treated as an error whatever its
                            // status code.
                            errorList.Add(message);
                        }
                        

                    }
                    catch
                    {
                        errorList.Add(responseAsString);
                    }

                }
            }
            catch (Exception ex)
            {
                errorList.Add(ex.Message);
            }
        }

        public async Task AddInPersonSignature()
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            try
            {
                using (HttpClient Client = new HttpClient())
                {
                    Client.BaseAddress = new Uri(Url);
                    // Same role and sequence as the digital field, but with a larger 400 by 400
                    // box at (200, 600), a visible label, and an SMS notification block nested in
                    // the body.
                    var obj = new
                    {
                        role_id = 1,
                        sequence = 1,
                        name = "Sign here",
                        properties = new { height = 400, width = 400, x_position = 200, y_position = 600 },
                        send_sms = new
                        {
                            enabled = true,
                            fields = new { name = false, fax_number = "07700900123" }
                        }
                    };
                    var json = new JavaScriptSerializer().Serialize(obj);
                    var httpContent = new StringContent(json, Encoding.UTF8, "application/json");

                    Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", access_token);
                    // Uses the same first-document choice and the same empty-list edge case as
                    // AddDigitalSignature.
                    string requestUri = string.Format("/v3/packages/{0}/documents/{1}/fields/in_person_signature", package_id, documentIDs.FirstOrDefault());
                    var response = await Client.PostAsync(requestUri, httpContent);
                    string responseAsString = await response.Content.ReadAsStringAsync();
                    try
                    {
                        dynamic responseObject = JsonConvert.DeserializeObject(responseAsString);
                        string message = responseObject.Message;
                        if (string.IsNullOrEmpty(message))
                        {
                            string id = responseObject.field_name;
                        }
                        else
                        {
                            errorList.Add(message);
                        }


                    }
                    catch
                    {
                        // The raw body is kept as the error text, since it could not be read as a
                        // JSON object.
                        errorList.Add(responseAsString);
                    }

                }
            }
            catch (Exception ex)
            {
                errorList.Add(ex.Message);
            }
        }
    }
}
