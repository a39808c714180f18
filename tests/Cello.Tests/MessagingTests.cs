/*
 * Sends mail, SMS, tax verification, HR records and signature requests through the program's
 * classes to local HTTP and SMTP services. It then checks the files those services write under the
 * data folder. Kept lists those files, and tests count them or take the last one after each send.
 * Settings and the signed-in user's fields are set in place before each call. Several tests end by
 * blanking a setting to check the failure path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// E-mail, SMS, HMRC CIS, Cezanne HR and DocuSign through the program's own classes, against the stand-ins of
	/// stubs/Services (SERVICES_PORT, SMTP_PORT); what arrived is read from the stand-ins' folder (SERVICES_DATA).
	/// </summary>
	public class MessagingTests
	{
		/// <summary>
		/// No trailing slash; each path below adds its own leading "/".
		/// </summary>
		static readonly string Services = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SERVICES_PORT") ?? "14340");
		static readonly string Data = Environment.GetEnvironmentVariable("SERVICES_DATA") ?? "/tmp/cello-services";


		/// <summary>The files the stand-in keeps in a folder of its data folder, newest last.</summary>
		static string[] Kept(string folder, string pattern)
		{
			string path = Path.Combine(Data, folder);
			// An absent folder counts as no files, so on a first run the count taken before
			// sending is 0.
			return Directory.Exists(path) ? Directory.GetFiles(path, pattern).OrderBy(f => f).ToArray() : new string[0];
		}

		[Fact]
		public void MessageWithAttachmentGoesToTheUsersSmtpServer()
		{
			Database.SignIn();
			Security.User.SetFieldValue("SMTPServer", "127.0.0.1");
			// As the stand-in takes its port: SMTP_PORT, or 14325 less the HTTP port's distance from 14340.
			Security.User.SetFieldValue("SMTPPort", int.Parse(Environment.GetEnvironmentVariable("SMTP_PORT") ?? (28665 - int.Parse(Environment.GetEnvironmentVariable("SERVICES_PORT") ?? "14340")).ToString()));
			Security.User.SetFieldValue("SMTPFromAddress", "payroll@agency.example");
			Security.User.SetFieldValue("SMTPSSL", false);
			string attachment = Path.Combine(Path.GetTempPath(), "Payslip" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".pdf");
			File.WriteAllBytes(attachment, new byte[] { 37, 80, 68, 70, 0, 255 });
			string subject = "Payslip " + Path.GetFileNameWithoutExtension(attachment);
			// Counted before sending so the one new message can be told apart from files left by
			// earlier runs.
			int before = Kept("mail", "*.eml").Length;

			Helper.SendMessage("crew@yacht.example", "", "", subject, "<p>Attached</p>", "", true, new ArrayList { attachment }, DateTime.MinValue);

			// Single fails if the send left no message or more than one.
			string message = Kept("mail", "*.eml").Skip(before).Single();
			Assert.Contains("Subject: " + subject, File.ReadAllText(message));
			// The attachment is looked for in a folder named after the .eml file without its
			// extension, and its bytes must match the file that was sent.
			Assert.Equal(File.ReadAllBytes(attachment), File.ReadAllBytes(Path.Combine(Path.ChangeExtension(message, null), Path.GetFileName(attachment))));

			Security.User.SetFieldValue("SMTPServer", "");
			// With the server blanked, the send throws rather than returning.
			Assert.Throws<InvalidOperationException>(() => Helper.SendMessage("crew@yacht.example", "", "", subject, "", "", false, null, DateTime.MinValue));
		}

		[Fact]
		public void SmsGoesToTheGatewayAndAnEmptyGatewayIsANetworkError()
		{
			Database.SignIn();
			// The account as typed in Settings › SMS Settings, whose gateway and port are fixed for the seeded provider.
			using (SMSSettingForm form = new SMSSettingForm())
			{
				form.Show();
				// Fills the form's private text controls by field name, as typing would.
				foreach (string[] box in new[] { new[] { "usernameControl", "agency" }, new[] { "passwordControl", "secret" }, new[] { "originatorControl", "Harbour" } })
					Field<StandardControls.TextControl>(form, box[0]).Text = box[1];
				// Calls the OK handler directly with a null sender; a DialogResult of OK shows the
				// form accepted the values.
				form.GetType().GetMethod("OKButton_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			// Set after the form closes, pointing the gateway at the local SMS path.
			Setting.Global.SetFieldValue("SMSGateway", Services + "/sms/");
			string text = "Crew change " + Guid.NewGuid().ToString("N").Substring(0, 6);
			StringList errors = new StringList();

			Assert.True(SMSMessageFactory.GetClass().SendMessage("00447700900123", "Harbour", text, ref errors), errors.Text);
			string kept = File.ReadAllText(Kept("sms", "*.xml").Last());
			// The number passed as 00447700900123 is stored as +447700900123: its leading "00"
			// becomes "+".
			Assert.Contains("<DestinationEx>+447700900123</DestinationEx>", kept);
			Assert.Contains(text, kept);

			Setting.Global.SetFieldValue("SMSGateway", "");
			Assert.False(SMSMessageFactory.GetClass().SendMessage("00447700900123", "Harbour", text, ref errors));
			// The newest error is the list's last entry, so earlier entries in the shared list do
			// not affect the check.
			Assert.StartsWith("Network error sending message:", errors[errors.Count - 1]);
		}

		[Fact]
		public void CisVerificationIsPendingUntilTheGatewayAnswersThePoll()
		{
			Database.SignIn();
			Setting.Global.SetFieldValue("CISGatewayURL", Services + "/cis/");
			// The gateway validates a subcontractor it can match, and rejects one with neither UTR nor NINO in its poll answer.
			foreach (object[] subcontractor in new[] { new object[] { "1234567890", "AB123456C", Contractor.CISMessageStatus.Validated }, new object[] { "", "", Contractor.CISMessageStatus.ReceiptConfirmed } })
			{
				// Each entry gets a new contractor row with a random reference. The entry's third
				// value is the status expected in that row once the poll ends.
				int id = Insert("INSERT INTO contractor (surname, forenames, reference, cisutr, ninumber) VALUES (@p0, @p1, @p2, @p3, @p4) RETURNING id",
					"Mason", "Jo", "CIS" + Guid.NewGuid().ToString("N").Substring(0, 5), subcontractor[0], subcontractor[1]);
				using (Contractor contractor = new Contractor(id))
				{
					// As from the detail form: the worker reports to the window's thread, which runs its messages meanwhile.
					SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
					CISMessageList list = new CISMessageList();
					CISMessage message = list.GetMessageByContractor(contractor);
					bool finished = false;
					message.MessageFinished += m => finished = true;

					message.SendValidation(contractor);
					// While the poll is pending the message sits in the active list; the later
					// check expects it gone once finished.
					Assert.Contains(message, list.GetContractorsActive().Cast<CISMessage>());
					// Runs window messages every 20 ms for up to 20 seconds, since the worker's
					// reports, MessageFinished included, arrive through the window context.
					for (DateTime end = DateTime.Now.AddSeconds(20); !finished && DateTime.Now < end; Thread.Sleep(20))
						Application.DoEvents();
					Assert.True(finished);
					Assert.DoesNotContain(message, list.GetContractorsActive().Cast<CISMessage>());
					// Reset to none, leaving the thread as it was before the loop.
					SynchronizationContext.SetSynchronizationContext(null);
				}
				// Reopened so the status is read from the saved row.
				using (Contractor contractor = new Contractor(id))
					Assert.Equal((int)subcontractor[2], contractor.GetFieldAsInt("CISMessageStatusID"));
			}
		}

		[Fact]
		public void SavedContractorIsAddedToItsAgencysCezanne()
		{
			Database.SignIn();
			Setting.Global.SetFieldValue("HRTest", true);
			Setting.Application.SetFieldValue("CezanneTestURL", Services + "/cezanne/");
			string surname = "Hr" + Guid.NewGuid().ToString("N").Substring(0, 6);
			int agency = Insert("INSERT INTO agency (name, reference, cezanneusername, cezannepassword) VALUES (@p0, @p1, @p2, @p3) RETURNING id", "Cezanne Agency", "CEZAG", "hruser", "hrpass");
			int id = Insert("INSERT INTO contractor (surname, forenames, reference) VALUES (@p0, @p1, @p2) RETURNING id", surname, "Sam", surname.ToUpper());
			// A contract from yesterday to a year ahead ties the contractor to the agency on
			// today's date.
			Insert("INSERT INTO contract (contractorid, agencyid, currencyid, startdate, enddate) VALUES (@p0, @p1, (SELECT min(id) FROM currency), @p2, @p3) RETURNING id", id, agency, DateTime.Today.AddDays(-1), DateTime.Today.AddYears(1));
			StringList errors = new StringList();

			using (Contractor contractor = new Contractor(id))
			{
				contractor.SetFieldValue("Mobile", "07700900456");
				// The test expects this save to send the person to the HR service; the file
				// checked next must hold the full name and the mobile.
				Assert.True(contractor.Save(ref errors), errors.Text);
			}

			// The kept file names end with the agency's HR user name.
			string person = File.ReadAllText(Kept(Path.Combine("cezanne", "Communications"), "*hruser.json").Last());
			Assert.Contains("Sam " + surname, person);
			Assert.Contains("07700900456", person);
		}

		[Fact]
		public void DocuSignListsTheAccountsBrandsAndSendsDocumentsForSignature()
		{
			Database.SignIn();
			Setting.Application.SetFieldValue("DocuSignURL", Services + "/docusign/restapi");
			Security.User.SetFieldValue("DigitalSignatureUsername", "signer@agency.example");
			Security.User.SetFieldValue("DigitalSignaturePassword", Helper.EncryptString("docupass"));
			Security.User.SetFieldValue("DigitalSignaturePromptPassword", false);
			// Cleared so Login must find the account again; the brand and envelope paths below use
			// the value it sets.
			Docusign.accountId = "";
			Docusign docusign = new Docusign();
			string company = "Harbour Crew " + Guid.NewGuid().ToString("N").Substring(0, 6);
			Assert.True(docusign.Login());
			// A brand is created straight through the REST path with the same credentials, so
			// GetBrandList has one with a unique company to find.
			using (WebClient client = new WebClient())
			{
				client.Headers.Add("X-DocuSign-Authentication", "{\"Username\":\"signer@agency.example\",\"Password\":\"docupass\"}");
				client.UploadString(Services + "/docusign/restapi/v2.1/accounts/" + Docusign.accountId + "/brands", "{\"brandCompany\":\"" + company + "\",\"brandName\":\"Letters\"}");
			}

			Dictionary<string, string> brands = docusign.GetBrandList();
			string brandID = brands.Single(b => b.Value == company).Key;

			DataTable files = new DataTable();
			files.Columns.Add("FilePath");
			files.Columns.Add("TemplateID");
			for (int i = 0; i < 2; i++)
			{
				string file = Path.Combine(Path.GetTempPath(), "Contract" + i + ".pdf");
				File.WriteAllText(file, "%PDF-1.4 /Type /Page contract " + i);
				files.Rows.Add(file, "-1");
			}
			docusign.GetTemplatesList();
			string envelopeID = docusign.requestSignatureOnDocument(files, "created", brandID, "Contract", "Please sign");
			Assert.False(string.IsNullOrEmpty(envelopeID));
			string envelope = File.ReadAllText(Path.Combine(Data, "docusign", Docusign.accountId, "envelopes", envelopeID + ".json"));
			Assert.Contains("\"brandId\":\"" + brandID + "\"", envelope);
			// The second file's name without its extension must appear in the stored envelope.
			Assert.Contains("\"name\":\"Contract1\"", envelope);

			Docusign.accountId = "";
			Security.User.SetFieldValue("DigitalSignatureUsername", "");
			// With no user name and no account, the brand list comes back null.
			Assert.Null(new Docusign().GetBrandList());
		}
	}
}
