/*
 * Wraps the DocuSign eSignature SDK for the application: it picks an API host, logs in with the
 * current user's stored or prompted credentials, caches the account's templates with their
 * recipient roles, and builds envelopes from files on disk. Login points the process-wide
 * Configuration.Default at a host and fills the static accountId, and every API method here relies
 * on both, so each public operation calls Login first. GetTemplatesList must run before
 * requestSignatureOnDocument or GetTemplatePageCount, because they read its dictionaries.
 * GetRolesList fills DocumentRecipientsList, which requestSignatureOnDocument matches against each
 * template's roles by role name. The remaining methods create, list, download or open views of
 * envelopes and echo results to the console.
 */
using DocuSign.eSign.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DocuSign.eSign.Client;
using DocuSign.eSign.Api;

namespace Cello
{
    /// <summary>
    /// Template caches and the recipient list belong to each instance, but accountId is static, so
    /// a login made through one instance is reused by every other instance in the process.
    /// </summary>
    class Docusign
    {
        /// <summary>
        /// Overwritten from the global DigitalSignatureIntegratorKey setting on every loginApi
        /// call, so it only ever holds the value last read.
        /// </summary>
        private string INTEGRATOR_KEY = "";
        /// <summary>
        /// Shared by all instances: Login treats any non-blank value as an existing session and
        /// skips credentials, and a failed loginApi stores null here so the next Login tries again.
        /// </summary>
        public static string accountId = String.Empty;

        /// <summary>
        /// Template id to template name, rebuilt on each GetTemplatesList call with a "-1" entry
        /// named "None" for files sent without a server template.
        /// </summary>
        public Dictionary<string, string> templateNames;
        /// <summary>
        /// For each template id, the roles declared on the server template with their recipient
        /// kind; requestSignatureOnDocument indexes this with each upload row's TemplateID.
        /// </summary>
        public Dictionary<string, List<RecipientContainer>> templateRecipients;
        /// <summary>
        /// Page count per template id, 0 when the server's value does not parse as an integer;
        /// filled only by GetTemplatesList.
        /// </summary>
        Dictionary<string, int> templatePageCount;
        /// <summary>
        /// Number of documents each server template holds, from one ListDocuments call per
        /// template, with 0 for the "-1" entry.
        /// </summary>
        Dictionary<string, int> templateDocumentCount;

        /// <summary>
        /// One recipient slot: either a role read from a server template, with type set from the
        /// list it came from, or an available person with role, email and name taken from agency
        /// data or the contractor record.
        /// </summary>
        public class RecipientContainer
        {
            public string role;
            public string email;
            public string name;
            public RecipientTypes type;
            public bool matched;
        }

        /// <summary>
        /// People available to fill template roles; GetRolesList appends without clearing, so
        /// calling it twice adds each person twice and each copy becomes its own recipient when
        /// roles match.
        /// </summary>
        public List<RecipientContainer> DocumentRecipientsList = new List<RecipientContainer>();

        /// <summary>
        /// One value per recipient list on the SDK Recipients model; GetTemplatesList tags each
        /// template role with it and requestSignatureOnDocument uses it to choose which list gets
        /// the matched person.
        /// </summary>
        public enum RecipientTypes
        {
            Agents,
            CarbonCopies,
            CertifiedDeliveries,
            Editors,
            InPersonSigners,
            Intermediaries,
            Seals,
            Signers
        }

        /// <summary>
        /// Blocks until one character is read from console input, then returns.
        /// </summary>
        public void Main(string[] args)
        {
            Console.Read();
        }

