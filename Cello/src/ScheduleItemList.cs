/*
 * Loads schedule items through the base DataObject and exposes them as typed ScheduleItem objects.
 * Both constructors call Open at once, passing the IsAgency flag as a parameter. TypedItems then
 * converts the loosely typed Items rows on first read and caches the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Cello
{
    public class ScheduleItemList : DataObject
    {
        #region Attributes & Properties

        /// <summary>
        /// Defaults to false, so the parameterless constructor loads with IsAgency false.
        /// </summary>
        private bool _IsAgency;

        private List<ScheduleItem> _TypedItems;
        public List<ScheduleItem> TypedItems
        {
            get
            {
                // Built only on first access; nothing here rebuilds the cache if Items changes
                // later.
                if (_TypedItems == null)
                {
                    _TypedItems =
                        new List<ScheduleItem>();

                    // Members are resolved at run time, so a row lacking any of these members
                    // throws on first access.
                    foreach (dynamic Item in Items)
                    {
                        // Colour is a packed ARGB integer; for example, -65536 (0xFFFF0000) gives
                        // opaque red.
                        _TypedItems.Add(new ScheduleItem()
                        {
                            ID = Item.ID,
                            Name = Item.Name,
                            From = Item.From,
                            To = Item.To,
                            OperatorDetails = Item.OperatorDetails,
                            BookingLocator = Item.BookingLocator,
                            CrewMemberNotes = Item.CrewMemberNotes,
                            Location = Item.Location,
                            Cabin = Item.Cabin,
                            Days = Item.Days,
                            Type = Item.Type,
                            Contract = Item.Contract,
                            Colour = Color.FromArgb(Item.Colour),
                            IsSystem = Item.IsSystem,
                            IsUsed = Item.IsUsed,
                            EmailOnCreate = Item.EmailOnCreate,
                            EmailOnUpdate = Item.EmailOnUpdate,
                            EmailMandatory = Item.EmailMandatory,
                            LeaveAdjustment = Item.LeaveAdjustment,
                            ShoreAdjustment = Item.ShoreAdjustment
                        });
                    }
                }

                return _TypedItems;
            }
        }

        #endregion

        #region Constructors

        public ScheduleItemList()
        {
            Open();
        }

        public ScheduleItemList(bool IsAgency)
        {
            // Must be set before Open, which reads it to build the query parameter.
            _IsAgency = IsAgency;
            Open();
        }

        #endregion

        #region Open

        public override bool Open()
        {
            AddParameter("IsAgency", _IsAgency);

            return Open("ScheduleItem_List", "ID");
        }

        #endregion
    }
}
