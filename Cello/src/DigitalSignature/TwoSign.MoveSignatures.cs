/*
 * Moves every signature field of the first document in the package onto that document's last page
 * through the package REST API, collecting failures in errorList instead of throwing. A details
 * request gives the page count and a fields request gives the three field groups. Each field is
 * then written back with a PUT that keeps its name and dimensions but sets document_page to the
 * page count, in the order digital, electronic, in-person. The method relies on Url, access_token,
 * package_id and documentIDs being set on the instance before it is called.
 */
namespace Cello.DigitalSignature
{
    #region Namespaces

    using System.Web.Script.Serialization;
    using System.Net.Http;
    using System.Linq;
    using System;
    using Newtonsoft.Json;
    using System.Net;
    using System.Text;
    using System.Threading.Tasks;

    #endregion

    public partial class TwoSign : Base
    {
        /// <summary>
        ///     moves the signature fields of the document to its last page.
        ///     Errors are added to errorList.
        /// </summary>
        public async Task MoveSignatures()
        {
            // The static ServicePointManager setting applies to the whole process, so forcing TLS
            // 1.2 here also affects every other HTTP call made after this one.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // The placeholders are strings so that the dynamic JSON values assigned to them in the
            // loops are converted to strings and sent back in string form.
            var x_pos = "0";
            var y_pos = "0";
            var width = "0";
            var height = "0";
            var enabled = true;
            var smsOtp = false;
            var mobileNumber = "0";
            string dsField = "";
            try
            {

                using (var Client = new HttpClient { BaseAddress = new Uri(Url) })
                {
                    Client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", access_token);
                    // Only the first entry of documentIDs is used in all of the calls; if the list
                    // is empty, FirstOrDefault yields null and the path gets an empty document
                    // segment.
                    var response = await Client.GetAsync($"/v3/packages/{package_id}/documents/{documentIDs.FirstOrDefault()}/details");
                    var content = await response.Content.ReadAsStringAsync();
                    dynamic doc = JsonConvert.DeserializeObject(content);
                    // The page count doubles as the last page number, so a 5-page document sends
                    // document_page = 5 for every field. If the value does not parse as an
                    // integer, the outer catch records the exception message and no field is
                    // moved.
                    string pageCount = doc.document_pages;
                    int lastPage = int.Parse(pageCount);
                    response = await Client.GetAsync($"/v3/packages/{package_id}/documents/{documentIDs.FirstOrDefault()}/fields");
                    content = await response.Content.ReadAsStringAsync();
                    doc = JsonConvert.DeserializeObject(content);
                    // A missing group comes back as null, and reading Count on it throws inside
                    // the outer catch. That ends the method before any later group is processed.
                    dynamic digitalSignatures = doc.digital_signature;
                    dynamic inPersonSignatures = doc.in_person_signature;
                    dynamic electronicSignatures = doc.electronic_signature;

                    #region DigitalSignature

                    // Digital signature fields carry only a name and dimensions, so this payload
                    // has no authentication block.
                    for (int i = 0; i < digitalSignatures.Count; i++)
                    {
                        dsField = digitalSignatures[i].field_name;
                        // The x, y, width and height values are taken from dimensions.field and
                        // re-sent unchanged, so only the page changes.
                        x_pos = digitalSignatures[i].dimensions.field.x;
                        y_pos = digitalSignatures[i].dimensions.field.y;
                        width = digitalSignatures[i].dimensions.field.width;
                        height = digitalSignatures[i].dimensions.field.height;
                        var objPostExtendPackage = new
                        {
                            field_name = dsField,
                            document_page = lastPage,
                            dimensions = new
                            {
                                x = x_pos,
                                y = y_pos,
                                width = width,
                                height = height
                            }
                        };
                        JavaScriptSerializer lsSerializer = new JavaScriptSerializer();
                        var serializedResult = lsSerializer.Serialize(objPostExtendPackage);
                        var httpContent = new StringContent(serializedResult, System.Text.Encoding.UTF8, "application/json");
                        // Each PUT overwrites response, content and doc, so only the last field's
                        // reply stays available for the check after the loops.
                        response = await Client.PutAsync($"/v3/packages/{package_id}/documents/{documentIDs.FirstOrDefault()}/fields/digital_signature", httpContent);
                        content = await response.Content.ReadAsStringAsync();
                        doc = JsonConvert.DeserializeObject(content);
                    }

                    #endregion


                    #region ElectronicSignature

                    for (int i = 0; i < electronicSignatures.Count; i++)
                    {
                        dsField = electronicSignatures[i].field_name;
                        x_pos = electronicSignatures[i].dimensions.field.x;
                        y_pos = electronicSignatures[i].dimensions.field.y;
                        width = electronicSignatures[i].dimensions.field.width;
                        height = electronicSignatures[i].dimensions.field.height;
                        // The authentication flags and mobile number are copied from the current
                        // field so that the PUT does not reset its OTP settings. They are
                        // reassigned on every pass, so no value leaks from the previous field.
                        enabled = electronicSignatures[i].authentication.enabled;
                        smsOtp = electronicSignatures[i].authentication.sms_otp.enabled;
                        mobileNumber = electronicSignatures[i].authentication.sms_otp.mobile_number;
                        var objPostExtendPackage = new
                        {
                            field_name = dsField,
                            document_page = lastPage,
                            dimensions = new
                            {
                                x = x_pos,
                                y = y_pos,
                                width = width,
                                height = height
                            },
                            authentication = new
                            {
                                enabled = enabled,
                                sms_otp = new
                                {
                                    enabled = smsOtp,
                                    mobile_number = mobileNumber
                                }
                            }
                        };
                        JavaScriptSerializer lsSerializer = new JavaScriptSerializer();
                        var serializedResult = lsSerializer.Serialize(objPostExtendPackage);
                        var httpContent = new StringContent(serializedResult, System.Text.Encoding.UTF8, "application/json");
                        response = await Client.PutAsync($"/v3/packages/{package_id}/documents/{documentIDs.FirstOrDefault()}/fields/electronic_signature", httpContent);
                        content = await response.Content.ReadAsStringAsync();
                        doc = JsonConvert.DeserializeObject(content);
                    }
                    #endregion

                    #region InPersonSignature

                    // In-person fields are sent in the same shape as electronic ones, including
                    // the authentication block, but go to their own endpoint.
                    for (int i = 0; i < inPersonSignatures.Count; i++)
                    {
                        dsField = inPersonSignatures[i].field_name;
                        x_pos = inPersonSignatures[i].dimensions.field.x;
                        y_pos = inPersonSignatures[i].dimensions.field.y;
                        width = inPersonSignatures[i].dimensions.field.width;
                        height = inPersonSignatures[i].dimensions.field.height;
                        enabled = inPersonSignatures[i].authentication.enabled;
                        smsOtp = inPersonSignatures[i].authentication.sms_otp.enabled;
                        mobileNumber = inPersonSignatures[i].authentication.sms_otp.mobile_number;
                        var objPostExtendPackage = new
                        {
                            field_name = dsField,
                            document_page = lastPage,
                            dimensions = new
                            {
                                x = x_pos,
                                y = y_pos,
                                width = width,
                                height = height
                            },
                            authentication = new
                            {
                                enabled = enabled,
                                sms_otp = new
                                {
                                    enabled = smsOtp,
                                    mobile_number = mobileNumber
                                }
                            }
                        };
                        JavaScriptSerializer lsSerializer = new JavaScriptSerializer();
                        var serializedResult = lsSerializer.Serialize(objPostExtendPackage);
                        var httpContent = new StringContent(serializedResult, System.Text.Encoding.UTF8, "application/json");
                        response = await Client.PutAsync($"/v3/packages/{package_id}/documents/{documentIDs.FirstOrDefault()}/fields/in_person_signature", httpContent);
                        content = await response.Content.ReadAsStringAsync();
                        doc = JsonConvert.DeserializeObject(content);
                    }

                    #endregion

                    // The reply checked here comes from the last PUT that ran. If no group had any
                    // fields, doc is still the fields listing.
                    try
                    {
                        // On a parsed JSON object, a missing Message property reads as null, which
                        // counts as success. A non-empty Message is reported as the error.
                        string message = doc.Message;
                        if (string.IsNullOrEmpty(message))
                        {
                            string fieldName = doc.field_name;
                        }
                        else
                        {
                            errorList.Add(message);
                        }
                    }
                    catch
                    {
                        // If doc cannot be probed for Message, for example because the reply is a
                        // JSON array, the raw response body is stored as the error instead.
                        errorList.Add(content);
                    }
                }
            }
            catch (Exception ee)
            {
                // Any failure in the requests, the parsing or the dynamic member access ends the
                // whole move at that point. Fields already updated stay moved, and only the
                // exception message is recorded.
                errorList.Add(ee.Message);
            }
        }


    }
}