        /// <summary>
        /// Chooses the host in priority order (DocuSignURL app setting, then the live EU host when
        /// DigitalSignatureLive is set, else the demo host) and configures it on every call, even
        /// when already logged in. Returns false when the user has no username, cancels the
        /// password prompt, has no usable stored password, or when loginApi returns null.
        /// </summary>
        public bool Login()
        {
            // DocuSignURL in AppConfig.xml, when set, replaces both hosts (e.g. a stand-in on this machine).
            if (!string.IsNullOrWhiteSpace(Setting.Application.GetFieldAsString("DocuSignURL")))
            {
                configureApiClient(Setting.Application.GetFieldAsString("DocuSignURL"));
            }
            else if (Setting.Global.GetFieldAsBool("DigitalSignatureLive"))
            {
                // The live setting selects the EU production host; any other value falls through
                // to the demo host below.
                configureApiClient("https://eu.docusign.net/restapi");
            }
            else
            {
                configureApiClient("https://demo.docusign.net/restapi");
            }

            // Reuses an earlier login: the host has just been configured again, and the
            // authentication header added by loginApi is still on Configuration.Default.
            if (!string.IsNullOrWhiteSpace(accountId))
            {
                return true;
            }


            var username = Security.User.GetFieldAsString("DigitalSignatureUsername");
            if (!string.IsNullOrWhiteSpace(username))
            {
                // Prompts when the user asks to be prompted every time or has no stored password;
                // otherwise the stored password is used without asking.
                if (Security.User.GetFieldAsBool("DigitalSignaturePromptPassword") || string.IsNullOrWhiteSpace(Security.User.GetFieldAsString("DigitalSignaturePassword")))
                {
                    using (GRPPasswordForm form = new GRPPasswordForm())
                    {
                        form.QueryText = string.Format("Please enter the password for the following user name.\r\nUser Name: {0}", username);
                        form.ShowDialog();

                        // Cancel or any result other than OK returns false and leaves accountId
                        // unchanged.
                        if (form.DialogResult == DialogResult.OK)
                        {
                            // The typed password is sent as entered, with no decryption; a failed
                            // login stores null so the next call prompts again.
                            accountId = loginApi(username, form.PasswordText);
                            return accountId != null;
                        }

                        return false;
                    }
                }
                else
                {
                    string password = Security.User.GetFieldAsString("DigitalSignaturePassword");
                    if (password != string.Empty)
                    {
                        // The stored value is kept encrypted and is decrypted here before loginApi
                        // sends it.
                        password = Helper.DecryptString(password);
                    }
                    else
                    {
                        return false;
                    }

                    accountId = loginApi(username, password);
                    return accountId != null;
                }
            }
            // Reached only when the user has no DigitalSignatureUsername; the reason goes to the
            // log, not to a dialog.
            Log.AddMessage("Docusign login details have not been setup for this user.");
            return false;
        }

        /// <summary>
        /// Rebuilds all four template dictionaries before logging in, so a failed login still
        /// leaves each holding its "-1" entry. After login it lists the account's templates and,
        /// per template, makes one documents call and one recipients call, flattening the eight
        /// recipient lists into RecipientContainer entries in a fixed order.
        /// </summary>
        public void GetTemplatesList()
        {

            // Seeding before Login means callers always find the "None" option, even when login
            // fails and the method returns early.
            templateNames = new Dictionary<string, string>();
            templateNames.Add("-1", "None");
            templateRecipients = new Dictionary<string, List<RecipientContainer>>();
            templateRecipients.Add("-1", new List<RecipientContainer>());
            templatePageCount = new Dictionary<string, int>();
            templatePageCount.Add("-1", 0);
            templateDocumentCount = new Dictionary<string, int>();
            templateDocumentCount.Add("-1", 0);

            if (!Login())
            {
                return;
            }

            var listOptions = new TemplatesApi.ListTemplatesOptions();
            var privateTemplateApi = new TemplatesApi();
            // Called with default options; the loop below works only on the templates this one
            // call returns.
            var myTemplates = privateTemplateApi.ListTemplates(accountId, listOptions);

            foreach (EnvelopeTemplate template in myTemplates.EnvelopeTemplates)
            {
                TemplateDocumentsResult myDocuments = privateTemplateApi.ListDocuments(accountId, template.TemplateId);
                // Dictionary.Add throws ArgumentException if the same TemplateId appears twice in
                // the listing, ending the whole refresh.
                templateNames.Add(template.TemplateId, template.Name);
                // PageCount arrives as a string: "3" gives 3, while null, "" or non-numeric text
                // gives 0.
                if (int.TryParse(template.PageCount, out int pageCount))
                {
                    templatePageCount.Add(template.TemplateId, pageCount);
                }
                else
                {
                    templatePageCount.Add(template.TemplateId, 0);
                }

                templateDocumentCount.Add(template.TemplateId, myDocuments.TemplateDocuments.Count);
                templateRecipients.Add(template.TemplateId, new List<RecipientContainer>());

                // Third call for this template, so N templates cost 1 + 2N API calls after login.
                Recipients templateRecipientss = privateTemplateApi.ListRecipients(accountId, template.TemplateId);
                // The order of these loops fixes the order of roles in templateRecipients, and
                // therefore the order in which matched people are added within each recipient kind
                // later.
                foreach (Agent agent in templateRecipientss.Agents)
                {
                    templateRecipients[template.TemplateId].Add(new RecipientContainer()
                    {
                        role = agent.RoleName,
                        email = agent.Email,
                        name = agent.Name,
                        type = RecipientTypes.Agents
                    });
                }
                foreach (CarbonCopy carbonCopy in templateRecipientss.CarbonCopies)
                {
                    templateRecipients[template.TemplateId].Add(new RecipientContainer()
                    {
                        role = carbonCopy.RoleName,
                        email = carbonCopy.Email,
                        name = carbonCopy.Name,
                        type = RecipientTypes.CarbonCopies
                    });
                }
                foreach (CertifiedDelivery certifiedDelivery in templateRecipientss.CertifiedDeliveries)
                {
                    templateRecipients[template.TemplateId].Add(new RecipientContainer()
                    {
                        role = certifiedDelivery.RoleName,
                        email = certifiedDelivery.Email,
                        name = certifiedDelivery.Name,
                        type = RecipientTypes.CertifiedDeliveries
                    });
                }
                foreach (Editor editor in templateRecipientss.Editors)
                {
                    templateRecipients[template.TemplateId].Add(new RecipientContainer()
                    {
                        role = editor.RoleName,
                        email = editor.Email,
                        name = editor.Name,
                        type = RecipientTypes.Editors
                    });
                }
                foreach (InPersonSigner inPersonSigner in templateRecipientss.InPersonSigners)
                {
                    templateRecipients[template.TemplateId].Add(new RecipientContainer()
                    {
                        role = inPersonSigner.RoleName,
                        email = inPersonSigner.Email,
                        name = inPersonSigner.Name,
                        type = RecipientTypes.InPersonSigners
                    });
                }
                foreach (Intermediary intermediary in templateRecipientss.Intermediaries)
                {
                    templateRecipients[template.TemplateId].Add(new RecipientContainer()
                    {
                        role = intermediary.RoleName,
                        email = intermediary.Email,
                        name = intermediary.Name,
                        type = RecipientTypes.Intermediaries
                    });
                }
                // Seal roles carry only role name and type; email and name stay null, and
                // requestSignatureOnDocument has no Seals branch, so a matched seal role adds no
                // recipient.
                foreach (SealSign sealSign in templateRecipientss.Seals)
                {
                    templateRecipients[template.TemplateId].Add(new RecipientContainer()
                    {
                        role = sealSign.RoleName,
                        type = RecipientTypes.Seals
                    });
                }
                foreach (Signer signer in templateRecipientss.Signers)
                {
                    templateRecipients[template.TemplateId].Add(new RecipientContainer()
                    {
                        role = signer.RoleName,
                        email = signer.Email,
                        name = signer.Name,
                        type = RecipientTypes.Signers
                    });
                }
            }
        }

