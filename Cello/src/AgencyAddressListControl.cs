/*
 * Shows the addresses linked to one agency in a grid, with Add and Remove buttons beside it.
 * Initialize builds the link list once, binds it to the grid and routes the grid's add, edit,
 * double-click and delete events to New, Edit and Remove. Later calls to Initialize only reload
 * the data. New, Edit and Remove each open a dialog and then call Refresh, which reloads the list
 * before redrawing the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Cello.StandardControls;

namespace Cello
{
   public class AgencyAddressListControl : UserControl
   {
      #region Member Variables

      /// <summary>
      /// Stays null until the first Initialize call. Refresh, New, Edit and Remove all dereference
      /// it, so Initialize must run before any of them.
      /// </summary>
      AgencyAddressLinkList listOfAgencyAddressLinks;
      private System.ComponentModel.IContainer components;
      private Cello.StandardControls.ButtonControl RemoveButton;
      private Cello.StandardControls.ButtonControl AddButton;
      private Cello.StandardControls.GridControl AddressListGrid;
      
      #endregion

      #region Properties

      /// <summary>
      /// Gets the ID of the selected row in the list
      /// </summary>
      /// <value>The selected row ID.</value>
      public int SelectedRowID
      {
         get
         {
            // The grid reports -1 when no row is selected (the designer also starts it at -1), and
            // Edit and Remove both treat -1 as "nothing to act on".
            return AddressListGrid.SelectedID;
         }
      }

      #endregion

      public AgencyAddressListControl()  : base() { InitializeComponent(); }

      /// <summary>
      /// Initializes the Control; populates the Grid & wires the Grid events
      /// </summary>
      /// <param name="agencyID">The ID of the agency whose addresses are listed</param>
      public void Initialize(int agencyID)
      {
         // The null check keeps the grid handlers from being subscribed twice. Without it, a
         // second Initialize call would make every grid click run New, Edit or Remove twice.
         if (listOfAgencyAddressLinks == null)
         {
            listOfAgencyAddressLinks = new AgencyAddressLinkList(agencyID);
            this.AddressListGrid.DataSource = listOfAgencyAddressLinks;

            AddressListGrid.BuildLayoutFromList(new List<string>(new string[] { "Details", "Town", "County", "Postcode", "Country" }));

            AddressListGrid.AddClick += delegate
            {
               this.New();
            };

            AddressListGrid.EditClick += delegate
            {
               this.Edit();
            };

            AddressListGrid.RowDoubleClick += delegate
            {
               this.Edit();
            };

            AddressListGrid.DeleteClick += delegate
            {
               this.Remove();
            };
            // Passing -1 as agencyID disables both buttons.
            this.AddButton.Enabled = agencyID != -1;
            this.RemoveButton.Enabled = agencyID != -1;
         }
         else
         {
            Refresh();
         }
      }

      #region Event Handlers
      
      /// <summary>
      /// Event handler for the 'New' link
      /// </summary>
      private void New()
      {
         // The detail form is opened with -1 for a new address. After OK, the form's ID is added
         // to the list through New(f.ID).
         using (AddressDetailForm f = new AddressDetailForm(-1))
         {
            if (f.ShowDialog() == DialogResult.OK)
            {
               listOfAgencyAddressLinks.New(f.ID);
               this.Refresh();
            }
         }
      }

      /// <summary>
      /// Event handler for the 'Edit' link
      /// </summary>
      private void Edit()
      {
         // Returns early on an empty list or when no row is selected, so the detail form is never
         // opened without a valid ID.
         if (listOfAgencyAddressLinks.Count < 1) return;

         if (AddressListGrid.SelectedID == -1) return;

         using (AddressDetailForm f = new AddressDetailForm(AddressListGrid.SelectedID))
         {
            if (f.ShowDialog() == DialogResult.OK)
               this.Refresh();
         }
      }

      /// <summary>
      /// Removes the selected address
      /// </summary>
      private void Remove()
      {
         if (listOfAgencyAddressLinks.Count < 1) return;

         if (AddressListGrid.SelectedID == -1) return;

         // Ask the user to confirm the remove
         if (UI.ShowQueryDialog("Would you like to remove this address link?") != DialogResult.Yes) return;

         // Remove the selected address
         StringList error = new StringList();
         // The Address is built from the grid's selected ID, and Remove fills the error list
         // through ref. On failure the reasons are shown and the method returns without
         // refreshing.
         using (Address a = new Address(AddressListGrid.SelectedID))
         {
            if (!a.Remove(ref error))
            {
               UI.ShowErrorDialog("This action could not be completed for the following reason(s):\r\r" + error.Text);
               return;
            }
         }

         this.Refresh();
      }
      #endregion

      #region Public Methods

      /// <summary>
      /// Refresh the Control
      /// </summary>
      public override void Refresh()
      {
         // The finally block turns the busy indicator off even when a reload throws. The list is
         // reloaded before the grid so the grid shows the new data.
         try
         {
            UI.ShowBusy(true);
            this.listOfAgencyAddressLinks.Refresh();
            this.AddressListGrid.Refresh();
            this.AddressListGrid.Focus();
         }
         finally
         {
            UI.ShowBusy(false);
         }
      }
      #endregion

      #region Overidden Methods

      private void RemoveButton_Click(object sender, EventArgs e)
      {
         this.Remove();
      }

      private void AddButton_Click(object sender, EventArgs e)
      {
         this.New();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         // Runs whether disposing is true or false. Data bindings are cleared before the base
         // class tears down the child controls.
         if (this.listOfAgencyAddressLinks != null) { this.listOfAgencyAddressLinks.Dispose(); }
         UI.ClearDataBindings(this);
         base.Dispose(disposing);
      }
      #endregion

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.RemoveButton = new Cello.StandardControls.ButtonControl();
         this.AddButton = new Cello.StandardControls.ButtonControl();
         this.AddressListGrid = new Cello.StandardControls.GridControl();
         this.SuspendLayout();
         // 
         // RemoveButton
         // 
         this.RemoveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.RemoveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.RemoveButton.Location = new System.Drawing.Point(212, 180);
         this.RemoveButton.Name = "RemoveButton";
         this.RemoveButton.Size = new System.Drawing.Size(70, 25);
         this.RemoveButton.TabIndex = 5;
         this.RemoveButton.Text = "Remove";
         this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
         // 
         // AddButton
         // 
         this.AddButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.AddButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.AddButton.Location = new System.Drawing.Point(135, 180);
         this.AddButton.Name = "AddButton";
         this.AddButton.Size = new System.Drawing.Size(70, 25);
         this.AddButton.TabIndex = 4;
         this.AddButton.Text = "Add";
         this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
         // 
         // AddressListGrid
         // 
         this.AddressListGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.AddressListGrid.DataMember = "";
         this.AddressListGrid.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.AddressListGrid.Location = new System.Drawing.Point(2, 2);
         this.AddressListGrid.Name = "AddressListGrid";
         this.AddressListGrid.SelectedID = -1;
         this.AddressListGrid.ShowMenuClick1ItemContext = false;
         this.AddressListGrid.ShowMenuClick4ItemContext = false;
         this.AddressListGrid.ShowMenuClick5ItemContext = false;
         this.AddressListGrid.Size = new System.Drawing.Size(279, 171);
         this.AddressListGrid.TabIndex = 108;
         // 
         // AgencyAddressListControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.BackColor = Color.Transparent;
         this.Controls.Add(this.RemoveButton);
         this.Controls.Add(this.AddButton);
         this.Controls.Add(this.AddressListGrid);
         this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Name = "AgencyAddressListControl";
         this.Size = new System.Drawing.Size(283, 205);
         this.ResumeLayout(false);

      }

      #endregion

   }
}
