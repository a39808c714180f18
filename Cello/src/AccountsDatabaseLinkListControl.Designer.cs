using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello
{	
	partial class AccountsDatabaseLinkListControl
	{
			#region Field Members
				private System.ComponentModel.IContainer components;
				private System.Windows.Forms.ListBox accountsDatabaseLinkListBox;
				private Cello.StandardControls.ButtonControl removeButton;
				private Cello.StandardControls.ButtonControl editButton;
				private Cello.StandardControls.ButtonControl addButton;
				private System.Windows.Forms.ContextMenu listContextMenu;
				private System.Windows.Forms.MenuItem listContextMenuAddItem;
				private System.Windows.Forms.MenuItem menuItem2;
				private System.Windows.Forms.MenuItem listContextMenuEditItem;
				private System.Windows.Forms.MenuItem menuItem4;
				private System.Windows.Forms.MenuItem listContextMenuRemoveItem;
				private System.Windows.Forms.Label listEmptyLabel;
			#endregion

			#region Windows Form Designer
				private void InitializeComponent()
				{
					this.accountsDatabaseLinkListBox = new System.Windows.Forms.ListBox();
					this.removeButton = new Cello.StandardControls.ButtonControl();
					this.editButton = new Cello.StandardControls.ButtonControl();
					this.addButton = new Cello.StandardControls.ButtonControl();
					this.listContextMenu = new System.Windows.Forms.ContextMenu();
					this.listContextMenuAddItem = new System.Windows.Forms.MenuItem();
					this.menuItem2 = new System.Windows.Forms.MenuItem();
					this.listContextMenuEditItem = new System.Windows.Forms.MenuItem();
					this.menuItem4 = new System.Windows.Forms.MenuItem();
					this.listContextMenuRemoveItem = new System.Windows.Forms.MenuItem();
					this.listEmptyLabel = new System.Windows.Forms.Label();
					this.SuspendLayout();
					// 
					// accountsDatabaseLinkListBox
					// 
					this.accountsDatabaseLinkListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
					this.accountsDatabaseLinkListBox.FormattingEnabled = true;
					this.accountsDatabaseLinkListBox.Location = new System.Drawing.Point(2, 2);
					this.accountsDatabaseLinkListBox.Name = "accountsDatabaseLinkListBox";
					this.accountsDatabaseLinkListBox.Size = new System.Drawing.Size(241, 147);
					this.accountsDatabaseLinkListBox.TabIndex = 0;
					this.accountsDatabaseLinkListBox.DoubleClick += new System.EventHandler(this.accountsDatabaseLinkListBox_DoubleClick);
					// 
					// removeButton
					// 
					this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
					this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
					this.removeButton.Location = new System.Drawing.Point(253, 64);
					this.removeButton.Name = "removeButton";
					this.removeButton.Size = new System.Drawing.Size(70, 23);
					this.removeButton.TabIndex = 3;
					this.removeButton.Text = "Remove";
					this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
					// 
					// editButton
					// 
					this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
					this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
					this.editButton.Location = new System.Drawing.Point(253, 33);
					this.editButton.Name = "editButton";
					this.editButton.Size = new System.Drawing.Size(70, 23);
					this.editButton.TabIndex = 2;
					this.editButton.Text = "Edit";
					this.editButton.Click += new System.EventHandler(this.editButton_Click);
					// 
					// addButton
					// 
					this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
					this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
					this.addButton.Location = new System.Drawing.Point(253, 2);
					this.addButton.Name = "addButton";
					this.addButton.Size = new System.Drawing.Size(70, 23);
					this.addButton.TabIndex = 1;
					this.addButton.Text = "Add";
					this.addButton.Click += new System.EventHandler(this.addButton_Click);
					// 
					// listContextMenu
					// 
					this.listContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.listContextMenuAddItem,
            this.menuItem2,
            this.listContextMenuEditItem,
            this.menuItem4,
            this.listContextMenuRemoveItem});
					// 
					// listContextMenuAddItem
					// 
					this.listContextMenuAddItem.Index = 0;
					this.listContextMenuAddItem.Text = "Add";
					this.listContextMenuAddItem.Click += new System.EventHandler(this.addButton_Click);
					// 
					// menuItem2
					// 
					this.menuItem2.Index = 1;
					this.menuItem2.Text = "-";
					// 
					// listContextMenuEditItem
					// 
					this.listContextMenuEditItem.Index = 2;
					this.listContextMenuEditItem.Text = "Edit";
					this.listContextMenuEditItem.Click += new System.EventHandler(this.editButton_Click);
					// 
					// menuItem4
					// 
					this.menuItem4.Index = 3;
					this.menuItem4.Text = "-";
					// 
					// listContextMenuRemoveItem
					// 
					this.listContextMenuRemoveItem.Index = 4;
					this.listContextMenuRemoveItem.Text = "Remove";
					this.listContextMenuRemoveItem.Click += new System.EventHandler(this.removeButton_Click);
					// 
					// listEmptyLabel
					// 
					this.listEmptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
					this.listEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
					this.listEmptyLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.listEmptyLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
					this.listEmptyLabel.Location = new System.Drawing.Point(5, 11);
					this.listEmptyLabel.Name = "listEmptyLabel";
					this.listEmptyLabel.Size = new System.Drawing.Size(232, 13);
					this.listEmptyLabel.TabIndex = 108;
					this.listEmptyLabel.Text = "No items to display in this list.";
					this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
					this.listEmptyLabel.UseMnemonic = false;
					// 
					// AccountsDatabaseLinkListControl
					// 
					this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
					this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
					this.BackColor = System.Drawing.Color.Transparent;
					this.Controls.Add(this.listEmptyLabel);
					this.Controls.Add(this.removeButton);
					this.Controls.Add(this.editButton);
					this.Controls.Add(this.addButton);
					this.Controls.Add(this.accountsDatabaseLinkListBox);
					this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.Name = "AccountsDatabaseLinkListControl";
					this.Size = new System.Drawing.Size(325, 151);
					this.ResumeLayout(false);

				}

			#endregion
		}
}