        /// <summary>
        /// Returns "" when login fails; otherwise makes one GetBrand call and returns that brand's
        /// company name.
        /// </summary>
        public string GetBrandName(string BrandID)
        {
            if (!Login())
            {
                return "";
            }
            var listOptions = new AccountsApi.ListBrandsOptions();
            var account = new AccountsApi();
            var brand = account.GetBrand(accountId, BrandID);
            return brand.BrandCompany;
        }

        /// <summary>
        /// Returns null when login fails, which callers can tell apart from an empty dictionary
        /// meaning the account has no brand with a company name.
        /// </summary>
        public Dictionary<string, string> GetBrandList()
        {
            Dictionary<string, string> brandResult = new Dictionary<string, string>();
            if (!Login())
            {
                return null;
            }
            var listOptions = new AccountsApi.ListBrandsOptions();
            var account = new AccountsApi();
            var brands = account.ListBrands(accountId);
            foreach (var brand in brands.Brands)
            {
                // Brands with a blank company name are left out; a repeated BrandId would make Add
                // throw.
                if (!string.IsNullOrWhiteSpace(brand.BrandCompany))
                {
                    brandResult.Add(brand.BrandId, brand.BrandCompany);
                }
            }
            return brandResult;
        }

        /// <summary>
        /// Appends the agency's configured roles from the AgencyDigitalSignatureRole_List
        /// procedure, filtered by agency ID, then at most one "Signee" entry for the contractor.
        /// type is never set on these entries, so it keeps the enum default (Agents); matching
        /// later reads only their role.
        /// </summary>
        public void GetRolesList(Agency agency, Contractor contractor)
        {
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("@AgencyID", agency.ID);
                dataObject.Open("AgencyDigitalSignatureRole_List");
                for (int dsIndex = 0; dsIndex < dataObject.Count; dsIndex++)
                {
                    DocumentRecipientsList.Add(new RecipientContainer()
                    {
                        role = dataObject.GetFieldAsString(dsIndex, "RoleName"),
                        email = dataObject.GetFieldAsString(dsIndex, "Email"),
                        name = dataObject.GetFieldAsString(dsIndex, "Name")
                    });
                }
                // The personal address wins when its flag is set and it is not blank; the work
                // address is the fallback under the same two conditions. Example: EmailPayslip
                // true but Email blank, WorkEmailPayslip true with WorkEmail set, gives a Signee
                // at the work address.
                if (contractor.GetFieldAsBool("EmailPayslip") && !string.IsNullOrWhiteSpace(contractor.GetFieldAsString("Email")))
                {
                    DocumentRecipientsList.Add(new RecipientContainer()
                    {
                        role = "Signee",
                        email = contractor.GetFieldAsString("Email"),
                        name = contractor.GetFieldAsString("Forenames") + " " + contractor.GetFieldAsString("Surname")
                    });
                }
                else if (contractor.GetFieldAsBool("WorkEmailPayslip") && !string.IsNullOrWhiteSpace(contractor.GetFieldAsString("WorkEmail")))
                {
                    DocumentRecipientsList.Add(new RecipientContainer()
                    {
                        role = "Signee",
                        email = contractor.GetFieldAsString("WorkEmail"),
                        name = contractor.GetFieldAsString("Forenames") + " " + contractor.GetFieldAsString("Surname")
                    });
                }

            }
        }

