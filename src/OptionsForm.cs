/*
 * Shows a fixed dialog with captions from the texts table. The Find button checks each drive that
 * DriveInfo reports for an MP_ROOT\100MNV01 folder in its root. The first drive that has one wins:
 * its folder goes to the owner's SetOutputFolder, the result label and title switch to the found
 * texts, and the dialog closes when the check box, ticked by default, is on. When no drive has the
 * folder, the not-found texts are shown and the dialog stays open for another try.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace pspVideo9
{
    /// <summary>
    /// Auto Find (also shown at the first start): finds the drive that holds the console's
    /// MP_ROOT\100MNV01 folder and makes that folder the PSP folder.
    /// </summary>
    public class OptionsForm : Form
    {
        private MainForm owner;
        private Hashtable texts;
        private Label resultLabel = new Label();
        private CheckBox closeCheck = new CheckBox();

        public OptionsForm(MainForm owner, Hashtable texts)
        {
            this.owner = owner;
            this.texts = texts;

            Text = (string)texts["fstTitle1"];
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            ClientSize = new Size(360, 190);
            GroupBox group = new GroupBox();
            group.Text = (string)texts["fstTitle4"];
            group.Location = new Point(8, 8);
            group.Size = new Size(344, 136);
            Label introLabel = new Label();
            introLabel.Text = (string)texts["fstText1"];
            introLabel.Location = new Point(8, 20);
            introLabel.Size = new Size(328, 44);
            resultLabel.Location = new Point(8, 68);
            resultLabel.Size = new Size(328, 36);
            closeCheck.Text = (string)texts["fstCheck1"];
            closeCheck.Location = new Point(8, 108);
            closeCheck.Size = new Size(328, 20);
            closeCheck.Checked = true;
            group.Controls.AddRange(new Control[] { introLabel, resultLabel, closeCheck });
            Button findButton = new Button();
            findButton.Text = (string)texts["fstButton1"];
            findButton.Location = new Point(192, 154);
            findButton.Size = new Size(76, 24);
            findButton.Click += new EventHandler(FindPsp);
            Button closeButton = new Button();
            closeButton.Text = (string)texts["fstButton2"];
            closeButton.Location = new Point(276, 154);
            closeButton.Size = new Size(76, 24);
            closeButton.Click += new EventHandler(CloseForm);
            Controls.AddRange(new Control[] { group, findButton, closeButton });
        }

        private void FindPsp(object sender, EventArgs e)
        {
            // Drives are tried in the order GetDrives returns them; a drive with no media just
            // makes Directory.Exists false instead of throwing.
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // For a root of E:\ this gives E:\MP_ROOT\100MNV01.
                string folder = Path.Combine(drive.RootDirectory.FullName, "MP_ROOT", "100MNV01");
                if (Directory.Exists(folder))
                {
                    owner.SetOutputFolder(folder);
                    resultLabel.Text = (string)texts["fstText2"] + " " + folder;
                    Text = (string)texts["fstTitle2"];
                    if (closeCheck.Checked)
                    {
                        Close();
                    }
                    // Stops at the first match, so with two consoles attached the later drive is
                    // never looked at.
                    return;
                }
            }
            resultLabel.Text = (string)texts["fstText3"];
            Text = (string)texts["fstTitle3"];
        }

        private void CloseForm(object sender, EventArgs e)
        {
            Close();
        }
    }
}
