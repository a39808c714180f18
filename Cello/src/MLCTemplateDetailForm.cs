/*
 * Edits one template: its header fields, up to ten documents picked with the line buttons on the
 * Guide tab, and fourteen page controls. The constructors build the template, then Initialize
 * fills the header fields, loads the documents into Items and loads each page control. While
 * editing, Items is the working copy: the description and text editors show one document,
 * LastLineNumber records which one, and SetLastLine copies the editors back into Items before
 * another document is shown or anything is saved. Save writes the template first, then every
 * document in list order, then all fourteen page controls.
 */
using Cello;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello
{
    public partial class MLCTemplateDetailForm : Cello.StandardControls.FormControl
    {
        MLCTemplate Template;
        MLCTemplateItemList Items;
        MLCTemplatePageList Pages;

        /// <summary>
        /// Index into Items of the document now in the editors. SetItemLineNo sets it, and
        /// SetLastLine writes back to it unless it is -1.
        /// </summary>
        int LastLineNumber ;
        
        /// <summary>
        /// True for a template made from -1 or through the duplicate constructor. Only then do
        /// name, flag and version stay editable.
        /// </summary>
        bool IsNew;

        public MLCTemplateDetailForm(int TemplateID)
        {
            InitializeComponent();

            if(TemplateID== -1)
            {
                IsNew = true;
            }

            Template = new MLCTemplate(TemplateID);

            Initialize();
        }

        public MLCTemplateDetailForm(int TemplateID,int DuplicateID)
        {
            // Set before Initialize runs, because Initialize reads it to decide whether the header
            // fields stay enabled.
            IsNew = true;

            InitializeComponent();

            Template = new MLCTemplate(TemplateID,DuplicateID);

            Initialize();
        }

        void Initialize()
        {
            NameTextControl.Text = Template.GetFieldAsString("Name");
            FlagTextControl.Text = Template.GetFieldAsString("Flag");
            VersionTextControl.Text = Template.GetFieldAsString("Version");
            CreatedByTextControl.Text = Template.GetFieldAsString("CreatedBy");

            if(!IsNew)
            {
                NameTextControl.Enabled = false;
                FlagTextControl.Enabled = false;
                VersionTextControl.Enabled = false;
            }

            // The template's ID is read before the documents are loaded, since both lists are
            // looked up by it.
            Items = new MLCTemplateItemList(Template.GetFieldAsInt("ID"));

            RefreshDescriptions();

            // Shows the first document and makes index 0 the line that SetLastLine writes back to.
            SetItemLineNo(0);


            Pages = new MLCTemplatePageList(Template.GetFieldAsInt("ID"));

            // The page controls are loaded only when exactly fourteen pages exist, matched in list
            // order: index 0 goes to Page 1 and index 13 to Page 14.
            if (Pages.Count == 14)
            {
                mlcTemplatePage1.Initialize(Pages.GetFieldAsInt(0, "ID"));
                mlcTemplatePage2.Initialize(Pages.GetFieldAsInt(1, "ID"));
                mlcTemplatePage3.Initialize(Pages.GetFieldAsInt(2, "ID"));
                mlcTemplatePage4.Initialize(Pages.GetFieldAsInt(3, "ID"));
                mlcTemplatePage5.Initialize(Pages.GetFieldAsInt(4, "ID"));
                mlcTemplatePage6.Initialize(Pages.GetFieldAsInt(5, "ID"));
                mlcTemplatePage7.Initialize(Pages.GetFieldAsInt(6, "ID"));
                mlcTemplatePage8.Initialize(Pages.GetFieldAsInt(7, "ID"));
                mlcTemplatePage9.Initialize(Pages.GetFieldAsInt(8, "ID"));
                mlcTemplatePage10.Initialize(Pages.GetFieldAsInt(9, "ID"));
                mlcTemplatePage11.Initialize(Pages.GetFieldAsInt(10, "ID"));
                mlcTemplatePage12.Initialize(Pages.GetFieldAsInt(11, "ID"));
                mlcTemplatePage13.Initialize(Pages.GetFieldAsInt(12, "ID"));
                mlcTemplatePage14.Initialize(Pages.GetFieldAsInt(13, "ID"));
 
            }
        }

        bool Save()
        {
            // Copies the open editors into Items first, so that unsaved edits to the current
            // document are included.
            SetLastLine();

            Template.SetFieldValue("Name", NameTextControl.Text);
            Template.SetFieldValue("Flag", FlagTextControl.Text);
            Template.SetFieldValue("Version", VersionTextControl.Text);
            Template.SetFieldValue("CreatedBy", CreatedByTextControl.Text);

            StringList ErrorList = new StringList();

            // Documents and pages are written only when the template saves. Each document's
            // TemplateID is read after that save.
            if (Template.Save(ref ErrorList))
            {
                bool ItemsSaved = true;
       
                for (int LoopR = 0; Items.Count > LoopR; LoopR++)
                {
                    // Each document is reloaded by its ID and then overwritten from Items. A
                    // failed save clears ItemsSaved, but the loop goes on, so the remaining
                    // documents are still written and their errors collect in ErrorList.
                    MLCTemplateItem Item = new MLCTemplateItem(Items.GetFieldAsInt(LoopR, "ID"));
                    Item.SetFieldValue("TemplateID", Template.GetFieldAsInt("ID"));
                    // Numbers follow list position starting at 1: index 0 becomes document 1 and
                    // index 9 becomes document 10.
                    Item.SetFieldValue("DocumentNumber", LoopR+1);
                    Item.SetFieldValue("Description", Items.GetFieldAsString(LoopR, "Description"));
                    Item.SetFieldValue("Text", Items.GetFieldAsMemoryStream(LoopR, "Text"));
                    if (!Item.Save(ref ErrorList))
                    {
                        ItemsSaved = false;
                    }
                }

                // The pages are saved whatever the document saves returned. The return value
                // reflects only the template and its documents.
                mlcTemplatePage1.Save();
                mlcTemplatePage2.Save();
                mlcTemplatePage3.Save();
                mlcTemplatePage4.Save();
                mlcTemplatePage5.Save();
                mlcTemplatePage6.Save();
                mlcTemplatePage7.Save();
                mlcTemplatePage8.Save();
                mlcTemplatePage9.Save();
                mlcTemplatePage10.Save();
                mlcTemplatePage11.Save();
                mlcTemplatePage12.Save();
                mlcTemplatePage13.Save();
                mlcTemplatePage14.Save();


                return ItemsSaved;
            }

            return false;
        }

        void SetLastLine()
        {
            if (LastLineNumber != -1)
            {
                Items.SetFieldValue(LastLineNumber, "Description",DescriptionTextControl.Text);
                Items.SetFieldValueAsMemoryStream(LastLineNumber, "Text", BigTextControl.Text);
            }
        }

        /// <summary>
        /// Only the first ten documents get a button. A button past Items.Count keeps its earlier
        /// text, which is "Not Set" from the designer.
        /// </summary>
        void RefreshDescriptions()
        {
            if (Items.Count > 0)
            {
                Line1RadioButton.Text =  Items.GetFieldAsString(0, "Description");
            }
            if (Items.Count > 1)
            {
                Line2RadioButton.Text = Items.GetFieldAsString(1, "Description");
            }
            if (Items.Count > 2)
            {
                Line3RadioButton.Text = Items.GetFieldAsString(2, "Description");
            }
            if (Items.Count > 3)
            {
                Line4RadioButton.Text = Items.GetFieldAsString(3, "Description");
            }
            if (Items.Count > 4)
            {
                Line5RadioButton.Text = Items.GetFieldAsString(4, "Description");
            }
            if (Items.Count > 5)
            {
                Line6RadioButton.Text = Items.GetFieldAsString(5, "Description");
            }
            if (Items.Count > 6)
            {
                Line7RadioButton.Text = Items.GetFieldAsString(6, "Description");
            }
            if (Items.Count > 7)
            {
                Line8RadioButton.Text = Items.GetFieldAsString(7, "Description");
            }
            if (Items.Count > 8)
            {
                Line9RadioButton.Text = Items.GetFieldAsString(8, "Description");
            }
            if (Items.Count > 9)
            {
                Line10RadioButton.Text = Items.GetFieldAsString(9, "Description");
            }
          
        }

        void SetItemLineNo(int LineNumber)
        {
            DescriptionTextControl.Text = Items.GetFieldAsString(LineNumber, "Description");
            // The text is read as a binary string here and written back by SetLastLine as a memory
            // stream.
            BigTextControl.Text = Items.GetFieldAsBinaryString(LineNumber, "Text");
            LastLineNumber = LineNumber;
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
           // Closes without saving, but anything already written by Apply stays saved.
           DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only when the template and its items saved. Otherwise it stays
            // open.
            if (Save())
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Each line button's Tag holds its 0-based index, from "0" to "9". The shown document is
        /// flushed to its old index before the one for the sender is loaded, and the button labels
        /// are then refreshed so an edited description shows up.
        /// </summary>
        private void LineRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SetLastLine();

            int LineNumber = int.Parse(((RadioButton)sender).Tag.ToString());

            SetItemLineNo(LineNumber);

            RefreshDescriptions();
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // Saves but ignores the result, and the dialog stays open either way.
            Save();
        }
    }
}