        /// <summary>
        /// Needs GetTemplatesList to have run: before that the dictionary is null, and an id it did
        /// not list throws KeyNotFoundException; "-1" returns 0.
        /// </summary>
        public int GetTemplatePageCount(string templateID)
        {
            return templatePageCount[templateID];
        }

        /// <summary>
        /// Builds one envelope with one composite template per upload row whose FilePath exists, in
        /// row order, and creates it with sendStatus as its status. uploadFiles must have FilePath
        /// and TemplateID columns, and every TemplateID must be a key of templateRecipients.
        /// Returns the new envelope id, or null when login fails or CreateEnvelope throws.
        /// </summary>
        public string requestSignatureOnDocument(DataTable uploadFiles, string sendStatus, string brandID, string emailSubject, string emailMessage)
        {
            if (!Login())
            {
                return null;
            }
            EnvelopeDefinition envDef = new EnvelopeDefinition();
            List<TemplateRole> templateRolesList = new List<TemplateRole>();

            byte[] fileBytes = new byte[0];

            envDef.Documents = new List<Document>();
            var privateTemplateApi = new TemplatesApi();
            var CompositeTemplateList = new List<CompositeTemplate>();
            // Add files to Envelope
            int template_number = 1;
            foreach (DataRow row in uploadFiles.Rows)
            {
                string filePath = row["FilePath"].ToString();
                string templateID = row["TemplateID"].ToString();

                // Rows whose file is missing are skipped with no message.
                if (File.Exists(filePath))
                {
                    // All eight lists start empty so the matching branches below can Add to any of
                    // them without a null check.
                    Recipients CompositeRecipients = new Recipients();
                    CompositeRecipients.Agents = new List<Agent>();
                    CompositeRecipients.CarbonCopies = new List<CarbonCopy>();
                    CompositeRecipients.CertifiedDeliveries = new List<CertifiedDelivery>();
                    CompositeRecipients.Editors = new List<Editor>();
                    CompositeRecipients.InPersonSigners = new List<InPersonSigner>();
                    CompositeRecipients.Intermediaries = new List<Intermediary>();
                    CompositeRecipients.Seals = new List<SealSign>();
                    CompositeRecipients.Signers = new List<Signer>();

                    // Recipients are matched on role name only. Every available entry whose role
                    // equals a template role is added, so two entries with the same role both go
                    // on the envelope, as the kind of recipient (signer, agent...) that the template
                    // gives the role. A template role with no matching entry adds nobody. This
                    // lookup throws KeyNotFoundException if GetTemplatesList has not run or did
                    // not list this TemplateID.
                    foreach (RecipientContainer recipientContainer in templateRecipients[templateID])
                    {
                        foreach (RecipientContainer AvalaibleContainer in DocumentRecipientsList)
                        {
                            // Role names are compared with ordinary case-sensitive string
                            // equality, so "Signee" and "signee" do not match.
                            if (recipientContainer.role == AvalaibleContainer.role)
                            {
                                // The recipient kind comes from the template's role, not from the
                                // available entry, whose type is never read here.
                                if (recipientContainer.type == RecipientTypes.Agents)
                                {
                                    // RecipientId is left empty for every recipient built in this
                                    // loop.
                                    CompositeRecipients.Agents.Add(new Agent
                                    {
                                        Email = AvalaibleContainer.email,
                                        Name = AvalaibleContainer.name,
                                        RoleName = AvalaibleContainer.role,
                                        RecipientId = ""
                                    });
                                }
                                else if (recipientContainer.type == RecipientTypes.CarbonCopies)
                                {
                                    CompositeRecipients.CarbonCopies.Add(new CarbonCopy
                                    {
                                        Email = AvalaibleContainer.email,
                                        Name = AvalaibleContainer.name,
                                        RoleName = AvalaibleContainer.role,
                                        RecipientId = ""
                                    });
                                }
                                else if (recipientContainer.type == RecipientTypes.CertifiedDeliveries)
                                {
                                    CompositeRecipients.CertifiedDeliveries.Add(new CertifiedDelivery
                                    {
                                        Email = AvalaibleContainer.email,
                                        Name = AvalaibleContainer.name,
                                        RoleName = AvalaibleContainer.role,
                                        RecipientId = ""
                                    });
                                }
                                else if (recipientContainer.type == RecipientTypes.Editors)
                                {
                                    CompositeRecipients.Editors.Add(new Editor
                                    {
                                        Email = AvalaibleContainer.email,
                                        Name = AvalaibleContainer.name,
                                        RoleName = AvalaibleContainer.role,
                                        RecipientId = ""
                                    });
                                }
                                else if (recipientContainer.type == RecipientTypes.InPersonSigners)
                                {
                                    CompositeRecipients.InPersonSigners.Add(new InPersonSigner
                                    {
                                        Email = AvalaibleContainer.email,
                                        Name = AvalaibleContainer.name,
                                        RoleName = AvalaibleContainer.role,
                                        RecipientId = ""
                                    });
                                }
                                else if (recipientContainer.type == RecipientTypes.Intermediaries)
                                {
                                    CompositeRecipients.Intermediaries.Add(new Intermediary
                                    {
                                        Email = AvalaibleContainer.email,
                                        Name = AvalaibleContainer.name,
                                        RoleName = AvalaibleContainer.role,
                                        RecipientId = ""
                                    });
                                }
                                else if (recipientContainer.type == RecipientTypes.Signers)
                                {
                                    CompositeRecipients.Signers.Add(new Signer
                                    {
                                        Email = AvalaibleContainer.email,
                                        Name = AvalaibleContainer.name,
                                        RoleName = AvalaibleContainer.role,
                                        RecipientId = ""
                                    });
                                }
                            }
                        }
                    }

                    List<Document> inlineDocs = new List<Document>();
                    Document InlineDoc = new Document();
                    // fileBytes is replaced for each file; only the Base64 copy placed on the
                    // document is kept.
                    fileBytes = File.ReadAllBytes(filePath);
                    InlineDoc.DocumentBase64 = Convert.ToBase64String(fileBytes);
                    InlineDoc.Name = Path.GetFileNameWithoutExtension(filePath);
                    // Every document gets id "1"; files are told apart by the composite template
                    // that carries each one, and Order follows the file's number.
                    InlineDoc.DocumentId = ("1").ToString();
                    InlineDoc.Order = template_number.ToString();
                    inlineDocs.Add(InlineDoc);

                    // The inline template carries this file and its matched recipients, with the
                    // same sequence number as its composite template.
                    var Inline1 = new InlineTemplate { CustomFields = null, Documents = inlineDocs, Envelope = null, Recipients = CompositeRecipients, Sequence = template_number.ToString() };
                    // With a real template id the composite pairs the server template (same
                    // sequence number) with the inline template and also passes the file as its
                    // document; for "-1" it holds only the inline template and no composite
                    // document.
                    if (templateID != "-1")
                    {
                        CompositeTemplateList.Add(new CompositeTemplate(template_number.ToString(), InlineDoc, new List<InlineTemplate>() { Inline1 }, null, new List<ServerTemplate>() { new ServerTemplate(template_number.ToString(), templateID) }));
                    }
                    else
                    {
                        CompositeTemplateList.Add(new CompositeTemplate(template_number.ToString(), null, new List<InlineTemplate>() { Inline1 }, null, null));
                    }
                    template_number++;
                }
            }
            // All composites go on one envelope, so three existing files produce one envelope with
            // three composite templates.
            envDef.CompositeTemplates = CompositeTemplateList;

            // Blank subject or message leaves the property unset instead of sending an empty
            // value.
            if (!string.IsNullOrWhiteSpace(emailSubject))
            {
                envDef.EmailSubject = emailSubject;
            }
            if (!string.IsNullOrWhiteSpace(emailMessage))
            {
                envDef.EmailBlurb = emailMessage;
            }

            // brandID and sendStatus are passed through as given, with no check.
            envDef.BrandId = brandID;

            envDef.Status = sendStatus;

            // Send the envelope
            var envelopesApi = new EnvelopesApi();
            var envelopeSummary = new EnvelopeSummary();


            // Any failure from CreateEnvelope shows the same fixed message and returns null; the
            // exception itself is not logged or shown.
            try
            {
                envelopeSummary = envelopesApi.CreateEnvelope(accountId, envDef);
            }
            catch (Exception)
            {
                UI.ShowErrorDialog("The Envelope could not be created. It must have valid Documents, Recipients, Tabs and a Subject Line.");
                return null;
            }

            return envelopeSummary.EnvelopeId;
        }

