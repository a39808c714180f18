/*
 * Shows a read-only, multi-line label as the value part of a base control, with the caption
 * right-aligned and the value text aligned top-left. Its padding depends on inline layout and
 * height, and its state is pinned to read-only.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cello.StandardControls
{
    public class LabelControl : BaseControl
    {
        protected Label TypedControl
        {
            get { return (Label)ValueControl; }
            set { ValueControl = value; }
        }

        public override object Binding
        {
            get { return TypedControl.Text; }
            set { TypedControl.Text = value.ToString(); }
        }

        public LabelControl()
        {
            MultiLine = true;
        }

        /// <summary>
        /// Runs on each layout check, so the caption alignment and the 110×25 minimum size are set
        /// again every time; non-inline layout gets a top padding of 3 only at exactly 45 pixels
        /// high.
        /// </summary>
        protected override void PositionsChecked()
        {
            TextLabel.TextAlign = ContentAlignment.TopRight;
            MinimumSize = new Size(110,25);

            if (Inline) ValuePanel.Padding = new Padding(3, 0, 3, 3);
            else ValuePanel.Padding = Height == 45 ? new Padding(3, 3, 3, 3) : new Padding(3, 1, 3, 3);
        }

        protected override Control GetValueControl()
        {
            if(ValueControl != null) return ValueControl;
            var returnControl = new Label();
            returnControl.TextAlign = ContentAlignment.TopLeft;

            return returnControl;
        }

        public override void SetState(ControlState NewState)
        {
            // Whatever state is asked for, the label is always put in the ReadOnly state.
            base.SetState(ControlState.ReadOnly);
        }
    }
}
