/*
 * Holds the settings of one schedule item type. The ID constructor loads an item from
 * ScheduleItem_GetByID. The parameterless constructor leaves every property at its default for the
 * caller to fill.
 */
using System.Drawing;

namespace Cello
{
	/// <summary>
	/// A type of schedule entry (leave, flight, rotation...) with the fields it shows and its
	/// notification rules.
	/// </summary>
	public class ScheduleItem
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public bool From { get; set; }
		public bool To { get; set; }
		public bool OperatorDetails { get; set; }
		public bool BookingLocator { get; set; }
		public bool CrewMemberNotes { get; set; }
		public bool Location { get; set; }
		public bool Cabin { get; set; }
		public bool Days { get; set; }
		public bool Type { get; set; }
		public bool Contract { get; set; }
		public Color Colour { get; set; }
		public bool IsSystem { get; set; }
		public bool IsUsed { get; set; }
		public bool EmailOnCreate { get; set; }
		public bool EmailOnUpdate { get; set; }
		public bool EmailMandatory { get; set; }
		public bool LeaveAdjustment { get; set; }
		public bool ShoreAdjustment { get; set; }

		public ScheduleItem()
		{
		}

		/// <summary>
		/// Only ID, Name and the five email and adjustment flags are read here; the field flags,
		/// Colour, IsSystem and IsUsed keep their defaults, false and Color.Empty.
		/// </summary>
		public ScheduleItem(int ID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", ID);
				data.Open("ScheduleItem_GetByID");
				this.ID = ID;
				Name = data.GetFieldAsString("Name");
				EmailOnCreate = data.GetFieldAsBool("EmailOnCreate");
				EmailOnUpdate = data.GetFieldAsBool("EmailOnUpdate");
				EmailMandatory = data.GetFieldAsBool("EmailMandatory");
				LeaveAdjustment = data.GetFieldAsBool("LeaveAdjustment");
				ShoreAdjustment = data.GetFieldAsBool("ShoreAdjustment");
			}
		}
	}
}