        /// <summary>
        /// Reads the contractor's name and personal email, fills the template's "Signee" role with
        /// them, and creates the envelope as a draft. The contractor is loaded before login, and
        /// exceptions from CreateEnvelope reach the caller.
        /// </summary>
        public EnvelopeSummary requestSignatureFromTemplateTest(int contractorID, string templateID)
        {
            string _name = string.Empty;
            string _email = string.Empty;
            string _templateID = string.Empty;
            string _role = string.Empty;

            // The contractor object is disposed as soon as the values needed for the role have
            // been copied out.
            using (Contractor contractor = new Contractor(contractorID))
            {
                _name = contractor.GetFieldAsString("Forenames") + " " + contractor.GetFieldAsString("Surname");
                _email = contractor.GetFieldAsString("Email");
                _templateID = templateID;
                _role = "Signee";
            }

            if (!Login())
            {
                return null;
            }

            // Create Envelope
            EnvelopeDefinition envDef = new EnvelopeDefinition();
            envDef.EmailSubject = "Test document";

            TemplateRole templateRole = new TemplateRole();
            templateRole.Email = _email;
            templateRole.Name = _name;
            templateRole.RoleName = _role;

            List<TemplateRole> templateRolesList = new List<TemplateRole>() { templateRole };

            envDef.TemplateRoles = templateRolesList;

            // Set the id of your uploaded template
            envDef.TemplateId = _templateID;

            // Set the status to "created" to save as a draft, or "sent" to trigger the signing process
            envDef.Status = "created";

            // Send the envelope
            var envelopesApi = new EnvelopesApi();
            var envelopeSummary = envelopesApi.CreateEnvelope(accountId, envDef);
            return envelopeSummary;
        }

