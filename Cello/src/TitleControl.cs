/*
 * Shows a title bar whose button hides or shows a details panel supplied by the caller. AddPanel
 * must run first, because Maximized ignores writes until a panel is attached.
 */
using System;
using System.Windows.Forms;
using Cello.StandardControls;
namespace Cello
{
    public partial class TitleControl : UserControl
    {
        public bool Maximized {
            get {
                return _Maximized;
            }
            set {
                // Without a panel, the stored state and the button text stay as they were.
                if (DetailsPanel == null) {
                    return;
                }
                _Maximized = value;
                DetailsPanel.Visible = Maximized;
                ResizeButton.Text = Maximized ? "Collapse" : "Expand";
            }
        }

        private bool _Maximized = true;
        public string Title {
            get {
                return TitleTextLabel.Text;
            }
            set {
                TitleTextLabel.Text = value;
            }
        }

        public TitleControl()
        {
            InitializeComponent();
        }

        public void AddPanel(FlowLayoutPanel detailsPanel)
        {
            // Only the first panel is kept; later calls do nothing.
            if (DetailsPanel != null) {
                return;
            }
            DetailsPanel = detailsPanel;
            Controls.Add(DetailsPanel);
            // Its top sits at the minimum height, just below the title row.
            DetailsPanel.Location = new System.Drawing.Point(2, MinimumSize.Height);
        }

        private void ResizeButton_Click(object sender, EventArgs e)
        {
            ResizeControl();
        }

        private void ResizeControl() {
            Maximized = !Maximized;
        }

        public void SetDetailsPanelWidth() {
            if (DetailsPanel == null) {
                return;
            }
            // Leaves a 10-pixel margin, so a 717-pixel control gives a 707-pixel panel.
            DetailsPanel.Width = Width - 10;
        }
    }
}
