/*
 * Holds the four CIS status types and turns a stored integer into one of them.
 */
#region Imports

using System;

#endregion


namespace Cello
{
    /// <summary>
    /// A helper class for CIS StatusTypeList
    /// </summary>
    public class CISStatusType
    {
        public enum StatusTypes
        {
            SoleTrader = 0,
            Partnership = 1,
            Trust = 2,
            Company = 3
        }

        /// <summary>
        /// Maps 1, 2 and 3 to SoleTrader, Partnership and Trust, one below each input; every other
        /// value, including 0, gives Company.
        /// </summary>
        public static StatusTypes IntToStatusTypes(int Type)
        {
            if (Type == 1)
            {
                return StatusTypes.SoleTrader;
            }

            if (Type == 2)
            {
                return StatusTypes.Partnership;
            }

            if (Type == 3)
            {
                return StatusTypes.Trust;
            }

            return StatusTypes.Company;
        }


    }
}