        /// <summary>
        /// A blank id returns null before any login attempt; otherwise one GetEnvelope call, with
        /// the result also written to the console as JSON.
        /// </summary>
        public Envelope getEnvelopeInformationTest(string envelopeID)
        {
            if (string.IsNullOrWhiteSpace(envelopeID))
            {
                return null;
            }

            string envelopeId = envelopeID;

            if (!Login())
            {
                return null;
            }

            // Get the envelope's details using the Envelopes Api
            var envelopesApi = new EnvelopesApi();
            var envelope = envelopesApi.GetEnvelope(accountId, envelopeId);

            Console.WriteLine("EnvelopeInformation:\n{0}", Newtonsoft.Json.JsonConvert.SerializeObject(envelope));
            return envelope;
        }

        /// <summary>
        /// Unlike the other test methods, API failures are logged and turned into null, so null
        /// here can mean either a failed login or a failed request.
        /// </summary>
        public Recipients listRecipientsTest(string envelopeId)
        {
            if (!Login())
            {
                return null;
            }

            // List the details of all the envelope's recipients
            Recipients recipients = default(Recipients);
            try
            {
                var envelopesApi = new EnvelopesApi();
                recipients = envelopesApi.ListRecipients(accountId, envelopeId);

                Console.WriteLine("Recipients:\n{0}", Newtonsoft.Json.JsonConvert.SerializeObject(recipients));
                return recipients;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return null;
            }
        }

        /// <summary>
        /// Asks for at most 10 envelopes whose status changed since 30 days before the current UTC
        /// time.
        /// </summary>
        public EnvelopesInformation listEnvelopesTest()
        {
            if (!Login())
            {
                return null;
            }

            // We can ListStatusChangesOptions to filter by date
            DateTime fromDate = DateTime.UtcNow;
            fromDate = fromDate.AddDays(-30);
            // The "o" round-trip format gives an ISO 8601 timestamp with a UTC marker, which is
            // how fromDate is passed to the query.
            string fromFormattedDate = fromDate.ToString("o");
            var envelopesApi = new EnvelopesApi();

            var options = new EnvelopesApi.ListStatusChangesOptions();
            options.count = "10";
            options.fromDate = fromFormattedDate;

            // Get the envelopes of all the envelopes
            var envelopes = envelopesApi.ListStatusChanges(accountId, options);

            Console.WriteLine("Envelopes:\n{0}", Newtonsoft.Json.JsonConvert.SerializeObject(envelopes));
            return envelopes;
        }

        /// <summary>
        /// Downloads every document in the envelope into memory, keyed by document name; the cast
        /// throws InvalidCastException if GetDocument returns any other kind of stream.
        /// </summary>
        public Dictionary<string, System.IO.MemoryStream> listDocumentsAndDownloadTest(string envelopeID)
        {
            if (!Login())
            {
                return null;
            }

            // Get the envelope documents
            var envelopeApi = new EnvelopesApi();
            EnvelopeDocumentsResult docsList = envelopeApi.ListDocuments(accountId, envelopeID);
            Dictionary<string, MemoryStream> downloadedFiles = new Dictionary<string, MemoryStream>();

            // Download envelope documents
            foreach (var envelopeDocument in docsList.EnvelopeDocuments)
            {
                if (!downloadedFiles.ContainsKey(envelopeDocument.Name))
                {
                    downloadedFiles.Add(envelopeDocument.Name, (MemoryStream)envelopeApi.GetDocument(accountId, envelopeID, envelopeDocument.DocumentId));
                }
                else
                {
                    // Repeated names get a counter: three documents named "Contract" become
                    // "Contract", "Contract - 1" and "Contract - 2", because the loop bumps number
                    // while the candidate key is taken.
                    int number = 1;
                    string newName = envelopeDocument.Name + " - " + number.ToString();
                    while (downloadedFiles.ContainsKey(newName))
                    {
                        newName = envelopeDocument.Name + " - " + (++number);
                    }
                    downloadedFiles.Add(newName, (MemoryStream)envelopeApi.GetDocument(accountId, envelopeID, envelopeDocument.DocumentId));
                }
            }
            return downloadedFiles;
        }

