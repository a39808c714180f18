/*
 * Shows one rank as a bordered 111×54 box with its name centred in a label, and carries the ID,
 * ReportsToID and Priority that DepartmentTreeControl uses to place it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
	public class DepartmentTreeItemControl : UserControl
	{
		private string rankName;

		private IContainer components = null;

		private Label RankNameLabel;

		public string RankName
		{
			get
			{
				return rankName;
			}
			set
			{
				// The value is kept in a field and also copied to the label, so the label always
				// shows the current name.
				rankName = value;
				RankNameLabel.Text = value;
			}
		}

		public int ID { get; set; }

		public int ReportsToID { get; set; }

		public int Priority { get; set; }

		public DepartmentTreeItemControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			RankNameLabel = new Label();
			SuspendLayout();
			RankNameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			RankNameLabel.Location = new Point(3, 7);
			RankNameLabel.Name = "RankNameLabel";
			RankNameLabel.Size = new Size(105, 39);
			RankNameLabel.TabIndex = 0;
			RankNameLabel.Text = "RankName";
			RankNameLabel.TextAlign = ContentAlignment.MiddleCenter;
			base.AutoScaleMode = AutoScaleMode.Inherit;
			BorderStyle = BorderStyle.FixedSingle;
			base.Controls.Add(RankNameLabel);
			base.Name = "DepartmentTreeItemControl";
			base.Size = new Size(111, 54);
			ResumeLayout(false);
		}
	}
}
