/*
 * Builds a fixed-size dialog whose captions all come from the texts table. On Create it runs
 * apps\ffmpeg.exe once, synchronously, to grab one scaled frame at the chosen second. The frame
 * goes to a side file first, and it replaces the .THM beside the video only when ffmpeg exits with
 * 0 and the file is there; then the owning MainForm is told to load it and the dialog closes. Any
 * failure shows a warning and leaves the dialog open with the old thumbnail untouched, so another
 * time can be tried.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace pspVideo9
{
    /// <summary>
    /// Thumbnail from Video: grabs a 160x120 frame of the video, at the time the user picks, into
    /// the video's .THM beside it.
    /// </summary>
    public class EncodeForm : Form
    {
        private MainForm owner;
        private string folder;
        private string videoFileName;
        private Hashtable texts;
        private NumericUpDown secondsBox = new NumericUpDown();
        private Button createButton = new Button();
        private Button closeButton = new Button();

        public EncodeForm(MainForm owner, string folder, string videoFileName, Hashtable texts)
        {
            this.owner = owner;
            this.folder = folder;
            this.videoFileName = videoFileName;
            this.texts = texts;

            Text = (string)texts["preTitle1"];
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            ClientSize = new Size(320, 150);
            GroupBox group = new GroupBox();
            group.Text = (string)texts["preGroup1"] + " " + videoFileName;
            group.Location = new Point(8, 8);
            group.Size = new Size(304, 96);
            Label timeLabel = new Label();
            timeLabel.Text = (string)texts["preText1"];
            timeLabel.Location = new Point(8, 24);
            timeLabel.Size = new Size(160, 16);
            secondsBox.Location = new Point(176, 22);
            secondsBox.Size = new Size(112, 20);
            // Whole seconds from 0, the default Minimum, up to 36000, which is ten hours; the
            // start value is 5.
            secondsBox.Maximum = 36000;
            secondsBox.Value = 5;
            Label hintLabel = new Label();
            hintLabel.Text = (string)texts["preText2"];
            hintLabel.Location = new Point(8, 52);
            hintLabel.Size = new Size(288, 36);
            group.Controls.AddRange(new Control[] { timeLabel, secondsBox, hintLabel });
            createButton.Text = (string)texts["preTitle2"];
            createButton.Location = new Point(152, 114);
            createButton.Size = new Size(76, 24);
            createButton.Click += new EventHandler(CreateThumbnail);
            closeButton.Text = (string)texts["preTitle3"];
            closeButton.Location = new Point(236, 114);
            closeButton.Size = new Size(76, 24);
            closeButton.Click += new EventHandler(CloseForm);
            Controls.AddRange(new Control[] { group, createButton, closeButton });
        }

        private void CreateThumbnail(object sender, EventArgs e)
        {
            string video = folder + "\\" + videoFileName;
            // Swaps the last four characters for .THM, so a three-letter extension is assumed:
            // folder\M4V00001.MP4 gives folder\M4V00001.THM.
            string thumbnail = video.Substring(0, video.Length - 4) + ".THM";
            // The old thumbnail stays until a new one is made.
            string newThumbnail = thumbnail + ".new";
            Process ffmpeg = new Process();
            ffmpeg.StartInfo.FileName = (Application.StartupPath + "\\apps\\ffmpeg.exe").Replace('\\', Path.DirectorySeparatorChar);
            // The typed text: after a failed attempt, Mono's NumericUpDown keeps the old Value.
            ffmpeg.StartInfo.Arguments = "-y -i \"" + video + "\" -f image2 -ss " + secondsBox.Text + " -vframes 1 -s 160x120 -an \"" + newThumbnail + "\"";
            ffmpeg.StartInfo.UseShellExecute = false;
            ffmpeg.StartInfo.CreateNoWindow = true;
            bool made = false;
            try
            {
                // Removes a side file left by an earlier run, so the File.Exists check below only
                // sees this run's output; deleting a file that is not there does not throw.
                File.Delete(newThumbnail);
                ffmpeg.Start();
                // Blocks the dialog's thread until ffmpeg ends, so the form does not respond in
                // the meantime.
                ffmpeg.WaitForExit();
                made = ffmpeg.ExitCode == 0 && File.Exists(newThumbnail);
                if (made)
                {
                    // File.Move throws when the target exists, hence the delete first.
                    File.Delete(thumbnail);
                    File.Move(newThumbnail, thumbnail);
                }
            }
            catch (Exception)
            {
            }
            if (!made)
            {
                MessageBox.Show((string)texts["preMsgBoxText1"], "PSP Video 9", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Reached only on success; the owner gets the final .THM path, not the side file.
            owner.LoadThumbnail(thumbnail);
            Close();
        }

        private void CloseForm(object sender, EventArgs e)
        {
            Close();
        }
    }
}
