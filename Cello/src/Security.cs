using System;
using System.Collections.Generic;

namespace Cello
{
    /// <summary>
    /// Contains methods and properties for determining the logged in users access rights.
    /// </summary>
    class Security
    {
        /// <summary>
        /// Defines various user rights levels.
        /// </summary>
        public enum AccessLevel
        {
            View = 0,
            Edit = 1,
            Remove = 2,
            Master = 3,
            /// <summary>
            /// Disabled sits below View with a gap at -1. A stored right of -1 passes neither the
            /// View check nor the Disabled check.
            /// </summary>
            Disabled = -2
        }

        /// <summary>
        /// Starts as an empty User so the properties never touch a null before Initialize runs.
        /// Initialize then replaces it with the logged-in user.
        /// </summary>
        private static User user = new User();
        /// <summary>
        /// Set once the logged-out path has started the exit. Later rights checks then skip the
        /// dialog and restart instead of repeating them.
        /// </summary>
        public static bool ExitCalled = false; 

        /// <summary>
        /// Returns the logged in <see cref="User"/>.
        /// </summary>
        public static User User
        {
            get
            {
                return user;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to view the /// <see cref="Agencies"/> tab; 
        /// </summary>
        public static bool CanViewAgencies
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencies", AccessLevel.View));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the /// <see cref="Agencies"/> panel .
        /// </summary>
        public static bool CanEditAgencies
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencies", AccessLevel.Edit));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to remove the currently selected /// <see cref="Agency"/>.
        /// </summary>
        public static bool CanRemoveAgencies
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencies", AccessLevel.Remove));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the master record /// <see cref="Agency"/>.
        /// </summary>
        public static bool CanMasterAgencies
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencies", AccessLevel.Master));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the /// <see cref="Agencies"/> tab is disabled for the logged in user.
        /// </summary>
        public static bool IsDisabledAgencies
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencies", AccessLevel.Disabled));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to veiw the /// <see cref="Contractors"/> tab; 
        /// </summary>
        public static bool CanViewContractors
        {
            get
            {
                return (CheckUserRights("PermissionValueForContractors", AccessLevel.View));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the /// <see cref="Contractors"/> panel.
        /// </summary>
        public static bool CanEditContractors
        {
            get
            {
                return (CheckUserRights("PermissionValueForContractors", AccessLevel.Edit));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to remove the currently selected /// <see cref="Contractor"/>.
        /// </summary>
        public static bool CanRemoveContractors
        {
            get
            {
                return (CheckUserRights("PermissionValueForContractors", AccessLevel.Remove));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the master record /// <see cref="Contractor"/>.
        /// </summary>
        public static bool CanMasterContractors
        {
            get
            {
                return (CheckUserRights("PermissionValueForContractors", AccessLevel.Master));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the /// <see cref="Contractors"/> tab is disabled for the logged in user.
        /// </summary>
        public static bool IsDisabledContractors
        {
            get
            {
                return (CheckUserRights("PermissionValueForContractors", AccessLevel.Disabled));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to view the /// <see cref="Timesheets"/> tab; 
        /// </summary>
        public static bool CanViewTimesheets
        {
            get
            {
                return (CheckUserRights("PermissionValueForTimesheets", AccessLevel.View));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the /// <see cref="Timesheets"/> panel .
        /// </summary>
        public static bool CanEditTimesheets
        {
            get
            {
                return (CheckUserRights("PermissionValueForTimesheets", AccessLevel.Edit));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to remove the currently selected /// <see cref="Timesheet"/>.
        /// </summary>
        public static bool CanRemoveTimesheets
        {
            get
            {
                return (CheckUserRights("PermissionValueForTimesheets", AccessLevel.Remove));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the master record /// <see cref="Timesheet"/>.
        /// </summary>
        public static bool CanMasterTimesheets
        {
            get
            {
                return (CheckUserRights("PermissionValueForTimesheets", AccessLevel.Master));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the /// <see cref="Timesheets"/> tab is disabled for the logged in user.
        /// </summary>
        public static bool IsDisabledTimesheets
        {
            get
            {
                return (CheckUserRights("PermissionValueForTimesheets", AccessLevel.Disabled));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to view the /// <see cref="AgencyInvoices"/> tab; 
        /// </summary>
        public static bool CanViewAgencyInvoices
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencyInvoices", AccessLevel.View));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the /// <see cref="AgencyInvoices"/> panel .
        /// </summary>
        public static bool CanEditAgencyInvoices
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencyInvoices", AccessLevel.Edit));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to remove the currently selected /// <see cref="AgencyInvoice"/>.
        /// </summary>
        public static bool CanRemoveAgencyInvoices
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencyInvoices", AccessLevel.Remove));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the master record /// <see cref="AgencyInvoice"/>.
        /// </summary>
        public static bool CanMasterAgencyInvoices
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencyInvoices", AccessLevel.Master));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the /// <see cref="AgencyInvoices"/> tab is disabled for the logged in user.
        /// </summary>
        public static bool IsDisabledAgencyInvoices
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencyInvoices", AccessLevel.Disabled));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to view the /// <see cref="AgencyPayments"/> tab; 
        /// </summary>
        public static bool CanViewAgencyPayments
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencyPayments", AccessLevel.View));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the /// <see cref="AgencyPayments"/> panel .
        /// </summary>
        public static bool CanEditAgencyPayments
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencyPayments", AccessLevel.Edit));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to remove the currently selected /// <see cref="AgencyPayment"/>.
        /// </summary>
        public static bool CanRemoveAgencyPayments
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencyPayments", AccessLevel.Remove));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the master record /// <see cref="AgencyPayment"/>.
        /// </summary>
        public static bool CanMasterAgencyPayments
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencyPayments", AccessLevel.Master));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the /// <see cref="AgencyPayments"/> tab is disabled for the logged in user.
        /// </summary>
        public static bool IsDisabledAgencyPayments
        {
            get
            {
                return (CheckUserRights("PermissionValueForAgencyPayments", AccessLevel.Disabled));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to view the /// <see cref="ContractorPayments"/> tab; 
        /// </summary>
        public static bool CanViewContractorPayments
        {
            get
            {
                return (CheckUserRights("PermissionValueForContractorPayments", AccessLevel.View));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the /// <see cref="ContractorPayments"/> panel .
        /// </summary>
        public static bool CanEditContractorPayments
        {
            get
            {
                return (CheckUserRights("PermissionValueForContractorPayments", AccessLevel.Edit));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to remove the currently selected /// <see cref="ContractorPayment"/>.
        /// </summary>
        public static bool CanRemoveContractorPayments
        {
            get
            {
                return (CheckUserRights("PermissionValueForContractorPayments", AccessLevel.Remove));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the master record /// <see cref="ContractorPayment"/>.
        /// </summary>
        public static bool CanMasterContractorPayments
        {
            get
            {
                return (CheckUserRights("PermissionValueForContractorPayments", AccessLevel.Master));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the /// <see cref="ContractorPayments"/> tab is disabled for the logged in user.
        /// </summary>
        public static bool IsDisabledContractorPayments
        {
            get
            {
                return (CheckUserRights("PermissionValueForContractorPayments", AccessLevel.Disabled));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to view the System Settings panel on the Home tab; 
        /// </summary>
        public static bool CanViewSystemSettings
        {
            get
            {
                return (CheckUserRights("PermissionValueForSystem", AccessLevel.View));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the rates stored in the System Settings panel on the Home tab; 
        /// </summary>
        public static bool CanEditSystemSettings
        {
            get
            {
                return (CheckUserRights("PermissionValueForSystem", AccessLevel.Edit));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to remove rates stored in the System Settings panel on the Home tab; 
        /// </summary>
        public static bool CanRemoveSystemSettings
        {
            get
            {
                return (CheckUserRights("PermissionValueForSystem", AccessLevel.Remove));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the master records stored in the System Settings panel on the Home tab; 
        /// </summary>
        public static bool CanMasterSystemSettings
        {
            get
            {
                return (CheckUserRights("PermissionValueForSystem", AccessLevel.Master));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the System Settings panel on the Home tab is disabled for the logged in user; 
        /// </summary>
        public static bool IsDisabledSystemSettings
        {
            get
            {
                return (CheckUserRights("PermissionValueForSystem", AccessLevel.Disabled));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the logged in user may only view /// <see cref="Contractors"/> of type 'Crew'.
        /// </summary>
        public static bool CanOnlyViewCrew
        {
            get
            {
                // Read straight from the user record, with no refresh and no LoggedIn check,
                // unlike the rights properties.
                return (user.GetFieldAsBool("ContractorOnlyCrew"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to view the office address.
        /// </summary>
        public static bool CanViewOficeAddress
        {
            get
            {
                // Office address rights are the same values as the system settings rights, because
                // both read the same field.
                return (CheckUserRights("PermissionValueForSystem", AccessLevel.View));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the office address.
        /// </summary>
        public static bool CanEditOfficeAddress
        {
            get
            {
                return (CheckUserRights("PermissionValueForSystem", AccessLevel.Edit));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to remove the office address.
        /// </summary>
        public static bool CanRemoveOfficeAddress
        {
            get
            {
                return (CheckUserRights("PermissionValueForSystem", AccessLevel.Remove));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the master record office address.
        /// </summary>
        public static bool CanMasterOfficeAddress
        {
            get
            {
                return (CheckUserRights("PermissionValueForSystem", AccessLevel.Master));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the office address is disabled for the logged in user.
        /// </summary>
        public static bool IsDisabledOfficeAddress
        {
            get
            {
                return (CheckUserRights("PermissionValueForSystem", AccessLevel.Disabled));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to view the /// <see cref="Charters"/> tab; 
        /// </summary>
        public static bool CanViewCharters
        {
            get
            {
                // The charters properties read the introducers permission field, so both areas
                // share one right.
                return (CheckUserRights("PermissionValueForIntroducers", AccessLevel.View));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the /// <see cref="Charters"/> panel.
        /// </summary>
        public static bool CanEditCharters
        {
            get
            {
                return (CheckUserRights("PermissionValueForIntroducers", AccessLevel.Edit));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to remove the currently selected /// <see cref="Charter"/>.
        /// </summary>
        public static bool CanRemoveCharters
        {
            get
            {
                return (CheckUserRights("PermissionValueForIntroducers", AccessLevel.Remove));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the logged in user has rights to edit the master record /// <see cref="Charter"/>.
        /// </summary>
        public static bool CanMasterCharters
        {
            get
            {
                return (CheckUserRights("PermissionValueForIntroducers", AccessLevel.Master));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the /// <see cref="Charters"/> tab is disabled for the logged in user;
        /// </summary>
        public static bool IsDisabledCharters
        {
            get
            {
                return (CheckUserRights("PermissionValueForIntroducers", AccessLevel.Disabled));
            }
        }

        /// <summary>
        /// Returns true when all panels have been disabled. 
        /// </summary>
        public static bool IsRestricted
        {
            // True only when all seven business areas are disabled together. System settings is
            // not part of this test.
            get
            {
                return (IsDisabledAgencies && IsDisabledAgencyInvoices && IsDisabledAgencyPayments && IsDisabledCharters && IsDisabledContractorPayments && IsDisabledContractors && IsDisabledTimesheets);
            }
        }

        /// <summary>
        /// Gets the payslip mail address.
        /// </summary>
        /// <remarks>
        /// This address is loaded when emailing payslips
        /// </remarks>
        public static string PayslipMailAddress
        {
            get
            {
                // Read from the cached user record without a refresh.
                return (user.GetFieldAsString("PayslipMailAddress"));
            }
        }
        /// <summary>
        /// Gets the payslip mail subject.
        /// </summary>
        /// <remarks>
        /// This subject is loaded when emailing payslips
        /// </remarks>
        public static string PayslipMailSubject
        {
            get
            {
                // The subject comes from a field named "emailSubjectTextBox" in the user record.
                return (user.GetFieldAsString("emailSubjectTextBox"));
            }
        }

        /// <summary>
        /// Gets a <see cref="List"/> of tab level rights.
        /// </summary>
        public static List<string> TabLevelRights
        {
            get
            {
                List<string>tabs = new List<string>();

                if (user.GetFieldAsBool("ContractorMain") == true)
                    tabs.Add("ContractorMain");
                if (user.GetFieldAsBool("ContractorDetails") == true)
                    tabs.Add("ContractorDetails");
                if (user.GetFieldAsBool("ContractorCustom") == true)
                    tabs.Add("ContractorCustom");
                if (user.GetFieldAsBool("ContractorContracts") == true)
                    tabs.Add("ContractorContracts");
                if (user.GetFieldAsBool("ContractorTimesheets") == true)
                    tabs.Add("ContractorTimesheets");
                if (user.GetFieldAsBool("ContractorPayments") == true)
                    tabs.Add("ContractorPayments");
                if (user.GetFieldAsBool("ContractorNotes") == true)
                    tabs.Add("ContractorNotes");
                if (user.GetFieldAsBool("ContractorNotePad") == true)
                    tabs.Add("ContractorNotePad");
                if (user.GetFieldAsBool("ContractorAudit") == true)
                    tabs.Add("ContractorAudit");
                if (user.GetFieldAsBool("ContractorQualification") == true)
                    tabs.Add("ContractorQualification");
                if (user.GetFieldAsBool("ContractorSchedule") == true)
                    tabs.Add("ContractorSchedule");
                if (user.GetFieldAsBool("ContractorScheduleNotes") == true)
                    tabs.Add("ContractorScheduleNotes");
                if (user.GetFieldAsBool("ContractorTemporaryDocuments") == true)
                    tabs.Add("ContractorTemporaryDocuments");
                if (user.GetFieldAsBool("ContractorReports") == true)
                    tabs.Add("ContractorReports");


                if (user.GetFieldAsBool("AgencyDetails") == true)
                    tabs.Add("AgencyDetails");
                if (user.GetFieldAsBool("AgencyMarine") == true)
                    tabs.Add("AgencyMarine");
                if (user.GetFieldAsBool("AgencyContact") == true)
                    tabs.Add("AgencyContact");
                if (user.GetFieldAsBool("AgencyServices") == true)
                    tabs.Add("AgencyServices");
                if (user.GetFieldAsBool("AgencyFinancial") == true)
                    tabs.Add("AgencyFinancial");
                if (user.GetFieldAsBool("AgencyDashboard") == true)
                    tabs.Add("AgencyDashboard");
                if (user.GetFieldAsBool("AgencyDocumentation") == true)
                    tabs.Add("AgencyDocumentation");
                if (user.GetFieldAsBool("AgencyNotes") == true)
                    tabs.Add("AgencyNotes");
                if (user.GetFieldAsBool("AgencyDirectBilling") == true)
                    tabs.Add("AgencyDirectBilling");

                if (user.GetFieldAsBool("AgencyQuickTimesheets") == true)
                    tabs.Add("AgencyQuickTimesheets");
                if (user.GetFieldAsBool("AgencyMLC") == true)
                    tabs.Add("AgencyMLC");
                if (user.GetFieldAsBool("AgencyCalender") == true)
                    tabs.Add("AgencyCalender");

                if (user.GetFieldAsBool("AgencyPayRateTemplate") == true)
                    tabs.Add("AgencyPayRateTemplate");

                if (user.GetFieldAsBool("AgencyReports") == true)
                    tabs.Add("AgencyReports");


                
                // An empty list means no detail tab flags are set.
                return (tabs);
            }
        }

        /// <summary>
        /// Gets the default filter on the /// <see cref="Agencies"/> tab.
        /// </summary>
        public static Contractor.StatusViewTypes GetAgencyFilterDefault
        {
            // Maps the stored number to a filter. 1 maps to Active, 2 to Dormant, 3 to Inactive
            // and 4 to Closed; any other value, 0 included, maps to All. This getter returns the
            // contractor status type.
            get
            {
                int status = user.GetFieldAsInt("AgencyFilterDefault");

                if (status == 1)
                    return (Contractor.StatusViewTypes.Active);
                if (status == 4)
                    return (Contractor.StatusViewTypes.Closed);
                if (status == 2)
                    return (Contractor.StatusViewTypes.Dormant);
                if (status == 3)
                    return (Contractor.StatusViewTypes.Inactive);
                else
                    return (Contractor.StatusViewTypes.All);
            }
        }
        /// <summary>
        /// Gets the default filter on the /// <see cref="Contractors"/> tab.
        /// </summary>
        public static Contractor.StatusViewTypes GetContractorFilterDefault
        {
            get
            {
                // Uses the same number-to-status mapping as the agency default.
                int status = user.GetFieldAsInt("ContractorFilterDefault");

                if (status == 1)
                    return (Contractor.StatusViewTypes.Active);
                if (status == 4)
                    return (Contractor.StatusViewTypes.Closed);
                if (status == 2)
                    return (Contractor.StatusViewTypes.Dormant);
                if (status == 3)
                    return (Contractor.StatusViewTypes.Inactive);
                else
                    return (Contractor.StatusViewTypes.All);
            }
        }
        /// <summary>
        /// Gets the default filter on the /// <see cref="Timesheets"/> tab.
        /// </summary>
        public static Timesheet.StatusViewTypes GetTimesheetFilterDefault
        {
            get
            {
                // 0 maps to None, 2 to Processed and 3 to Unprocessed. Every other value,
                // including 1, falls back to All.
                int status = user.GetFieldAsInt("TimesheetFilterDefault");

                if (status == 0)
                    return (Timesheet.StatusViewTypes.None);
                if (status == 2)
                    return (Timesheet.StatusViewTypes.Processed);
                if (status == 3)
                    return (Timesheet.StatusViewTypes.Unprocessed);
                else
                    return (Timesheet.StatusViewTypes.All);
            }
        }
        /// <summary>
        /// Gets the default filter on the /// <see cref="AgencyPayments"/> tab.
        /// </summary>
        public static AgencyPayment.StatusViewTypes GetAgencyPaymentFilterDefault
        {
            get
            {
                // 1 maps to Allocated and 2 to Unallocated. Any other stored value gives None
                // rather than an "all" option.
                int status = user.GetFieldAsInt("AgencyPaymentFilterDefault");

                if (status == 1)
                    return (AgencyPayment.StatusViewTypes.Allocated);
                if (status == 2)
                    return (AgencyPayment.StatusViewTypes.Unallocated);
                else
                    return (AgencyPayment.StatusViewTypes.None);
            }
        }
        /// <summary>
        /// Gets the default filter on the /// <see cref="AgencyInvoices"/> tab.
        /// </summary>
        public static AgencyInvoice.StatusViewTypes GetAgencyInvoiceFilterDefault
        {
            get
            {
                // 1 maps to Unprocessed, 2 to Invoiced, 3 to Allocated and 4 to CreditNote.
                // Anything else gives All.
                int status = user.GetFieldAsInt("AgencyInvoiceFilterDefault");

                if (status == 3)
                    return (AgencyInvoice.StatusViewTypes.Allocated);
                if (status == 4)
                    return (AgencyInvoice.StatusViewTypes.CreditNote);
                if (status == 2)
                    return (AgencyInvoice.StatusViewTypes.Invoiced);
                if (status == 1)
                    return (AgencyInvoice.StatusViewTypes.Unprocessed);
                else
                    return (AgencyInvoice.StatusViewTypes.All);
            }
        }
        /// <summary>
        /// Gets the default filter on the /// <see cref="ContractorPayments"/> tab.
        /// </summary>
        public static ContractorPayment.StatusViewTypes GetContractorPaymentFilterDefault
        {
            get
            {
                // 1 maps to Processed, 2 to Retained and 3 to Unbatched. Unprocessed is read from
                // -1, and every other value gives All_Payments.
                int status = user.GetFieldAsInt("ContractorPaymentFilterDefault");

                if (status == 1)
                    return (ContractorPayment.StatusViewTypes.Processed);
                if (status == 2)
                    return (ContractorPayment.StatusViewTypes.Retained);
                if (status == 3)
                    return (ContractorPayment.StatusViewTypes.Unbatched);
                if (status == -1)
                    return (ContractorPayment.StatusViewTypes.Unprocessed);
                else
                    return (ContractorPayment.StatusViewTypes.All_Payments);
            }
        }

        /// <summary>
        /// Sets the default filter on /// <see cref="User"/> defaults.
        /// </summary>
        public static void SetDefaults(string AgencyFilterSt, string ContractorFilterSt, string TimesheetFilterSt, string AgencyPaymentFilterSt, string AgencyInvoiceFilterSt, string ContractorPaymentFilterSt)
        {
            // The agency filter is parsed as the agency status type. The agency getter reads the
            // stored value back as the contractor status type.
            Agency.StatusViewTypes AgencyFilter = Agency.GetStatusTypeFromString(AgencyFilterSt);
            Contractor.StatusViewTypes ContractorFilter = Contractor.GetStatusTypeFromString(ContractorFilterSt);
            // Each loop keeps the default when no enum name matches the text exactly, case
            // included. If two members share a name match, the last one wins.
            Timesheet.StatusViewTypes TimesheetFilter = Timesheet.StatusViewTypes.All;
                foreach (int i in Enum.GetValues(typeof(Timesheet.StatusViewTypes)))
                {
                    if (((Timesheet.StatusViewTypes)i).ToString() == TimesheetFilterSt)
                        TimesheetFilter = (Timesheet.StatusViewTypes)i;
                }
            // The agency payment default here is None, matching the fallback in its getter.
            AgencyPayment.StatusViewTypes AgencyPaymentFilter = AgencyPayment.StatusViewTypes.None;
                foreach (int i in Enum.GetValues(typeof(AgencyPayment.StatusViewTypes)))
                {
                    if (((AgencyPayment.StatusViewTypes)i).ToString() == AgencyPaymentFilterSt)
                        AgencyPaymentFilter = (AgencyPayment.StatusViewTypes)i;
                }
            AgencyInvoice.StatusViewTypes AgencyInvoiceFilter = AgencyInvoice.StatusViewTypes.All;
                foreach (int i in Enum.GetValues(typeof(AgencyInvoice.StatusViewTypes)))
                {
                    if (((AgencyInvoice.StatusViewTypes)i).ToString() == AgencyInvoiceFilterSt)
                        AgencyInvoiceFilter = (AgencyInvoice.StatusViewTypes)i;
                }
            ContractorPayment.StatusViewTypes ContractorPaymentFilter = ContractorPayment.StatusViewTypes.All_Payments;
                foreach (int i in Enum.GetValues(typeof(ContractorPayment.StatusViewTypes)))
                {
                    if (((ContractorPayment.StatusViewTypes)i).ToString() == ContractorPaymentFilterSt)
                        ContractorPaymentFilter = (ContractorPayment.StatusViewTypes)i;
                }

            // Updates the cached user first, so the getters return the new defaults without
            // waiting for a refresh.
            user.SetFieldValue("AgencyFilterDefault", (int)AgencyFilter);
            user.SetFieldValue("ContractorFilterDefault", (int)ContractorFilter);
            user.SetFieldValue("TimesheetFilterDefault", (int)TimesheetFilter);
            user.SetFieldValue("AgencyPaymentFilterDefault", (int)AgencyPaymentFilter);
            user.SetFieldValue("AgencyInvoiceFilterDefault", (int)AgencyInvoiceFilter);
            user.SetFieldValue("ContractorPaymentFilterDefault", (int)ContractorPaymentFilter);


            // Opens the user's own row by ID, sets the same six values both as fields and as
            // parameters, and saves them to the database.
            using (DataObject dt = new DataObject())
            {
                dt.OpenTable("[user]", user.ID);
                dt.SetFieldValue("AgencyFilterDefault", (int)AgencyFilter);
                dt.SetFieldValue("ContractorFilterDefault", (int)ContractorFilter);
                dt.SetFieldValue("TimesheetFilterDefault", (int)TimesheetFilter);
                dt.SetFieldValue("AgencyPaymentFilterDefault", (int)AgencyPaymentFilter);
                dt.SetFieldValue("AgencyInvoiceFilterDefault", (int)AgencyInvoiceFilter);
                dt.SetFieldValue("ContractorPaymentFilterDefault", (int)ContractorPaymentFilter);
                dt.AddParameter("AgencyFilterDefault", (object)(int)AgencyFilter);
                dt.AddParameter("ContractorFilterDefault", (object)(int)ContractorFilter);
                dt.AddParameter("TimesheetFilterDefault", (object)(int)TimesheetFilter);
                dt.AddParameter("AgencyPaymentFilterDefault", (object)(int)AgencyPaymentFilter);
                dt.AddParameter("AgencyInvoiceFilterDefault", (object)(int)AgencyInvoiceFilter);
                dt.AddParameter("ContractorPaymentFilterDefault", (object)(int)ContractorPaymentFilter);
                dt.Save();
            }

            
        }

        /// <summary>
        /// Displays the password reset window.
        /// </summary>
        public static void ResetPassword()
        {
            // The password is changed only when the dialog returns OK. The stored AppConfig
            // password is replaced only when the SQL change succeeds.
            using (UserResetPasswordForm PasswordForm = new UserResetPasswordForm())
            {
                if (PasswordForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    if (user.SQLUserChangePassword(user.GetFieldAsString("Login"), PasswordForm.Password, PasswordForm.OldPassword))
                        AppConfig.Password = PasswordForm.Password;
            }
        }

        /// <summary>
        /// Displays the /// <see cref="User"/> defaults.
        /// </summary>
        public static void UserDefaults()
        {
            // Shows the dialog modally and disposes it when it closes. Any result the dialog
            // returns is ignored here.
            using (UserDefaultsForm DefaultForm = new UserDefaultsForm())
            {
                DefaultForm.ShowDialog();
            }
        }

        /// <summary>
        /// Checks the users rights to determine access to the specific
        /// parts of the system.
        /// </summary>
        /// <param name="RightFieldName"></param>
        /// <param name="Access"></param>
        /// <returns>True if the user has the correct rights.</returns>
        public static bool CheckUserRights(string RightFieldName, AccessLevel Access)
        {
            // In the Windows Forms designer there is no logged-in user, so every check returns
            // false, including Disabled.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return (false);

            try
            {
                // The user record is re-read on every check. This lets a change to rights or to
                // the LoggedIn flag made elsewhere take effect at once, at the cost of one read
                // per property access.
                user.Refresh();

                if (user.GetFieldAsBool("LoggedIn") == true)
                {
                    // The field name picks the business area. Several areas share one field; for
                    // example, system settings and office address both read
                    // "PermissionValueForSystem".
                    int rights = user.GetFieldAsInt(RightFieldName);

                    // Disabled reverses the comparison. It passes for values at or below -2, while
                    // the other levels pass at or above their own value.
                    if (Access == AccessLevel.Disabled)
                    {
                        if (rights <= (int)Access)
                            return (true);
                        else
                            return (false);
                    }
                    else
                    {
                        if (rights >= (int)Access)
                            return (true);
                        else
                            return (false);
                    }
                }
                else
                {
                    // Runs only once per process, even though many rights properties may be read
                    // while the application shuts down.
                    if(!ExitCalled)
                    {
                        // The flag is set before the dialog is shown. Rights checks triggered
                        // while the dialog is open then fall straight through to return false.
                        ExitCalled = true;
                        try
                        {
                            UI.ShowErrorDialog("This user has been logged of elsewhere please log back in and try again.");
                            System.Windows.Forms.Application.Exit();
                        }
                        finally
                        {
                            // Sits in finally so a new instance is started even if the dialog or
                            // the exit call throws. This sends the user back to the login.
                            System.Diagnostics.Process.Start("Cello.exe");
                        }
                    }
                    // A user who is not logged in gets false for every level, including Disabled.
                    return (false);
                }
            }
            catch
            {
                // When the refresh or the read fails, the area is reported as disabled and every
                // other level as denied.
                return (Access == AccessLevel.Disabled);
            }
        }

        /// <summary>
        /// Initialize the /// <see cref="User"/> with a user that has successfully logged into SQL. 
        /// </summary>
        /// <param name="userObject"></param>
        /// <returns>True if successfull.</returns>
        public static bool Initialize(User userObject)
        {
            if (userObject == null)
                throw new ArgumentNullException("User cannot be null.");

            user = userObject;

            return (true);
        }

        /// <summary>
        /// Gets the logged in users name;
        /// </summary>
        /// <returns>The users name.</returns>
        public string GetUserName()
        {
            if (user != null)
            {
                return (user.GetFieldAsString("Name"));
            }
            else
                return ("");
        }
    }
}
