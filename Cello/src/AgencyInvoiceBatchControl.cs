/*
 * Shows one batch of contractor entries as a stacked list of row controls, each with an
 * Expand/Collapse button beneath and a thin black divider below. The constructor with arguments
 * sets the title labels, builds the rows with Create, adds the black border strips, then lays
 * everything out with AllignControls. Three parallel lists hold the rows, buttons and dividers,
 * and the same index refers to the same entry in each. Relayout recomputes every row's vertical
 * position from the rows above it and then sets this control's height to fit. The public methods
 * give batch-wide selection, CSV export, width changes and a name search over the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Control for viewing a batch of contractor entries on an agency invoice
    /// </summary>
    public class AgencyInvoiceBatchControl : UserControl
    {
        /// <summary>
        /// Sum of every created row's totalValue, added up once in Create and not recalculated
        /// afterwards.
        /// </summary>
        public decimal ValueInCurrency;
        /// <summary>
        /// Same value as ContractorControlCount: the number of row controls built from the set.
        /// </summary>
        public int Crew { get { return ContractorControls.Count;} }
        public int ContractorControlCount { get { return ContractorControls.Count; } }

        /// <summary>
        /// The rows, in creation order. Index i here matches index i in ResizeButtons and DivBoxes,
        /// because all three lists grow together in each pass of Create.
        /// </summary>
        private List<AgencyInvoiceContractorControl> ContractorControls = new List<AgencyInvoiceContractorControl>();
        private List<Button> ResizeButtons = new List<Button>();
        private List<GroupBox> DivBoxes = new List<GroupBox>();
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label IdentityLabel1;
        private System.Windows.Forms.Label IdentityLabel2;
        private System.Windows.Forms.GroupBox div3Box;

        /// <summary>
        /// Default constructor used for the design mode
        /// </summary>
        public AgencyInvoiceBatchControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor building one contractor control per entry of the set,
        /// titled by the given titles.
        /// </summary>
        public AgencyInvoiceBatchControl(string View, KeyValuePair<int,List<int>> Set, List<string> Titles, int ControlCount)
        {
            InitializeComponent();
            Initialize(View, Set, Titles, ControlCount);
        }
        /// <summary>
        /// Titles must hold at least two entries. Set.Value must hold at least one, because the
        /// first row's colour is read at the end.
        /// </summary>
        private void Initialize(string View, KeyValuePair<int, List<int>> Set, List<string> Titles, int ControlCount)
        {
            // An empty first title collapses its label and hides the divider under the title area.
            if (Titles[0] == "")
            {
                IdentityLabel1.Height = 0; 
                div3Box.Visible = false;

            }
            if (Titles[1] == "")
            {
                IdentityLabel2.Height = 0;
            }
            IdentityLabel1.Text = Titles[0];
            IdentityLabel2.Text = Titles[1];
            // Puts the second title 10 pixels to the right of the first label's current right
            // edge.
            IdentityLabel2.Location = new Point(IdentityLabel1.Location.X + IdentityLabel1.Width + 10, IdentityLabel2.Location.Y);
            // Create must run before AllignControls. The layout indexes all three lists and looks
            // up the border strips that Create adds.
            Create(Set, ControlCount);
            AllignControls();
            this.BackColor = ContractorControls[0].BackColor;
        }

        /// <summary>
        /// Creates the contractor controls with their resize buttons and dividers.
        /// </summary>
        private void Create(KeyValuePair<int, List<int>> Set, int ControlCount)
        {
            foreach(int item in Set.Value)
            {
                // Each row gets its id from the set and its position in the batch.
                AgencyInvoiceContractorControl newContractorControl = new AgencyInvoiceContractorControl(item, ContractorControls.Count);
                int X_pos = 2;
                // Starting position spaced 35 pixels per earlier row. For example, the third entry
                // (two dividers so far) starts at 75. AllignControls later replaces the Y value.
                int Y_pos = (35 * DivBoxes.Count) + 5;
                if (IdentityLabel1.Text == "")
                {
                    Y_pos += IdentityLabel1.Height + 5;
                }
                newContractorControl.Name = "newContractorControl" + DivBoxes.Count;
                newContractorControl.Location = new System.Drawing.Point(X_pos, Y_pos);
                newContractorControl.Height = 35;
                newContractorControl.Width = (this.Width - 15);
                // ControlCount shifts the parity of the alternating shade. With ControlCount 3,
                // the first entry (index 0) is odd and gets AliceBlue, and the second gets
                // Honeydew.
                if (((ControlCount+ContractorControls.Count) % 2) == 0)
                {
                    newContractorControl.BackColor = Color.Honeydew;
                } else
                {
                    newContractorControl.BackColor = Color.AliceBlue;
                }
                this.Controls.Add(newContractorControl);
                ContractorControls.Add(newContractorControl);
                // The batch total is taken when the row is built, so later changes to a row do not
                // reach ValueInCurrency.
                ValueInCurrency += newContractorControl.totalValue;
                

                Button newResize = new Button();
                // X is computed from the button's width before its size is set below, keeping the
                // button about 25 pixels in from the row's right edge.
                X_pos = newContractorControl.Location.X + newContractorControl.Width - (newResize.Width + 25);
                Y_pos = 10 + ((35 * DivBoxes.Count) + 5);
                // Suffixing with DivBoxes.Count gives each button a unique name equal to its
                // index. ResizeControl relies on this name to find the matching row.
                newResize.Name = "newResizeButton" + DivBoxes.Count;
                newResize.Location = new System.Drawing.Point(X_pos, Y_pos);
                newResize.Size = new System.Drawing.Size(75, 23);
                newResize.Text = "Expand";
                newResize.Click += new System.EventHandler(ResizeButton_Click);
                newResize.BringToFront();
                newResize.BackColor = SystemColors.ButtonFace;
                this.Controls.Add(newResize);
                ResizeButtons.Add(newResize);

                System.Windows.Forms.GroupBox divBox = new System.Windows.Forms.GroupBox();
                X_pos = 3;
                Y_pos = newContractorControl.Location.Y + newContractorControl.Height + 2;
                divBox.Name = "newdivBox" + DivBoxes.Count;
                divBox.Location = new System.Drawing.Point(X_pos, Y_pos);
                divBox.Size = new System.Drawing.Size(this.Width - 3, 2);
                divBox.BackColor = Color.Black;
                divBox.BringToFront();
                this.Controls.Add(divBox);
                DivBoxes.Add(divBox);
            }
            CreateBorders();
        }

        /// <summary>
        /// Adds three 2-pixel black strips along the top, left and right. AllignControls and
        /// ChangeWidth find them by these names, so this must run before either is called.
        /// </summary>
        private void CreateBorders()
        {
            GroupBox TopBorder = new System.Windows.Forms.GroupBox();
            int X_pos = 0;
            int Y_pos = 0;
            TopBorder.Name = "TopBorder";
            TopBorder.Location = new Point(X_pos, Y_pos);
            TopBorder.Size = new Size(this.Width, 2);
            TopBorder.BackColor = System.Drawing.Color.Black;
            TopBorder.Anchor = (AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left);
            TopBorder.BringToFront();
            this.Controls.Add(TopBorder);

            GroupBox LeftBorder = new System.Windows.Forms.GroupBox();
            X_pos = 0;
            Y_pos = 0;
            LeftBorder.Name = "LeftBorder";
            LeftBorder.Location = new Point(X_pos, Y_pos);
            LeftBorder.Size = new Size(2, this.Height);
            LeftBorder.BackColor = System.Drawing.Color.Black;
            LeftBorder.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom);
            LeftBorder.BringToFront();
            this.Controls.Add(LeftBorder);

            GroupBox RightBorder = new System.Windows.Forms.GroupBox();
            // The right strip sits 2 pixels past the first row's right edge. Every row shares that
            // edge because all rows get the same width.
            X_pos = ContractorControls[0].Location.X + ContractorControls[0].Width + 2;
            Y_pos = 0;
            RightBorder.Name = "RightBorder";
            RightBorder.Location = new Point(X_pos, Y_pos);
            RightBorder.Size = new Size(2, this.Height);
            RightBorder.BackColor = System.Drawing.Color.Black;
            RightBorder.Anchor = (AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom);
            RightBorder.BringToFront();
            this.Controls.Add(RightBorder);
        }

        /// <summary>
        /// Event for clicking Expand/Collapse button.
        /// Extablished in the Create() function
        /// </summary>
        private void ResizeButton_Click(object sender, EventArgs e)
        {
            ResizeControl(sender);
        }
        /// <summary>
        /// Expands/Collapses all nested controls.
        /// </summary>
        public void ResizeAll(Boolean Expand)
        {
            // Relayout runs after each row changes, so every later row is placed using the heights
            // already updated.
            for (int i = 0; i < ContractorControls.Count; i++)
            {
                ContractorControls[i].ResizeControl(Expand);
                AllignControls();

                if (Expand)
                {
                    ResizeButtons[i].Text = "Collapse";
                } else
                {
                    ResizeButtons[i].Text = "Expand";
                }
            }
        }

        /// <summary>
        /// Toggles the clicked button's text and expands/collapses
        /// the contractor control that belongs to it.
        /// </summary>
        private void ResizeControl(object sender)
        {
            int arrayIndex = 0;
            Boolean Expand = true; 
            // The button's own text holds its state. "Expand" means the row is collapsed now and
            // is about to be expanded.
            if (((Button)sender).Text == "Expand")
            {
                ((Button)sender).Text = "Collapse";
                Expand = true;
            }
            else
            {
                ((Button)sender).Text = "Expand";
                Expand = false;
            }
            // Finds the row by matching the clicked button's name, then uses the button's list
            // index as the row index.
            foreach (Button button in ResizeButtons)
            {
                if (button.Name == ((Button)sender).Name)
                {
                    arrayIndex = ResizeButtons.IndexOf(button);
                    ContractorControls[arrayIndex].ResizeControl(Expand);
                    AllignControls();
                }
            }
        }

        /// <summary>
        /// Restacks rows top to bottom. The first row goes at 3, or at the label height plus 8 when
        /// there is a title. Each later row goes 8 pixels below the bottom of the one above, with
        /// its button 5 pixels below the row's top. For example, with a 20-pixel label and a
        /// 35-pixel first row, the first row is at 28 and its button at 33. The second row is at 71
        /// and its button at 79.
        /// </summary>
        private void AllignControls()
        {
            int Max_Y = 0;
            for (int i = 0; i < ResizeButtons.Count; i++)
            {
                if (i == 0)
                {
                    if (IdentityLabel1.Text == "")
                    {
                        ContractorControls[i].Location = new Point(ContractorControls[i].Location.X, 3);
                        ResizeButtons[i].Location = new Point(ResizeButtons[i].Location.X, 8);
                    } else
                    {
                        ContractorControls[i].Location = new Point(ContractorControls[i].Location.X, IdentityLabel1.Height + 8);
                        ResizeButtons[i].Location = new Point(ResizeButtons[i].Location.X, IdentityLabel1.Height + 13);
                    }
                }
                if (i != 0)
                {
                    int previous_Y = ContractorControls[i - 1].Location.Y + ContractorControls[i - 1].Height + 8;
                    ContractorControls[i].Location = new Point(ContractorControls[i].Location.X, previous_Y);
                    ResizeButtons[i].Location = new Point(ResizeButtons[i].Location.X, previous_Y + 8);
                }
                // The divider follows 2 pixels under its row's bottom, whatever height the row now
                // has.
                DivBoxes[i].Location = new Point(DivBoxes[i].Location.X, ContractorControls[i].Location.Y + ContractorControls[i].Height + 2);
                ResizeButtons[i].BringToFront();
            }
            for (int i = 0; i < ContractorControls.Count; i++)
            {
                if (ContractorControls[i].Height + ContractorControls[i].Location.Y > Max_Y )
                {
                    Max_Y = ContractorControls[i].Height + ContractorControls[i].Location.Y;
                }
            }
            // Brings the border strips to the front so they are drawn over the rows and buttons.
            this.Controls["TopBorder"].BringToFront();
            this.Controls["LeftBorder"].BringToFront();
            this.Controls["RightBorder"].BringToFront();
            // The control grows or shrinks to the lowest row bottom plus 2, so the parent sees a
            // height that fits the current expand state.
            this.Height = Max_Y + 2;
        }
        public void SelectAllBoxes(Boolean Checked)
        {
            foreach (AgencyInvoiceContractorControl item in ContractorControls)
            {
                item.SelectBox(Checked);
            }
        }

        /// <summary>
        /// A row counts as selected when its TimesheetID is not -1, and that id is what is
        /// returned.
        /// </summary>
        public int[] SelectedIDs()
        {
            List<int> SelectedIDs = new List<int>();
            foreach(AgencyInvoiceContractorControl item in ContractorControls)
            {
                if (item.TimesheetID != -1)
                {
                    SelectedIDs.Add(item.TimesheetID);
                }
            }
            return SelectedIDs.ToArray();
        }

        /// <summary>
        /// Row numbering runs on across rows. After each row, count becomes the number of
        /// '\n'-separated pieces in the output so far. For example, "a\nb\n" splits into 3, so the
        /// next row starts numbering at 3.
        /// </summary>
        public string CSVString()
        {
            string Output = "";
            int count = 1;
            foreach(AgencyInvoiceContractorControl item in ContractorControls)
            {
                Output += item.CSVString(count);
                count = Output.Split('\n').Length;
            }
            return Output;
        }

        /// <summary>
        /// Same numbering as CSVString, but only rows whose TimesheetID is not -1 are written and
        /// counted.
        /// </summary>
        public string CSVSelected()
        {
            string Output = "";
            int count = 1;
            foreach (AgencyInvoiceContractorControl item in ContractorControls)
            {
                if (item.TimesheetID != -1)
                {
                    Output += item.CSVString(count);
                    count = Output.Split('\n').Length;
                }
            }
            return Output;
        }

        /// <summary>
        /// Call after this control's width changes. Rows become 5 pixels narrower than the control,
        /// and buttons and dividers are re-placed from each row's new width and top.
        /// </summary>
        public void ChangeWidth()
        {
            foreach(AgencyInvoiceContractorControl ContractorControl in ContractorControls)
            {
                ContractorControl.Width = (this.Width-5);
                // The button goes 10 pixels below the row's top and 25 pixels in from its right
                // edge, measured with the button's current width.
                ResizeButtons[ContractorControls.IndexOf(ContractorControl)].Location = new Point( ContractorControl.Location.X + ContractorControl.Width - (ResizeButtons[ContractorControls.IndexOf(ContractorControl)].Width + 25), ContractorControl.Location.Y + 10);
                DivBoxes[ContractorControls.IndexOf(ContractorControl)].Width = ContractorControl.Width;
                // Moves the right strip to the control's right edge. The value is the same for
                // every row.
                this.Controls["RightBorder"].Location = new Point(this.Width - 2, 0);
            }
        }
        /// <summary>
        /// Returns the Y position of the first row whose forename or surname contains the text,
        /// using a case-sensitive match. Returns 0 when nothing matches, which is the same value a
        /// row at the very top would give.
        /// </summary>
        public int Search(string SearchValue)
        {
            foreach (AgencyInvoiceContractorControl ContractorControl in ContractorControls)
            {
                if (ContractorControl.ContractorForename.Contains(SearchValue) || ContractorControl.ContractorSurname.Contains(SearchValue))
                {
                    Point TargetLocation = ContractorControl.Location;
                    return TargetLocation.Y;
                }
            }
            return 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components live in the container. The rows and strips added at
            // run time are child controls that the base Dispose handles.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.IdentityLabel1 = new System.Windows.Forms.Label();
            this.IdentityLabel2 = new System.Windows.Forms.Label();
            this.div3Box = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // IdentityLabel1
            // 
            this.IdentityLabel1.AutoSize = true;
            this.IdentityLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IdentityLabel1.Location = new System.Drawing.Point(4, 4);
            this.IdentityLabel1.Name = "IdentityLabel1";
            this.IdentityLabel1.Size = new System.Drawing.Size(120, 20);
            this.IdentityLabel1.TabIndex = 0;
            this.IdentityLabel1.Text = "Agency/Batch";
            // 
            // IdentityLabel2
            // 
            this.IdentityLabel2.AutoSize = true;
            this.IdentityLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IdentityLabel2.Location = new System.Drawing.Point(195, 7);
            this.IdentityLabel2.Name = "IdentityLabel2";
            this.IdentityLabel2.Size = new System.Drawing.Size(47, 16);
            this.IdentityLabel2.TabIndex = 1;
            this.IdentityLabel2.Text = "Batch";
            // 
            // div3Box
            // 
            this.div3Box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.div3Box.BackColor = System.Drawing.Color.Black;
            this.div3Box.Location = new System.Drawing.Point(0, 34);
            this.div3Box.Name = "div3Box";
            this.div3Box.Size = new System.Drawing.Size(814, 2);
            this.div3Box.TabIndex = 47;
            this.div3Box.TabStop = false;
            // 
            // AgencyInvoiceBatchControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.div3Box);
            this.Controls.Add(this.IdentityLabel2);
            this.Controls.Add(this.IdentityLabel1);
            this.Name = "AgencyInvoiceBatchControl";
            this.Size = new System.Drawing.Size(814, 40);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
