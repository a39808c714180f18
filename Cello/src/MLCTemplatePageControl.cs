/*
 * Shows one template page as a title box above a text box. Initialize must load a page by ID
 * before Save does anything, because Save returns quietly while no page is loaded.
 */
using System;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>
    /// One page of an MLC template: its title and text.
    /// </summary>
    public class MLCTemplatePageControl : UserControl
    {
        private MLCTemplatePage page;
        private TextControl nameText;
        private TextControl pageText;

        public MLCTemplatePageControl()
        {
            nameText = new TextControl { Label = "Title", Dock = DockStyle.Top, Name = "nameText" };
            pageText = new TextControl { Label = "Text", Dock = DockStyle.Fill, MultiLine = true, Name = "pageText" };
            // The Fill control is added before the Top one because WinForms docks controls in
            // reverse collection order. As a result, the title takes the top strip and the text
            // fills what is left.
            Controls.Add(pageText);
            Controls.Add(nameText);
        }

        public void Initialize(int pageID)
        {
            page = new MLCTemplatePage(pageID);
            UI.BindObjectToControl(page, "Name", nameText);
            UI.BindObjectToControl(page, "Company", pageText);
        }

        public void Save()
        {
            if (page == null) return;
            StringList errorList = new StringList();
            // All errors from the save are shown together in one dialog.
            if (!page.Save(ref errorList))
            {
                UI.ShowErrorDialog(errorList.Text);
            }
        }
    }
}
