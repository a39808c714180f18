/*
 * Loads the ContractCustomName_List result into this DataObject as soon as it is constructed, and
 * writes its fields back through ContractCustomName_Update. Save reads each named field from the
 * loaded data and copies it into a separate, short-lived DataObject as a parameter with the same
 * name plus an @ prefix. The update runs on that object rather than on this object's own
 * parameters. Open must have run before Save can read any field, and the constructor makes sure of
 * that. Save sends 124 parameters: four tab fields plus thirty each of the UserField, UserValue,
 * UserDate and UserFlag groups.
 */
#region


#endregion

namespace Cello
{
    public class ContractCustomName : DataObject
    {
        /// <summary>
        /// Loads the list on construction so that GetField has data to read when Save is called.
        /// The bool from Open is dropped here; only a direct call to Open reports whether loading
        /// worked.
        /// </summary>
        public ContractCustomName()
        {
            Open();
        }

        /// <summary>
        /// Empties the parameter list before opening, so parameters left over from an earlier call
        /// on this object are not sent with the list request. The list takes no parameters of its
        /// own.
        /// </summary>
        public override bool Open()
        {
            ClearParameters();
            return Open("ContractCustomName_List");
        }

        /// <summary>
        /// Builds every update parameter from the currently loaded field values and returns the
        /// bool from Execute unchanged. Nothing here reloads this object, so after a save its data
        /// is still what it held before. A field changed through this object is saved only if it is
        /// one of the 124 names listed below. Adding a field means adding a matching pair of names
        /// here, written the same way on both sides.
        /// </summary>
        public bool Save()
        {
            // A separate DataObject keeps the update's parameters apart from this object's list
            // parameters. The using block disposes it once Execute returns, and also when an
            // exception is thrown partway through.
            using (DataObject info = new DataObject())
            {
                // The four tab fields come first. In each pair, the parameter name is the field
                // name with an @ in front, so renaming one side alone would send the wrong or a
                // missing value.
                info.AddParameter("@CustomTab", GetField("CustomTab"));
                info.AddParameter("@Custom01Tab", GetField("Custom01Tab"));
                info.AddParameter("@Custom02Tab", GetField("Custom02Tab"));
                info.AddParameter("@Custom03Tab", GetField("Custom03Tab"));

                // Thirty UserField entries follow, numbered with two digits from 01 to 30. Field
                // 7, for example, is read as UserField07 and sent as @UserField07, so a new entry
                // must keep the zero padding.
                info.AddParameter("@UserField01", GetField("UserField01"));
                info.AddParameter("@UserField02", GetField("UserField02"));
                info.AddParameter("@UserField03", GetField("UserField03"));
                info.AddParameter("@UserField04", GetField("UserField04"));
                info.AddParameter("@UserField05", GetField("UserField05"));
                info.AddParameter("@UserField06", GetField("UserField06"));
                info.AddParameter("@UserField07", GetField("UserField07"));
                info.AddParameter("@UserField08", GetField("UserField08"));
                info.AddParameter("@UserField09", GetField("UserField09"));
                info.AddParameter("@UserField10", GetField("UserField10"));
                info.AddParameter("@UserField11", GetField("UserField11"));
                info.AddParameter("@UserField12", GetField("UserField12"));
                info.AddParameter("@UserField13", GetField("UserField13"));
                info.AddParameter("@UserField14", GetField("UserField14"));
                info.AddParameter("@UserField15", GetField("UserField15"));
                info.AddParameter("@UserField16", GetField("UserField16"));
                info.AddParameter("@UserField17", GetField("UserField17"));
                info.AddParameter("@UserField18", GetField("UserField18"));
                info.AddParameter("@UserField19", GetField("UserField19"));
                info.AddParameter("@UserField20", GetField("UserField20"));
                info.AddParameter("@UserField21", GetField("UserField21"));
                info.AddParameter("@UserField22", GetField("UserField22"));
                info.AddParameter("@UserField23", GetField("UserField23"));
                info.AddParameter("@UserField24", GetField("UserField24"));
                info.AddParameter("@UserField25", GetField("UserField25"));
                info.AddParameter("@UserField26", GetField("UserField26"));
                info.AddParameter("@UserField27", GetField("UserField27"));
                info.AddParameter("@UserField28", GetField("UserField28"));
                info.AddParameter("@UserField29", GetField("UserField29"));
                info.AddParameter("@UserField30", GetField("UserField30"));

                // The UserValue group uses the same numbering from 01 to 30 and the same rule that
                // each parameter name mirrors its field name exactly.
                info.AddParameter("@UserValue01", GetField("UserValue01"));
                info.AddParameter("@UserValue02", GetField("UserValue02"));
                info.AddParameter("@UserValue03", GetField("UserValue03"));
                info.AddParameter("@UserValue04", GetField("UserValue04"));
                info.AddParameter("@UserValue05", GetField("UserValue05"));
                info.AddParameter("@UserValue06", GetField("UserValue06"));
                info.AddParameter("@UserValue07", GetField("UserValue07"));
                info.AddParameter("@UserValue08", GetField("UserValue08"));
                info.AddParameter("@UserValue09", GetField("UserValue09"));
                info.AddParameter("@UserValue10", GetField("UserValue10"));
                info.AddParameter("@UserValue11", GetField("UserValue11"));
                info.AddParameter("@UserValue12", GetField("UserValue12"));
                info.AddParameter("@UserValue13", GetField("UserValue13"));
                info.AddParameter("@UserValue14", GetField("UserValue14"));
                info.AddParameter("@UserValue15", GetField("UserValue15"));
                info.AddParameter("@UserValue16", GetField("UserValue16"));
                info.AddParameter("@UserValue17", GetField("UserValue17"));
                info.AddParameter("@UserValue18", GetField("UserValue18"));
                info.AddParameter("@UserValue19", GetField("UserValue19"));
                info.AddParameter("@UserValue20", GetField("UserValue20"));
                info.AddParameter("@UserValue21", GetField("UserValue21"));
                info.AddParameter("@UserValue22", GetField("UserValue22"));
                info.AddParameter("@UserValue23", GetField("UserValue23"));
                info.AddParameter("@UserValue24", GetField("UserValue24"));
                info.AddParameter("@UserValue25", GetField("UserValue25"));
                info.AddParameter("@UserValue26", GetField("UserValue26"));
                info.AddParameter("@UserValue27", GetField("UserValue27"));
                info.AddParameter("@UserValue28", GetField("UserValue28"));
                info.AddParameter("@UserValue29", GetField("UserValue29"));
                info.AddParameter("@UserValue30", GetField("UserValue30"));

                // The UserDate group covers 01 to 30 the same way. Each value is passed on exactly
                // as GetField returns it, with no conversion here.
                info.AddParameter("@UserDate01", GetField("UserDate01"));
                info.AddParameter("@UserDate02", GetField("UserDate02"));
                info.AddParameter("@UserDate03", GetField("UserDate03"));
                info.AddParameter("@UserDate04", GetField("UserDate04"));
                info.AddParameter("@UserDate05", GetField("UserDate05"));
                info.AddParameter("@UserDate06", GetField("UserDate06"));
                info.AddParameter("@UserDate07", GetField("UserDate07"));
                info.AddParameter("@UserDate08", GetField("UserDate08"));
                info.AddParameter("@UserDate09", GetField("UserDate09"));
                info.AddParameter("@UserDate10", GetField("UserDate10"));
                info.AddParameter("@UserDate11", GetField("UserDate11"));
                info.AddParameter("@UserDate12", GetField("UserDate12"));
                info.AddParameter("@UserDate13", GetField("UserDate13"));
                info.AddParameter("@UserDate14", GetField("UserDate14"));
                info.AddParameter("@UserDate15", GetField("UserDate15"));
                info.AddParameter("@UserDate16", GetField("UserDate16"));
                info.AddParameter("@UserDate17", GetField("UserDate17"));
                info.AddParameter("@UserDate18", GetField("UserDate18"));
                info.AddParameter("@UserDate19", GetField("UserDate19"));
                info.AddParameter("@UserDate20", GetField("UserDate20"));
                info.AddParameter("@UserDate21", GetField("UserDate21"));
                info.AddParameter("@UserDate22", GetField("UserDate22"));
                info.AddParameter("@UserDate23", GetField("UserDate23"));
                info.AddParameter("@UserDate24", GetField("UserDate24"));
                info.AddParameter("@UserDate25", GetField("UserDate25"));
                info.AddParameter("@UserDate26", GetField("UserDate26"));
                info.AddParameter("@UserDate27", GetField("UserDate27"));
                info.AddParameter("@UserDate28", GetField("UserDate28"));
                info.AddParameter("@UserDate29", GetField("UserDate29"));
                info.AddParameter("@UserDate30", GetField("UserDate30"));

                // The UserFlag group is the last set of thirty. With it, the total reaches 4 + 30
                // × 4 = 124 parameters on one request.
                info.AddParameter("@UserFlag01", GetField("UserFlag01"));
                info.AddParameter("@UserFlag02", GetField("UserFlag02"));
                info.AddParameter("@UserFlag03", GetField("UserFlag03"));
                info.AddParameter("@UserFlag04", GetField("UserFlag04"));
                info.AddParameter("@UserFlag05", GetField("UserFlag05"));
                info.AddParameter("@UserFlag06", GetField("UserFlag06"));
                info.AddParameter("@UserFlag07", GetField("UserFlag07"));
                info.AddParameter("@UserFlag08", GetField("UserFlag08"));
                info.AddParameter("@UserFlag09", GetField("UserFlag09"));
                info.AddParameter("@UserFlag10", GetField("UserFlag10"));
                info.AddParameter("@UserFlag11", GetField("UserFlag11"));
                info.AddParameter("@UserFlag12", GetField("UserFlag12"));
                info.AddParameter("@UserFlag13", GetField("UserFlag13"));
                info.AddParameter("@UserFlag14", GetField("UserFlag14"));
                info.AddParameter("@UserFlag15", GetField("UserFlag15"));
                info.AddParameter("@UserFlag16", GetField("UserFlag16"));
                info.AddParameter("@UserFlag17", GetField("UserFlag17"));
                info.AddParameter("@UserFlag18", GetField("UserFlag18"));
                info.AddParameter("@UserFlag19", GetField("UserFlag19"));
                info.AddParameter("@UserFlag20", GetField("UserFlag20"));
                info.AddParameter("@UserFlag21", GetField("UserFlag21"));
                info.AddParameter("@UserFlag22", GetField("UserFlag22"));
                info.AddParameter("@UserFlag23", GetField("UserFlag23"));
                info.AddParameter("@UserFlag24", GetField("UserFlag24"));
                info.AddParameter("@UserFlag25", GetField("UserFlag25"));
                info.AddParameter("@UserFlag26", GetField("UserFlag26"));
                info.AddParameter("@UserFlag27", GetField("UserFlag27"));
                info.AddParameter("@UserFlag28", GetField("UserFlag28"));
                info.AddParameter("@UserFlag29", GetField("UserFlag29"));
                info.AddParameter("@UserFlag30", GetField("UserFlag30"));
                // Runs the update on the parameter-carrying object before it is disposed. The
                // returned bool is Save's only indication of success.
                return info.Execute("ContractCustomName_Update");
            } //End Using

        } //End Function Save

        /// <summary>
        /// Hands straight to the base Refresh; the override adds no behavior of its own.
        /// </summary>
        public override bool Refresh()
        {
            return base.Refresh();
        }
    } /* End Of Class ContractCustomName */
}
