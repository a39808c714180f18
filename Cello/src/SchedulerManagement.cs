/*
 * Sets up a DevExpress SchedulerDataStorage from DataObject rows. Resources come from contractor
 * rows turned into CrewResource objects, and the storage's resource mappings name CrewResource
 * properties. Appointment mappings are set by column name, and labels are built from label rows.
 * Every method works on the storage passed in, so effects from earlier calls stay in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Storage;

namespace Cello
{
    class SchedulerManagement
    {
        /// <summary>
        /// Existing resources are cleared, and the mappings are set before DataSource so the new
        /// list is read through them. resourceIDBinding names the contractor column that supplies
        /// each Id.
        /// </summary>
        public static void BindResources(SchedulerDataStorage schedulerDataStorage1, DataObject contractors, string resourceIDBinding = "ContractorID")
        {
            schedulerDataStorage1.Resources.Clear();
            schedulerDataStorage1.Resources.Mappings.Id = "Id";
            schedulerDataStorage1.Resources.Mappings.Caption = "Caption";
            schedulerDataStorage1.Resources.Mappings.Color = "Colour";

            // The two custom mappings are added only when the collection is empty, so repeated
            // calls do not duplicate Rank and Name. If any other custom mapping already exists,
            // both are skipped.
            if (schedulerDataStorage1.Resources.CustomFieldMappings.Count == 0)
            { 
                schedulerDataStorage1.Resources.CustomFieldMappings.Add(new ResourceCustomFieldMapping("Rank", "RankName", DevExpress.XtraScheduler.FieldValueType.String));
                schedulerDataStorage1.Resources.CustomFieldMappings.Add(new ResourceCustomFieldMapping("Name", "Name", DevExpress.XtraScheduler.FieldValueType.String));
            }
            schedulerDataStorage1.Resources.DataSource = CreateResources(contractors, resourceIDBinding);
        }

        public static BindingList<CrewResource> CreateResources(DataObject contractors, string resourceIDBinding)
        {
            BindingList<CrewResource> resources = new BindingList<CrewResource>();

            for (int i = 0; i < contractors.Count; i++)
            {
                // Each contractor row becomes one resource with an empty caption; forenames "Ann"
                // and surname "Lee" give Name "Ann Lee".
                resources.Add(new CrewResource(contractors.GetFieldAsInt(i, resourceIDBinding), "", contractors.GetFieldAsColor(i, "Colour"), contractors.GetFieldAsString(i, "RankName"), contractors.GetFieldAsString(i, "Surname"), contractors.GetFieldAsString(i, "Forenames")));              
            }

            return resources;
        }

        /// <summary>
        /// Each argument is a field name in the appointment source, not a value; a blank resourceid
        /// leaves the earlier ResourceId mapping in place.
        /// </summary>
        public static void BindAppointments(SchedulerDataStorage schedulerDataStorage1, string start, string end, string resourceid, string label, string subject, string appointmentID)
        {          
            schedulerDataStorage1.Appointments.Mappings.Start = start;
            schedulerDataStorage1.Appointments.Mappings.End = end;

            if (!string.IsNullOrWhiteSpace(resourceid))
            {
                schedulerDataStorage1.Appointments.Mappings.ResourceId = resourceid;
            }
            schedulerDataStorage1.Appointments.Mappings.Label = label;
            schedulerDataStorage1.Appointments.Mappings.Subject = subject;
            schedulerDataStorage1.Appointments.Mappings.AppointmentId = appointmentID;
        }

        /// <summary>
        /// Labels are collected in a temporary collection, with Name passed for both text
        /// arguments. They are then cast and appended, and storage labels are not cleared first.
        /// </summary>
        public static void BindLabels(SchedulerDataStorage schedulerDataStorage1, DataObject labels)
        {
            AppointmentLabelCollection label = new AppointmentLabelCollection();

            for (int i = 0; i < labels.Count; i++)
            {
                label.Add(labels.GetFieldAsInt(i, "ID"), labels.GetFieldAsString(i, "Name"), labels.GetFieldAsString(i, "Name"), labels.GetFieldAsColor(i, "Colour"));
            }
            foreach (IAppointmentLabel anObj in label)
            {
                AppointmentLabel aLabel = (AppointmentLabel)anObj;
                schedulerDataStorage1.Labels.Add(aLabel);
            }
        }
    }

    public class CrewResource
    {
        public Int32 Id { get; set; }
        public string Caption { get; set; }
        public Color Colour { get; set; }
        public string RankName { get; set; }
        public string Surname { get; set; }
        public string Forenames { get; set; }
        public string Name { get; set; }

        public CrewResource(Int32 crewID, string caption, Color colour, string rankName, string surname, string forenames)
        {
            Id = crewID;
            Caption = caption;
            Colour = colour;
            RankName = rankName;        
            Surname = surname;
            Forenames = forenames;
            // Name is computed only here, so later changes to Forenames or Surname leave it stale.
            Name = forenames + " " + surname;
        }
    }
}
