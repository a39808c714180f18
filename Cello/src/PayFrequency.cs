/*
 * Maps pay frequencies to period counts and pay dates for a tax year, and loads one stored
 * frequency record by ID. The constructor stores the ID and calls Open at once, so the record is
 * loaded as soon as the object exists. The static methods need no instance:
 * GetNumberOfPeriodsInTaxYear hands the day-based frequencies to CalculateVariablePeriods, which
 * counts periods up to 6 April, while GetPayDateFromPeriod turns a 1-based period number back into
 * a date.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;

namespace Cello
{
    public class PayFrequency : DataObject
    {
        /// <summary>
        /// None and Period have no fixed length, so GetNumberOfPeriodsInTaxYear returns -1 for them
        /// and GetPayDateFromPeriod returns the first pay date unchanged.
        /// </summary>
        public enum PayFrequnecyTypes
        {
            None,
            Weekly,
            Fortnightly,
            FourWeekly,
            Monthly,
            Quarterly,
            Annually,
            Period
        }

        public const string PAYFREQUENCY_WEEKLY = "Weekly";
        public const string PAYFREQUENCY_FORTNIGHTLY = "Fortnightly";
        public const string PAYFREQUENCY_FOURWEEKLY = "4-Weekly";
        public const string PAYFREQUENCY_MONTHLY = "Monthly";
        public const string PAYFREQUENCY_QUARTERLY = "Quarterly";
        public const string PAYFREQUENCY_ANNUALLY = "Annually";
        public const string PAYFREQUENCY_PERIOD = "Period";

        private int IDOfPayFrequency;

        public int ID
        {
            get { return IDOfPayFrequency; }
        }

        public PayFrequency(int ID)
        {
            NewlyCreated = false;
            IDOfPayFrequency = ID;
            Open();
        }

        public override bool Open()
        {
            // An ID of -1 is refused with a logged exception before any parameter is added, so no
            // query runs for it.
            if (IDOfPayFrequency == -1)
                throw Log.InvalidOperationException(GetType(),
                                                    MethodInfo.GetCurrentMethod(),
                                                    "IDOfPayFrequency", nameOfQuery);

            AddParameter("@ID", IDOfPayFrequency);

            return Open("PayFrequency_GetByID");
        }

        //------------------------------------------------------------------------------
        public static int GetNumberOfPeriodsInTaxYear(DateTime firstPayDate, PayFrequnecyTypes payFrequency)
        {
            // Stays -1 for None and Period, which no branch handles.
            int NoOfPeriods = -1;

            if (payFrequency == PayFrequnecyTypes.Weekly)
            {
                NoOfPeriods = CalculateVariablePeriods(firstPayDate, PayFrequnecyTypes.Weekly);
            }
            else if (payFrequency == PayFrequnecyTypes.Fortnightly)
            {
                NoOfPeriods = CalculateVariablePeriods(firstPayDate, PayFrequnecyTypes.Fortnightly);
            }
            else if (payFrequency == PayFrequnecyTypes.FourWeekly)
            {
                NoOfPeriods = CalculateVariablePeriods(firstPayDate, PayFrequnecyTypes.FourWeekly);
            }
            else if (payFrequency == PayFrequnecyTypes.Monthly)
            {
                // Calendar-based frequencies get fixed counts whatever the first pay date is.
                NoOfPeriods = 12;
            }
            else if (payFrequency == PayFrequnecyTypes.Quarterly)
            {
                NoOfPeriods = 4;
            }
            else if (payFrequency == PayFrequnecyTypes.Annually)
            {
                NoOfPeriods = 1;
            }

            return NoOfPeriods;
        }

        private static int CalculateVariablePeriods(DateTime firstPayDate, PayFrequnecyTypes payFrequency)
        {
            int divisor = -1;

            // The count always runs to 6 April of the year after the first pay date's year.
            DateTime endOfTaxYear = new DateTime(firstPayDate.Year + 1, 4, 6);

            if (payFrequency == PayFrequnecyTypes.Weekly)
            {
                divisor = 7;
            }
            else if (payFrequency == PayFrequnecyTypes.Fortnightly)
            {
                divisor = 14;
            }
            else if (payFrequency == PayFrequnecyTypes.FourWeekly)
            {
                divisor = 28;
            }

            // Days is a whole number of days, so a four-weekly span of 365 days gives 365 / 28 =
            // 13.04, which is rounded up below to 14.
            double NoOfPeriods = Convert.ToDouble(endOfTaxYear.Subtract(firstPayDate).Days) / divisor;

            // Any fractional count is rounded up, so 52.14 becomes 53. A whole count such as
            // 52.0 passes through unchanged.
            if (NoOfPeriods % 1 != 0)
            {
                NoOfPeriods = Convert.ToInt32(Math.Floor(NoOfPeriods) + 1);
            }

            return Convert.ToInt32(NoOfPeriods);
        }

        public static DateTime GetPayDateFromPeriod(DateTime firstPayDate, PayFrequnecyTypes payFrequency, int period)
        {
            if (payFrequency == PayFrequnecyTypes.Weekly)
            {
                // Period 1 gives the first pay date itself, and weekly period 3 adds 14 days.
                return firstPayDate.AddDays((period - 1) * 7);
            }
            else if (payFrequency == PayFrequnecyTypes.Fortnightly)
            {
                return firstPayDate.AddDays((period - 1) * 14);
            }
            else if (payFrequency == PayFrequnecyTypes.FourWeekly)
            {
                return firstPayDate.AddDays((period - 1) * 28);
            }
            else if (payFrequency == PayFrequnecyTypes.Monthly)
            {
                // Only the month comes from the first pay date, because the day is then moved to
                // that month's last day, so 15 January at period 2 gives the last day of February,
                // 28 or 29 depending on the leap year.
                firstPayDate = firstPayDate.AddMonths(period - 1);
                int DaysInMonth = DateTime.DaysInMonth(firstPayDate.Year, firstPayDate.Month);
                firstPayDate = new DateTime(firstPayDate.Year, firstPayDate.Month, DaysInMonth);
                return firstPayDate;
            }
            else if (payFrequency == PayFrequnecyTypes.Quarterly)
            {
                // AddMonths keeps the day but clamps it to the target month's length, so 31
                // January at period 2 gives 30 April.
                return firstPayDate.AddMonths((period - 1) * 3);
            }
            else if (payFrequency == PayFrequnecyTypes.Annually)
            {
                // Steps by whole years from the first pay date.
                return firstPayDate.AddYears(period - 1);
            }
            else
            {
                // None and Period fall through here with no offset applied.
                return firstPayDate;
            }
        }
    }
}
