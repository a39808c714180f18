/*
 * Edits one charter record. Given -1, it first inserts a blank charter and keeps the ID the
 * database returns; it then loads active agencies, the charter's guests and its own fields into
 * the controls. Each guest is a GuestControl stacked in a scrolling panel, held in Guests and
 * counted by Count, and the Add button moves one row height with each added or removed row. Save
 * writes every guest before the charter row. Printing copies the form's screen area into a bitmap
 * that the PrintPage handler draws.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cello.StandardControls;
using Janus.Windows.GridEX;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;


namespace Cello
{
	public partial class CharterDetailForm : FormControl
	{
        #region variables

        /// <summary>
        /// The constructor attaches the PrintPage handler, which draws memoryImage, so
        /// CaptureScreen must run before Print.
        /// </summary>
        PrintDocument GuestList = new PrintDocument();

        Bitmap memoryImage;
        /// <summary>
        /// -1 means no charter row exists; it stays -1 when Charter_Add fails, and Initialize then
        /// queries with -1.
        /// </summary>
        private int IDOfCharter = -1;
        /// <summary>
        /// Row index of the next guest control, and the multiplier for its vertical position;
        /// CreateControl and DeleteGuest keep it equal to Guests.Count.
        /// </summary>
        private int Count = 0;
        List<GuestControl> Guests = new List<GuestControl>();

        #endregion

        #region constructor

        public CharterDetailForm(int ID)
		{
			if (ID == -1)
			{
				DataObject objDataObject = new DataObject();
				try
				{
					objDataObject.AddParameter("@Charterer", "");
					objDataObject.AddParameter("@ID", -1, ParameterDirection.Output);

					int IDReturnValue = -1;
                    // Open writes the @ID output value into IDReturnValue; a false result leaves
                    // the form without a charter row.
                    if (objDataObject.Open("Charter_Add", ref IDReturnValue))
                    {
                        this.IDOfCharter = IDReturnValue;
                    }
                    else
                    {
                        this.IDOfCharter = -1;
                    }
                }
				finally
				{
					objDataObject.Dispose();
				}
			}
			else
			{
				this.IDOfCharter = ID;
			}

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Must follow InitializeComponent, since it fills the controls that call creates.
            Initialize();

            GuestList.PrintPage += printDocument1_PrintPage;
        }

        #endregion

        public int ID
        {
            get{ return this.IDOfCharter; }
            set { this.IDOfCharter = value; }
        }

        private void Initialize()
        {
            //Create the agency dataset for the agency combobox
            AgencyList list = new AgencyList();
            list.Status = "Active";
            list.Refresh();
            this.AgencyComboBox.DataSource = list.DataSet;
            this.AgencyComboBox.DisplayMember = list.GetDataBindingName("Name");
            this.AgencyComboBox.ValueMember = list.GetDataBindingName("ID");

            //Load the existing guests
            using (DataObject guestObj = new DataObject())
            {
                guestObj.AddParameter("CharterID", this.IDOfCharter);
                guestObj.Open("CharterGuest_GetByCharterID");

                // Rows are created in query order, so the loop index i matches Count at each
                // CreateControl call.
                for (int i = 0; i < (guestObj.Count); i++)
                {
                    CreateControl(guestObj.GetFieldAsInt(i, "ID"));
                }
                guestObj.Dispose();
            }

            using (DataObject objDataObject = new DataObject())
            {
                objDataObject.AddParameter("ID", this.IDOfCharter);
                objDataObject.Open("Charter_GetByID");
                // Shown as day, full month name and four-digit year; Save parses this text back
                // with DateTime.Parse under the current culture.
                this.StartFastDate.Text = ((DateTime)objDataObject.GetFieldAsDateTime("StartDate")).ToString("dd MMMM yyyy");
                this.EndFastDate.Text = ((DateTime)objDataObject.GetFieldAsDateTime("EndDate")).ToString("dd MMMM yyyy");
                this.AgencyComboBox.SelectedValue = objDataObject.GetFieldAsInt("AgencyID");
                this.ChartererTextBox.Text = objDataObject.GetFieldAsString("Charterer");

                objDataObject.Dispose();
            }
        }

        #region Save

        private void Save()
		{
            DataObject objDataObject = new DataObject();
            try
            {
                // Checks Value, while the saved dates are parsed from Text. An invalid range
                // returns before ShowBusy(true), but the finally block still calls
                // ShowBusy(false).
                if (this.StartFastDate.Value > this.EndFastDate.Value)
                {
                    MessageBox.Show("End time must occur after start time.", "Invalid time", MessageBoxButtons.OK);
                    return;
                }

                UI.ShowBusy(true);
                //Important - must save the guests first because the names, tabs, etc
                //must exist first in the cace of new guests
                foreach (GuestControl guest in Guests)
                {
                    // A guest that throws stops the loop, and the charter row is not updated.
                    guest.Save();
                }

                objDataObject.AddParameter("ID", this.IDOfCharter);
                objDataObject.AddParameter("StartDate", DateTime.Parse(this.StartFastDate.Text));
                objDataObject.AddParameter("EndDate", DateTime.Parse(this.EndFastDate.Text));
                // With no agency selected, -1 is sent as AgencyID.
                if (this.AgencyComboBox.SelectedValue == null)
                {
                    objDataObject.AddParameter("AgencyID", -1);
                }
                else
                {
                    objDataObject.AddParameter("AgencyID", AgencyComboBox.SelectedValue);
                }

                objDataObject.AddParameter("Charterer", this.ChartererTextBox.Text);
                objDataObject.Execute("Charter_UpdateByID");
                // Reached only when every save succeeds; setting it closes the modal form.
                DialogResult = DialogResult.OK;
            }
            finally
            {
                if(objDataObject != null)
                {
                    objDataObject.Dispose();
                }

                UI.ShowBusy(false);
            }
        }

		#endregion

		#region Cancel

		private void Cancel()
		{

		}

		#endregion

        #region UpdateBoundControlsValues

        private void UpdateBoundControlsValues()
        {
        }
		#endregion

        #region User Control Event Handlers

        private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}

        private void AddButton_Click(object sender, EventArgs e)
        {
            this.Add();
        }


        #endregion

        /// <summary>
        /// The guest row is inserted in the database at once, before Save, and its new ID comes
        /// back through the output parameter.
        /// </summary>
        private void Add()
        {
            //Create a new guest
            int newID = 0;
            using (DataObject objDataObject = new DataObject())
            {
                objDataObject.AddParameter("CharterID", this.IDOfCharter);
                objDataObject.AddParameter("ID", -1, ParameterDirection.Output);
                objDataObject.Open("CharterGuest_Add", ref newID);
            }
            CreateControl(newID);
            this.ScrollToBottom(this.guestPanel);
        }

        private void CreateControl(int GuestID)
        {
            GuestControl newGuestControl = new GuestControl();
            newGuestControl.Initialize(GuestID, Count, IDOfCharter);

            int x = this.guestControl1.Location.X;

            //Add the count to the ypos if there are already more than one control;
            int y = this.guestControl1.Location.Y + (this.guestControl1.Height * Count) + guestPanel.AutoScrollPosition.Y;
            newGuestControl.Name = "newGuestControl";
            newGuestControl.Size = guestControl1.Size;
            newGuestControl.Location = new Point(x, y);
            newGuestControl.BringToFront();
            guestPanel.Controls.Add(newGuestControl);
            Guests.Add(newGuestControl);


            //Move the add button down each time a control is added.
            AddButton.Location = new Point(AddButton.Location.X, AddButton.Location.Y + guestControl1.Height);

            Count++;
        }

        public void ScrollToBottom(Panel p)
        {
            // A throwaway control docked to the bottom gives ScrollControlIntoView a target at the
            // panel's end; it is detached and then disposed by the using block.
            using (Control c = new Control() { Parent = p, Dock = DockStyle.Bottom }) { p.ScrollControlIntoView(c); c.Parent = null; }
        }

        /// <summary>
        /// Later rows move up one row height, and DecreaseCount runs on each so their stored index
        /// matches their new position in Guests. This method makes no database call.
        /// </summary>
        public void DeleteGuest(int index)
        {
            guestPanel.Controls.Remove(Guests[index]);
            Guests.RemoveAt(index);
            for (int i = index; i < Guests.Count; i++)
            {
                Guests[i].Location = new Point(Guests[i].Location.X, Guests[i].Location.Y - guestControl1.Height);
                Guests[i].DecreaseCount();
            }
            AddButton.Location = new Point(AddButton.Location.X, AddButton.Location.Y - guestControl1.Height);

            Count--;
        }

        private void AgencyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            object IDOfAgency = this.AgencyComboBox.SelectedValue;

        }

        #region Printing

        /// <summary>
        /// CaptureScreen must run first so that memoryImage exists when PrintPage fires.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            CaptureScreen();
            GuestList.Print();
        }

        private void CaptureScreen()
        {
            Graphics myGraphics = this.CreateGraphics();
            Size s = this.Size;
            memoryImage = new Bitmap(s.Width, s.Height, myGraphics);
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);
            
            // Copies the screen pixels at the form's outer bounds, border included, so whatever is
            // drawn there at that moment, including overlapping windows, lands in the image.
            memoryGraphics.CopyFromScreen(this.Location.X, this.Location.Y, 0, 0, s);
        }

        private void printDocument1_PrintPage(System.Object sender,
       System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The image is drawn at the page's top-left corner at its own pixel size, with no
            // scaling.
            e.Graphics.DrawImage(memoryImage, 0, 0);
        }
        #endregion
    }
}
