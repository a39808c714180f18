/*
 * Shows a workflow history as rows of labels and lets the user load a chosen file into memory. The
 * form keeps one TwoSign instance, created in the constructor. The Get Workflow handler clears
 * every non-button control, asks that instance for the workflow, and then builds a header panel
 * plus one 20-pixel-high panel per entry, each with seven labels 200 pixels apart. Both file
 * handlers share AskForFile and copy the picked file's bytes into a MemoryStream that stays local
 * to the handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;

using Cello.DigitalSignature;
using System.IO;

namespace Cello
{
    public partial class WorkflowHistoryForm : Cello.StandardControls.FormControl
    {
        /// <summary>
        /// Created once per form and reused by every Get Workflow click.
        /// </summary>
        TwoSign twosign;

        public WorkflowHistoryForm()
        {
            InitializeComponent();
            twosign = new TwoSign();
        }

        private void GetWorkFlowButton_Click(object sender, EventArgs e)
        {
            // The list is copied first because disposing a control removes it from this.Controls,
            // which would break enumeration of the live collection. Only Button and ButtonControl
            // controls survive; ButtonControl is a UserControl, not a Button, so it is named too.
            foreach(Control control in new List<Control>(this.Controls.Cast<Control>()))
            {
                if(!(control is Button || control is StandardControls.ButtonControl))
                {
                    control.Dispose();
                }
            }

            // The result is dynamic, so Count, indexing and the field names below are resolved at
            // run time against whatever GetWorkflow returns.
            dynamic response = twosign.GetWorkflow();
            // The header row sits at y = 0. It takes the form's width as it is at click time and
            // does not follow later resizes.
            Panel panel = new Panel
            {
                Location = new Point(0, 0),
                Size = new Size(this.Width, 20)
            };

            this.Controls.Add(panel);
            // Columns start every 200 pixels, so the seventh column begins at x = 1200. That is
            // past the 1133-pixel client width the designer sets.
            panel.Controls.AddRange(new Label[]{
                new Label{
                    Text = "Log ID",
                    Location = new Point(0, 0),
                    AutoSize = true
                },
                new Label{
                    Text = "User Name",
                    Location = new Point(200, 0),
                    AutoSize = true
                },
                new Label{
                    Text = "User Email",
                    Location = new Point(400, 0),
                    AutoSize = true
                },
                new Label{
                    Text = "Role",
                    Location = new Point(600, 0),
                    AutoSize = true
                },
                new Label{
                    Text = "Process Status",
                    Location = new Point(800, 0),
                    AutoSize = true
                },
                new Label{
                    Text = "Processed On",
                    Location = new Point(1000, 0),
                    AutoSize = true
                },
                new Label{
                    Text = "Processed By",
                    Location = new Point(1200, 0),
                    AutoSize = true
                }
            });

            // On a null response only the header is shown. The earlier rows are already gone,
            // because the loop above disposed them.
            if (response != null)
            {
                for (int i = 0; i < response.Count; i++)
                {
                    // Row i goes below the header at y = 20 * (i + 1). For example, i = 0 lands at
                    // 20 and i = 2 lands at 60.
                    panel = new Panel
                    {
                        Location = new Point(0, 20 * (i + 1)),
                        Size = new Size(this.Width, 20)
                    };

                    panel.Controls.AddRange(
                        new Label[] {
                            new Label{
                                // Each field is assigned straight to Label.Text, which is a
                                // string.
                                Text = response[i].order,
                                Location = new Point(0, 0),
                                AutoSize = true
                            },
                            new Label{
                                Text = response[i].user_name,
                                Location = new Point(200, 0),
                                AutoSize = true
                            },
                            new Label{
                                Text = response[i].user_email,
                                Location = new Point(400, 0),
                                AutoSize = true
                            },
                            new Label{
                                Text = response[i].role,
                                Location = new Point(600, 0),
                                AutoSize = true
                            },
                            new Label{
                                Text = response[i].process_status,
                                Location = new Point(800, 0),
                                AutoSize = true
                            },
                            new Label{
                                Text = response[i].processed_on,
                                Location = new Point(1000, 0),
                                AutoSize = true
                            },
                            new Label{
                                Text = response[i].processed_by,
                                Location = new Point(1200, 0),
                                AutoSize = true
                            }
                        });

                    // These row panels are not buttons, so the next Get Workflow click disposes
                    // them before it rebuilds the rows.
                    this.Controls.Add(panel);
                }
            }
        }

        /// <summary>
        /// Asks for the file to read; null when the user cancels.
        /// </summary>
        private static string AskForFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // FileName is read before the using block disposes the dialog.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void uploadDocumentsButton_Click(object sender, EventArgs e)
        {
            string path = AskForFile();
            if (path == null)
                return;
            // The stream's data never leaves this method.
            MemoryStream ms = new MemoryStream();
            using (FileStream file = File.OpenRead(path))
            {
                // SetLength makes the stream's internal buffer at least file.Length bytes, so
                // GetBuffer can take the read directly.
                ms.SetLength(file.Length);
                // A single Read call is made. The cast to int assumes the file length fits in an
                // int.
                file.Read(ms.GetBuffer(), 0, (int)file.Length);
                ms.Flush();//optional
                file.Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Same steps as the upload handler: ask for a file, stop on cancel, and copy the bytes
            // into a local MemoryStream.
            string path = AskForFile();
            if (path == null)
                return;
            MemoryStream ms = new MemoryStream();
            using (FileStream file = File.OpenRead(path))
            {
                ms.SetLength(file.Length);
                file.Read(ms.GetBuffer(), 0, (int)file.Length);
                ms.Flush();//optional
                file.Close();
            }
        }
    }
}
