/*
 * Pairs a display string with an arbitrary value for list controls. ToString returns the display
 * text, so a control that renders items through ToString shows Display while Value carries the
 * data.
 */
#region


#endregion

namespace Cello
{
    public class ComboObject
    {
        #region Private Variables

        private object val;
        private string display;

        #endregion

        #region Constructors

        public ComboObject(string display, object myvalue)
        {
            this.display = display;
            val = myvalue;
        }

        #endregion

        #region Public Properties

        public object Value
        {
            get { return val; }
            set { val = value; }
        }

        public string Display
        {
            get { return display; }
            set { display = value; }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Returns the display text as given, so a null display yields null here.
        /// </summary>
        public override string ToString()
        {
            return display;
        } //End Function ToString

        #endregion
    } //End Class
}