        /// <summary>
        /// Creates a draft envelope holding one document and one signer with a SignHere tab at
        /// (100, 100) on page 1, then requests a sender view for it and opens that view's URL.
        /// </summary>
        public ViewUrl createEmbeddedSendingViewTest()
        {
            // Change these fields to change how received emails can be configured

            // The recipient of the document
            string _name = "[RECIPIENT_NAME]";
            string _email = "[RECIPIENT_EMAIL]";

            if (!Login())
            {
                return null;
            }

            // Create an envelope
            byte[] fileBytes = File.ReadAllBytes("[PATH/TO/DOCUMENT/TEST.PDF]");

            EnvelopeDefinition envDef = new EnvelopeDefinition();
            envDef.EmailSubject = "[DocuSign C# SDK] - Please sign this doc";

            // Add a document to the envelope
            Document document = new Document();
            document.DocumentBase64 = System.Convert.ToBase64String(fileBytes);
            document.Name = "TestFile.pdf";
            // Document id "1" and recipient id "1" are repeated on the SignHere tab below, tying
            // the tab to this document and this signer.
            document.DocumentId = "1";
            envDef.Documents = new List<Document>();
            envDef.Documents.Add(document);

            // Create a recipient to sign the document, identified by name and email
            Signer signer = new Signer();
            signer.Email = _email;
            signer.Name = _name;
            signer.RecipientId = "1";

            // Create a SignHere tab
            signer.Tabs = new Tabs();
            signer.Tabs.SignHereTabs = new List<SignHere>();
            SignHere signHere = new SignHere();
            signHere.DocumentId = "1";
            signHere.PageNumber = "1";
            signHere.RecipientId = "1";
            signHere.XPosition = "100";
            signHere.YPosition = "100";
            signer.Tabs.SignHereTabs.Add(signHere);

            envDef.Recipients = new Recipients();
            envDef.Recipients.Signers = new List<Signer>();
            envDef.Recipients.Signers.Add(signer);

            // The envelope is kept as a draft, and its new id is what the sender view request
            // below needs.
            envDef.Status = "created";

            // Create and send the envelope
            var envelopesApi = new EnvelopesApi();
            EnvelopeSummary envelopeSummary = envelopesApi.CreateEnvelope(accountId, envDef);

            // obtain the redirect URL from the envelope S.
            var viewOptions = new ReturnUrlRequest();
            viewOptions.ReturnUrl = "https://www.docusign.com/devcenter"; //DocuSign C# Dev Center to test the connect

            var viewUrl = envelopesApi.CreateSenderView(accountId, envelopeSummary.EnvelopeId, viewOptions);
            Console.WriteLine("ViewUrl:\n{0}", Newtonsoft.Json.JsonConvert.SerializeObject(viewUrl));
            // Process.Start with a URL hands it to the shell, which opens it in the default
            // browser.
            System.Diagnostics.Process.Start(viewUrl.Url);

            return viewUrl;
        }

        /// <summary>
        /// Builds the same one-document, one-signer envelope as the sending view, but sends it at
        /// once and gives the signer a ClientUserId, then requests that signer's recipient view and
        /// opens its URL.
        /// </summary>
        public ViewUrl createEmbeddedSigningViewTest()
        {
            // Change these fields to change how received emails can be configured

            // The recipient of the document
            string _name = "[RECIPIENT_NAME]";
            string _email = "[RECIPIENT_EMAIL]";

            if (!Login())
            {
                return null;
            }

            // Create an envelope
            byte[] fileBytes = File.ReadAllBytes("[PATH/TO/DOCUMENT/TEST.PDF]");

            EnvelopeDefinition envDef = new EnvelopeDefinition();
            envDef.EmailSubject = "[DocuSign C# SDK] - Please sign this doc";

            // Add a document to the envelope
            Document document = new Document();
            document.DocumentBase64 = System.Convert.ToBase64String(fileBytes);
            document.Name = "TestFile.pdf";
            document.DocumentId = "1";
            envDef.Documents = new List<Document>();
            envDef.Documents.Add(document);

            // Create a recipient to sign the document, identified by name and email
            Signer signer = new Signer();
            signer.Email = _email;
            signer.Name = _name;
            signer.RecipientId = "1";
            // The same ClientUserId value is repeated in viewOptions below; change both together.
            signer.ClientUserId = "1234";

            // Create a SignHere tab
            signer.Tabs = new Tabs();
            signer.Tabs.SignHereTabs = new List<SignHere>();
            SignHere signHere = new SignHere();
            signHere.DocumentId = "1";
            signHere.PageNumber = "1";
            signHere.RecipientId = "1";
            signHere.XPosition = "100";
            signHere.YPosition = "100";
            signer.Tabs.SignHereTabs.Add(signHere);

            envDef.Recipients = new Recipients();
            envDef.Recipients.Signers = new List<Signer>();
            envDef.Recipients.Signers.Add(signer);

            // Sent on creation rather than kept as a draft, unlike the sending-view method above.
            envDef.Status = "sent";

            // Create and send the envelope
            var envelopesApi = new EnvelopesApi();
            EnvelopeSummary envelopeSummary = envelopesApi.CreateEnvelope(accountId, envDef);

            // obtain a recipient view URL for the signing ceremony
            // The Authentication parameters needs to match the recipient defined in the envelope.
            var viewOptions = new RecipientViewRequest()
            {
                ReturnUrl = "https://www.docusign.com/devcenter", //DocuSign C# Dev Center to test the connect
                ClientUserId = "1234",
                AuthenticationMethod = "email",
                UserName = envDef.Recipients.Signers[0].Name,
                Email = envDef.Recipients.Signers[0].Email
            };

            var viewUrl = envelopesApi.CreateRecipientView(accountId, envelopeSummary.EnvelopeId, viewOptions);
            Console.WriteLine("ViewUrl:\n{0}", Newtonsoft.Json.JsonConvert.SerializeObject(viewUrl));
            System.Diagnostics.Process.Start(viewUrl.Url);

            return viewUrl;
        }

