/*
 * Holds one field change and renders it as a name=from>to string.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    public class AuditResults
    {
        public string FieldName { get; set; }
        public string From { get; set; }
        public string To { get; set; }


        public string ChangeString { get
            {
                return Clean(FieldName) + "=" + Clean(From) + ">" + Clean(To);
            } }

        /// <summary>
        /// Removes commas and &gt; so values cannot clash with the separators; a null Item throws.
        /// </summary>
        private string Clean(string Item)
        {
            return Item.Replace(",", "").Replace(">", "");
        }
    }
}
