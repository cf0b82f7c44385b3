/*
 * Exercises the copy panel, which lists the videos in app.Output in myComputerList and those in
 * app.Psp in destFileList, and copies, moves, deletes and edits them. Video makes real short clips
 * with ffmpeg, each with a copy of nothumb.gif as its .THM. Select and Names drive and read the
 * two ListViews, and Both checks that a video and its thumbnail exist together. Each test creates
 * its files before app.Start and then opens the panel through ShowCopyPanel.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pspVideo9;
using Xunit;

namespace pspVideo9.Tests
{
    [Collection("app")]
    public class CopyTests
    {
        /// <summary>A small console video with its title and a thumbnail beside it.</summary>
        private static void Video(string folder, string name, string title)
        {
            string path = Path.Combine(folder, name);
            // Two seconds of generated test pattern and sine audio, encoded as MPEG-4 video with
            // AAC audio into an MP4 that carries the title in its metadata. The -y flag overwrites
            // any existing file.
            Process ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -y -f lavfi -i testsrc=size=320x240:rate=25 -f lavfi -i sine -t 2 -c:v mpeg4 -c:a aac -metadata title=\"" + title + "\" -f mp4 \"" + path + "\"") { UseShellExecute = false });
            ffmpeg.WaitForExit();
            // The thumbnail name is built by replacing ".MP4", so names must use the upper-case
            // extension for a .THM to land beside the video.
            File.Copy(Path.Combine(Ui.Folder, "nothumb.gif"), path.Replace(".MP4", ".THM"), true);
        }

        private static string[] Names(MainForm form, string list)
        {
            // Item texts are sorted so that comparisons do not depend on the list's display order.
            return Ui.Do(() => Ui.Get<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n).ToArray());
        }

        private static void Select(MainForm form, string list, string name)
        {
            Ui.Do(() =>
            {
                foreach (ListViewItem item in Ui.Get<ListView>(form, list).Items)
                {
                    // Every item is assigned, so exactly the named item ends up selected, or none
                    // if no text matches.
                    item.Selected = item.Text == name;
                }
            });
        }

        private static bool Both(string folder, string name)
        {
            return File.Exists(Path.Combine(folder, name)) && File.Exists(Path.Combine(folder, name.Replace(".MP4", ".THM")));
        }

        [Fact]
        public void CopiesMovesAndDeletesWithThumbnailsBothWays()
        {
            using (App app = new App())
            {
                Video(app.Output, "M4V10001.MP4", "One");
                Video(app.Output, "M4V10002.MP4", "Two");
                MainForm form = app.Start();
                Ui.Click(form, "ShowCopyPanel");
                // Both clips made in app.Output appear in the computer list.
                Assert.Equal(new[] { "M4V10001.MP4", "M4V10002.MP4" }, Names(form, "myComputerList"));

                Select(form, "myComputerList", "M4V10001.MP4");
                // Copying puts the video and its thumbnail on the device side and keeps both at
                // the source.
                Ui.Click(form, "CopySourceToDest");
                Assert.True(Both(app.Psp, "M4V10001.MP4") && Both(app.Output, "M4V10001.MP4"));
                Assert.Equal(new[] { "M4V10001.MP4" }, Names(form, "destFileList"));

                Select(form, "myComputerList", "M4V10002.MP4");
                // Moving removes the source video.
                Ui.Click(form, "MoveSourceToDest");
                Assert.True(Both(app.Psp, "M4V10002.MP4") && !File.Exists(Path.Combine(app.Output, "M4V10002.MP4")));

                Select(form, "destFileList", "M4V10002.MP4");
                Ui.Click(form, "MoveDestToSource");
                // Moving back removes the device-side thumbnail as well as the video.
                Assert.True(Both(app.Output, "M4V10002.MP4") && !File.Exists(Path.Combine(app.Psp, "M4V10002.THM")));

                Select(form, "destFileList", "M4V10001.MP4");
                // Deleting from the device list removes both files and the row.
                Ui.Click(form, "DeleteSelectedFiles");
                Assert.False(File.Exists(Path.Combine(app.Psp, "M4V10001.MP4")) || File.Exists(Path.Combine(app.Psp, "M4V10001.THM")));
                Assert.Empty(Names(form, "destFileList"));

                // Dragged from My Computer and dropped on My PSP.
                Select(form, "myComputerList", "M4V10002.MP4");
                // The drop's text data names the list the drag started from. "PC" makes the drop
                // copy the selected computer item to the device.
                Ui.Do(() => Ui.Call(form, "DestListDragDrop", null, new DragEventArgs(new DataObject(DataFormats.Text, "PC"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));
                Assert.True(Both(app.Psp, "M4V10002.MP4"));
                // And back: from My PSP onto My Computer.
                File.Delete(Path.Combine(app.Output, "M4V10002.MP4"));
                // The computer copy was deleted just above, so its return proves that the reverse
                // drop, marked "PSP", copied it.
                Select(form, "destFileList", "M4V10002.MP4");
                Ui.Do(() => Ui.Call(form, "SourceListDragDrop", null, new DragEventArgs(new DataObject(DataFormats.Text, "PSP"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));
                Assert.True(File.Exists(Path.Combine(app.Output, "M4V10002.MP4")));
            }
        }

        [Fact]
        public void ListsShowNameSizeTitleAndDate()
        {
            using (App app = new App())
            {
                Video(app.Output, "M4V10001.MP4", "My title");
                Video(app.Output, "M4V10002.MP4", "Being made");
                // A file that is not a video is not listed.
                File.WriteAllText(Path.Combine(app.Output, "notes.txt"), "not a video");
                MainForm form = app.Start();
                Ui.Do(() =>
                {
                    // A job numbered 10002 writing into app.Output marks that file as in progress.
                    // Setting Encoder and queueMode makes the form treat the job as running.
                    TranscodeJob job = new TranscodeJob("/videos/clip.avi", "Clip", "SP/768 kbps 320x240", 10002, app.Output, Ui.Folder + "/temp");
                    Ui.Set(form, "Encoder", job);
                    Ui.Set(form, "queueMode", 1);
                });
                Ui.Click(form, "ShowCopyPanel");
                // Each row becomes its sub-item texts in column order: name, size, title, date.
                string[][] rows = Ui.Do(() => Ui.Get<ListView>(form, "myComputerList").Items.Cast<ListViewItem>().OrderBy(i => i.Text)
                    .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());
                Assert.Equal(2, rows.Length);
                // The two-second clip shows as 0 MB.
                Assert.Equal(new[] { "M4V10001.MP4", "0 MB", "My title" }, rows[0].Take(3));
                // The file the running job writes shows TRANSCODING in place of its title.
                Assert.Equal("TRANSCODING", rows[1][2]);
                Assert.False(string.IsNullOrEmpty(rows[0][3]));
            }
        }

        [Fact]
        public void DiskSpaceShowsTheDriveFigures()
        {
            using (App app = new App())
            {
                Video(app.Psp, "M4V10001.MP4", "One");
                MainForm form = app.Start();
                Ui.Click(form, "ShowCopyPanel");
                // The expected figures come from the drive holding app.Psp, and the movie space
                // from every file under /Q/MP_ROOT.
                DriveInfo drive = App.DriveOf(app.Psp);
                long movies = new DirectoryInfo("/Q/MP_ROOT").GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
                // Free and total space are whole megabytes (bytes / 1024 / 1024) with invariant
                // group separators from n0, so 12345 MB reads "12,345 MB". The movie figure has no
                // separators.
                Assert.Equal("Free Space: " + (drive.AvailableFreeSpace / 1024 / 1024).ToString("n0", System.Globalization.NumberFormatInfo.InvariantInfo) + " MB", Ui.Text(form, "freeSpaceLabel"));
                Assert.Equal("Total Space: " + (drive.TotalSize / 1024 / 1024).ToString("n0", System.Globalization.NumberFormatInfo.InvariantInfo) + " MB", Ui.Text(form, "totalSpaceLabel"));
                Assert.Equal("Movies Files: " + (movies / 1024 / 1024) + " MB", Ui.Text(form, "movieFilesLabel"));
                foreach (string figure in new[] { "movieFilesLabel", "otherFilesLabel", "freeSpaceLabel", "totalSpaceLabel" })
                {
                    // Inside the window, and tall enough for a line of its text (else none is drawn).
                    Assert.True(Ui.Do(() =>
                    {
                        // The label's bounds are mapped to the screen and back to form coordinates
                        // so they can be compared with the form's client area.
                        Label label = Ui.Get<Label>(form, figure);
                        return form.ClientRectangle.Contains(form.RectangleToClient(label.RectangleToScreen(label.ClientRectangle)))
                            && TextRenderer.MeasureText(label.Text, label.Font).Height <= label.Height;
                    }), figure);
                }
                // The pie chart values are percentages. They must sum to 100, and slice 1 is movie
                // bytes divided by total drive size, times 100.
                decimal[] slices = Ui.Do(() => Ui.Get<System.Drawing.PieChart.PieChartControl>(form, "pieChart").Values);
                Assert.Equal(100m, Math.Round(slices.Sum(), 6));
                Assert.Equal(Math.Round((decimal)movies / drive.TotalSize * 100, 6), Math.Round(slices[1], 6));
                // A folder on a drive with no MP_ROOT folder has no movie space.
                Ui.Do(() => Ui.Get<Label>(form, "destPathLabel").Text = Path.Combine(Ui.Folder, "temp"));
                // RefreshDestList recomputes the figures for the path now shown in destPathLabel.
                Ui.Click(form, "RefreshDestList");
                Assert.Equal("Movies Files: 0 MB", Ui.Text(form, "movieFilesLabel"));
            }
        }

        [Fact]
        public void FileInfoApplyRetitlesRenamesAndRedates()
        {
            using (App app = new App())
            {
                Video(app.Output, "M4V10001.MP4", "Old title");
                Video(app.Output, "M4V10005.MP4", "Taken");
                MainForm form = app.Start();
                Ui.Click(form, "ShowCopyPanel");
                Select(form, "myComputerList", "M4V10001.MP4");
                // Selecting a row loads its metadata title and file name into the edit boxes.
                Assert.Equal("Old title", Ui.Text(form, "fileTitleBox"));
                Assert.Equal("M4V10001.MP4", Ui.Text(form, "fileNameBox"));

                // Both names are refused and the file stays where it is. One name breaks the
                // M4V#####/MAQ##### pattern, and the other is already taken.
                foreach (string refused in new[] { "clip.mp4", "M4V10005.MP4" })
                {
                    Ui.SetText(form, "fileNameBox", refused);
                    Ui.Click(form, "ApplyFileProperties");
                    Assert.True(File.Exists(Path.Combine(app.Output, "M4V10001.MP4")));
                }
                Assert.Equal("A file with the same name already exists. Please use a different name.", Ui.LastMessage());
                // Ui.Messages keeps every message in order, so the format message from the first
                // attempt sits just before the last one.
                Assert.Equal("Filename must be in M4V#####.MP4 (SP) or MAQ#####.MP4 (AVC) format", Ui.Messages[Ui.Messages.Count - 2]);

                Ui.SetText(form, "fileTitleBox", "New title");
                Ui.SetText(form, "fileNameBox", "M4V10009.MP4");
                DateTime date = new DateTime(2021, 3, 4, 5, 6, 7);
                Ui.Do(() =>
                {
                    Ui.Get<DateTimePicker>(form, "dateAddedPicker").Value = date;
                    Ui.Get<DateTimePicker>(form, "dateTakenPicker").Value = date;
                });
                // One apply retitles the video, renames both the video and its thumbnail, and sets
                // the file dates.
                Ui.Click(form, "ApplyFileProperties");
                string renamed = Path.Combine(app.Output, "M4V10009.MP4");
                Assert.True(Both(app.Output, "M4V10009.MP4"));
                Assert.False(File.Exists(Path.Combine(app.Output, "M4V10001.MP4")) || File.Exists(Path.Combine(app.Output, "M4V10001.THM")));
                // The picked date shows up as the file's creation time.
                Assert.Equal(date, new FileInfo(renamed).CreationTime);
                using (TagLib.File tags = TagLib.File.Create(renamed))
                {
                    Assert.Equal("New title", tags.Tag.Title);
                }
                // The list row is refreshed with the new title under the new name.
                Assert.Equal("New title", Ui.Do(() => Ui.Get<ListView>(form, "myComputerList").Items.Cast<ListViewItem>().Single(i => i.Text == "M4V10009.MP4").SubItems[2].Text));
            }
        }

        [Fact]
        public void ThumbnailFromVideoWritesA160x120Picture()
        {
            using (App app = new App())
            {
                // The AVC folder sits beside the SP one, named 100ANV01 instead of 100MNV01.
                string avc = app.Output.Replace("100MNV01", "100ANV01");
                Video(avc, "MAQ10001.MP4", "One");
                string old = Path.Combine(avc, "MAQ10001.THM");
                MainForm form = app.Start();
                Ui.Click(form, "ShowCopyPanel");
                // The source list shows the AVC folder once this choice is made, so the MAQ file
                // can be selected.
                Ui.Do(() => Ui.Get<ComboBox>(form, "sourceFolderTypeBox").SelectedItem = "AVC Folder");
                Select(form, "myComputerList", "MAQ10001.MP4");
                Ui.Click(form, "ThumbnailFromVideo");
                // The button opens an EncodeForm, and exactly one must be open.
                EncodeForm dialog = Ui.Do(() => Ui.EnumerateForms().OfType<EncodeForm>().Single());
                Action<string> create = seconds => Ui.Do(() =>
                {
                    // The dialog's single group box holds the seconds box, and its first button
                    // makes the thumbnail.
                    dialog.Controls.OfType<GroupBox>().Single().Controls.OfType<NumericUpDown>().Single().Text = seconds;
                    dialog.Controls.OfType<Button>().First().PerformClick();
                });
                // A time past the video's end makes none and keeps the old thumbnail.
                create("60");
                // The message appears, and the old file still matches nothumb.gif byte for byte.
                Assert.Equal("No thumbnail could be made. Choose a time within the video.", Ui.LastMessage());
                Assert.Equal(File.ReadAllBytes(Path.Combine(Ui.Folder, "nothumb.gif")), File.ReadAllBytes(old));
                // The time typed next is the one used.
                create("1");
                using (System.Drawing.Image thumbnail = System.Drawing.Image.FromFile(old))
                {
                    // The new thumbnail is written over the old file at 160x120 and shown in
                    // thumbnailBox, and the dialog closes.
                    Assert.Equal(new System.Drawing.Size(160, 120), thumbnail.Size);
                }
                Assert.Equal(new System.Drawing.Size(160, 120), Ui.Do(() => Ui.Get<PictureBox>(form, "thumbnailBox").Image.Size));
                Assert.True(Ui.Do(() => dialog.IsDisposed));
            }
        }
    }
}