        /// <summary>
        /// Logs in, requests a console view for the whole account with one call, and opens its URL
        /// in the default browser.
        /// </summary>
        public ViewUrl createEmbeddedConsoleViewTest()
        {
            if (!Login())
            {
                return null;
            }

            // Create Console view request and obtain the redirect Url
            var returnUrlRequest = new ReturnUrlRequest();
            returnUrlRequest.ReturnUrl = "https://www.docusign.com/devcenter"; //DocuSign C# Dev Center to test the connect

            var envelopesApi = new EnvelopesApi();
            var viewUrl = envelopesApi.CreateConsoleView(accountId);
            System.Diagnostics.Process.Start(viewUrl.Url);
            return viewUrl;
        }

        /// <summary>
        /// Replaces the process-wide default client; the API objects in this class are created
        /// without arguments and so use this client, which is why Login sets it before any request.
        /// </summary>
        public void configureApiClient(string basePath)
        {
            var apiClient = new ApiClient(basePath);
            Configuration.Default.ApiClient = apiClient;
        }

        /// <summary>
        /// Uses header-based authentication: the username, password and integrator key are
        /// serialised to JSON and added as a default X-DocuSign-Authentication header, then one
        /// Login call picks the account. Returns the default account's id, the first account's id
        /// if none is marked default, or null after any exception.
        /// </summary>
        public string loginApi(string usr, string pwd)
        {
            INTEGRATOR_KEY = Setting.Global.GetFieldAsString("DigitalSignatureIntegratorKey");
            // Switches the whole process to TLS 1.2 before the first request is made.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            var apiClient = Configuration.Default.ApiClient;

            string jsonRequestBody = Newtonsoft.Json.JsonConvert.SerializeObject(new { Username = usr, Password = pwd, IntegratorKey = INTEGRATOR_KEY });
            // Added to Configuration.Default, so the credentials ride on every later request from
            // this process, not only on the Login call.
            Configuration.Default.AddDefaultHeader("X-DocuSign-Authentication", jsonRequestBody);

            string acctId = null;

            // Login
            var authApi = new AuthenticationApi();
            try
            {

                var loginInfo = authApi.Login();
                foreach (var login in loginInfo.LoginAccounts)
                {
                    // IsDefault is a string, and only an exact lowercase "true" counts as the
                    // default account.
                    if (login.IsDefault == "true")
                    {
                        acctId = login.AccountId;
                        break;
                    }
                }
                // With no default account the first one is used; an empty list throws here, is
                // caught below, and the method returns null.
                if (acctId == null)
                {
                    acctId = loginInfo.LoginAccounts[0].AccountId;
                }
            }
            catch (Exception ex)
            {
                string fullMessage = ex.Message;
                // Only messages holding both a ':' and a '}' get a dialog; any other failure
                // returns null silently.
                if (fullMessage.Contains(":") && fullMessage.Contains("}"))
                {
                    dynamic errorCode;
                    // Takes the text from just after the first ':' through the first '}': with ':'
                    // at 19 and '}' at 60 the substring starts at 20 with length 41, ending on the
                    // '}'.
                    Helper.TryJsonDeserialize(fullMessage.Substring(fullMessage.IndexOf(':') + 1, fullMessage.IndexOf('}') - fullMessage.IndexOf(':')), out errorCode);
                    // errorCode is read dynamically, so the parsed JSON must carry an errorCode
                    // property for the dialog text.
                    string errorMessage = errorCode.errorCode;
                    MessageBox.Show("Error occured during login: " + errorMessage);
                }
            }
            return acctId;
        }

    }
}
