/*
 * Sends one contractor to the Cezanne HR service as two JSON records: a communications record,
 * then a home address. Both are keyed by the contractor's Reference. Each request uses a new
 * HttpClient with Basic authentication. Failed requests are only logged, so the caller gets no
 * result back.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Cello.CezanneAPI;

namespace Cello.Cezanne
{
	/// <summary>
	/// Sends contractors to the Cezanne HR service as people with their communications and home
	/// address. The address is CezanneURL in AppConfig.xml, or CezanneTestURL when not live.
	/// </summary>
	public class CezanneLink
	{
		private readonly bool live;
		private readonly string userName;
		private readonly string password;

		public CezanneLink(bool live, string userName, string password)
		{
			this.live = live;
			this.userName = userName;
			this.password = password;
		}

		private void Post(HttpClient client, string entitySet, object entity)
		{
			// Blocks until the POST completes. A non-success status is logged with the entity set
			// and numeric code, and no exception is raised, so the address is still posted after a
			// failed communications post.
			HttpResponseMessage response = client.PostAsync(entitySet, new StringContent(JsonConvert.SerializeObject(entity), Encoding.UTF8, "application/json")).Result;
			if (!response.IsSuccessStatusCode)
				Log.AddMessage("Cezanne " + entitySet + ": " + (int)response.StatusCode);
		}

		/// <summary>
		/// Does nothing for an agency without a Cezanne user name.
		/// </summary>
		public void AddContractor(Contractor contractor)
		{
			if (string.IsNullOrWhiteSpace(userName))
				return;
			try
			{
				using (HttpClient client = new HttpClient())
				{
					// The base is forced to end in exactly one slash. Without it, a relative
					// entity set would replace the base's last path segment: a base ending in
					// "/api" would lose "api".
					client.BaseAddress = new Uri(Setting.Application.GetFieldAsString(live ? "CezanneURL" : "CezanneTestURL").TrimEnd('/') + "/");
					client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password)));

					string personID = contractor.GetFieldAsString("Reference");
					Communications communications = Communications.CreateCommunications(personID);
					communications.PERSONNAME = contractor.GetFieldAsString("Forenames") + " " + contractor.GetFieldAsString("Surname");
					communications.HOMEPHONENUMBER = contractor.GetFieldAsString("Telephone");
					communications.MOBILEPHONENUMBER = contractor.GetFieldAsString("Mobile");
					communications.EXTERNALEMAILADDRESS = contractor.GetFieldAsString("Email");
					Post(client, "Communications", communications);

					// The home address runs from today with no end, using DateTime.MaxValue as the
					// open end date.
					Addresses address = Addresses.CreateAddresses(personID, DateTime.Today, DateTime.MaxValue, "Home", contractor.GetFieldAsString("Address"));
					address.CITY = contractor.GetFieldAsString("Town");
					address.REGION = contractor.GetFieldAsString("County");
					address.POSTCODE = contractor.GetFieldAsString("Postcode");
					Post(client, "Addresses", address);
				}
			}
			catch (Exception ex)
			{
				// Exceptions from configuration, the URI, the network or serialisation are logged
				// and swallowed, so AddContractor never throws.
				Log.AddException(ex);
			}
		}
	}
}
