using System;
using Xunit;

namespace Cello.Tests
{
	/// <summary>
	/// An agency added and named as the detail form does it is stored with a reference, and reads back.
	/// </summary>
	public class AgencyTests
	{
		[Fact]
		public void NewAgencyIsSavedWithAReferenceAndReadBack()
		{
			Database.SignIn();
			string name = "Harbour Crew " + Guid.NewGuid().ToString("N").Substring(0, 6);
			StringList errors = new StringList();
			int id;

			using (Agency agency = new Agency(-1))
			{
				agency.SetFieldValue("Name", name);
				Assert.True(agency.Save(ref errors), errors.Text);
				id = agency.ID;
			}

			using (Agency agency = new Agency(id))
			{
				Assert.Equal(name, agency.GetFieldAsString("Name"));
				Assert.StartsWith("HAR", agency.GetFieldAsString("Reference"));
				Assert.False(agency.GetFieldAsBool("ReferenceUsed"));
			}
		}
	}
}
