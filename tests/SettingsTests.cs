/*
 * Exercises the settings panel end to end through the running main form: a refused save must put
 * the boxes back and write nothing, a good save must write the settings file and come back on the
 * next start. It also covers the startup entry in the registry run key and the two timers that
 * queue new videos from a watched folder and copy finished ones to the player. Each test builds
 * its own App, starts the form and drives controls by name through the Ui helpers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pspVideo9;
using Xunit;

namespace pspVideo9.Tests
{
    [Collection("app")]
    public class SettingsTests
    {
        [Fact]
        public void SaveRefusesBadInputAndPutsTheBoxBack()
        {
            using (App app = new App())
            {
                MainForm form = app.Start();
                // "9999" is one below the lowest accepted number and "many" is not a number, yet
                // both give the same message and restore the box to the 10001 it held before.
                foreach (string number in new[] { "9999", "many" })
                {
                    Ui.SetText(form, "videoNumberBox", number);
                    Ui.Click(form, "SaveSettings");
                    Assert.Equal("The video number must be a whole number of 10001 or more.", Ui.LastMessage());
                    Assert.Equal("10001", Ui.Text(form, "videoNumberBox"));
                }
                Ui.Do(() => Ui.Get<CheckBox>(form, "autoCopyCheck").Checked = true);
                Ui.SetText(form, "autoCopyFolderBox", "x");
                Ui.Click(form, "SaveSettings");
                Assert.Equal("The automatic copying interval must be a whole number of minutes.", Ui.LastMessage());
                // A refused copy save also empties the copy folder box and unticks copying.
                Assert.Equal("", Ui.Text(form, "autoCopyFolderBox"));
                Assert.False(Ui.Do(() => Ui.Get<CheckBox>(form, "autoCopyCheck").Checked));
                Ui.Do(() => Ui.Get<CheckBox>(form, "autoQueueCheck").Checked = true);
                Ui.SetText(form, "minutesOldBox", "x");
                Ui.Click(form, "SaveSettings");
                Assert.Equal("The automatic queuing interval must be a whole number of minutes.", Ui.LastMessage());
                Assert.False(Ui.Do(() => Ui.Get<CheckBox>(form, "autoQueueCheck").Checked));
                // After three refused saves the settings file still has no column widths, which a
                // good save does write.
                Assert.False(File.ReadAllText(App.Settings).Contains("colwidth"));

                // The folder is removed first so that finding it afterwards proves the save
                // created it.
                string output = Path.Combine(Ui.Folder, "temp", "new output");
                if (Directory.Exists(output))
                {
                    Directory.Delete(output);
                }
                Ui.SetText(form, "sourcePathBox", output);
                Ui.SetText(form, "videoNumberBox", "10077");
                Ui.SetText(form, "minutesOldBox", "15");
                // The combo item "AVC" is stored as the copy folder and shown after restart as
                // "AVC Folder".
                Ui.Do(() => Ui.Get<ComboBox>(form, "copyFolderCombo").SelectedItem = "AVC");
                Ui.Click(form, "SaveSettings");
                Assert.True(Directory.Exists(output));
                Settings saved = Settings.LoadFromFolder(Ui.Folder);
                // The PSP folder is never typed here, so it must be the one the App set up.
                Assert.Equal(new[] { output, "10077", "15", "AVC", app.Psp }, new[] { saved.GetOutputDir(), saved.GetVideoNumber(), saved.GetAutoQTime(), saved.GetCopyFolder(), saved.GetPspDir() });
                // Column widths are saved as one comma-separated string of eleven values.
                Assert.Equal(11, saved.GetColWidth().Split(',').Length);

                form.Dispose();
                // Messages are cleared so that the null check below covers only what the restart
                // shows.
                Ui.Messages.Clear();
                form = app.Start();
                Assert.Null(Ui.LastMessage());
                Assert.Equal(output, Ui.Text(form, "sourcePathBox"));
                Assert.Equal("10077", Ui.Text(form, "videoNumberBox"));
                Assert.Equal(app.Psp, Ui.Text(form, "pspDriveCombo"));
                Assert.Equal("AVC Folder", Ui.Text(form, "destFolderTypeBox"));
            }
        }

        [Fact]
        public void StartupEntryIsWrittenShownAndRemoved()
        {
            using (App app = new App())
            {
                RunKeyRegistry runKey = new RunKeyRegistry();
                MainForm form = app.Start();
                Ui.Do(() => Ui.Get<CheckBox>(form, "startupCheck").Checked = true);
                Ui.Click(form, "SaveSettings");
                // The run key value is the program path in the test folder followed by "-t".
                Assert.Equal(Ui.Folder + "\\pspvideo9.exe -t", runKey.ReadValue("PSPVideo9"));
                form.Dispose();
                form = app.Start();
                Assert.True(Ui.Do(() => Ui.Get<CheckBox>(form, "startupCheck").Checked));

                Ui.Do(() => Ui.Get<CheckBox>(form, "startupCheck").Checked = false);
                Ui.Click(form, "SaveSettings");
                // Unticking and saving deletes the value rather than emptying it.
                Assert.Null(runKey.ReadValue("PSPVideo9"));
                form.Dispose();
                form = app.Start();
                Assert.False(Ui.Do(() => Ui.Get<CheckBox>(form, "startupCheck").Checked));
            }
        }

        [Fact]
        public void AutomaticQueueConvertsNewVideosAndLeavesOldOnes()
        {
            using (App app = new App())
            {
                // Two fresh clips and one set two hours back, so a 30-minute window takes only the
                // fresh ones.
                string watched = Path.Combine(Ui.Folder, "temp", "watched");
                App.Reset(watched);
                App.Clip(watched, "new1.avi");
                App.Clip(watched, "new2.mpg");
                string old = App.Clip(watched, "old.avi");
                File.SetLastWriteTime(old, DateTime.Now.AddHours(-2));
                // With this empty file in the folder used as the PSP path, the status update is
                // expected to enable automatic queuing and hide the not-found label.
                File.WriteAllText(Path.Combine(watched, "videora.exe"), "");
                MainForm form = app.Start();
                Ui.SetText(form, "pspPathBox", watched);
                Ui.Call(form, "UpdateCastingStatus");
                Assert.True(Ui.Do(() => Ui.Get<CheckBox>(form, "autoQueueCheck").Enabled && !Ui.Get<Label>(form, "pspNotFoundLabel").Visible));
                // Ticked first, as a user does: the first tick finds no folder and stops the timer.
                Ui.Do(() => Ui.Get<CheckBox>(form, "autoQueueCheck").Checked = true);
                Assert.True(Ui.WaitFor(() => !Ui.Get<Timer>(form, "queueTimer").Enabled, 10));
                Ui.SetText(form, "autoQueueFolderBox", watched);
                Ui.SetText(form, "minutesOldBox", "30");
                Ui.Click(form, "SaveSettings");
                // The saved 30 minutes become an interval of 30 * 60 * 1000 = 1,800,000
                // milliseconds.
                Assert.True(Ui.Do(() => Ui.Get<Timer>(form, "queueTimer").Enabled && Ui.Get<Timer>(form, "queueTimer").Interval == 30 * 60 * 1000));
                Ui.Do(() =>
                {
                    // Two ticks of the queue timer, which each tick starts again: the second finds
                    // the same videos inside the window and takes none of them again.
                    Ui.Call(form, "AutoQueueTick", null, EventArgs.Empty);
                    Ui.Call(form, "AutoQueueTick", null, EventArgs.Empty);
                    Ui.Get<Timer>(form, "queueTimer").Stop();
                });
                Assert.Equal(1, Ui.Do(() => Ui.Get<ListView>(form, "queueList").Items.Count));
                // Waits until the queue is idle and nothing is left queued before looking at the
                // output.
                Assert.True(Ui.WaitFor(() => Ui.Get<int>(form, "queueMode") == 0 && !Ui.Get<bool>(form, "queuedAnything"), 120));
                // Output names count up from the video number 10001; sorting makes the check
                // independent of the order GetFiles returns.
                Assert.Equal(new[] { "M4V10001.MP4", "M4V10002.MP4" }, Directory.GetFiles(app.Output, "*.MP4").Select(Path.GetFileName).OrderBy(n => n));
                // An unplugged folder keeps the timer running for when it is back.
                Ui.SetText(form, "autoQueueFolderBox", watched + " unplugged");
                Ui.Do(() => Ui.Call(form, "AutoQueueTick", null, EventArgs.Empty));
                Assert.True(Ui.Do(() => Ui.Get<Timer>(form, "queueTimer").Enabled));
            }
        }

        [Fact]
        public void AutomaticCopyMovesWhatFitsAndKeepsTheRest()
        {
            using (App app = new App())
            {
                // A small video with its thumbnail, which must travel with it.
                File.WriteAllText(Path.Combine(app.Output, "M4V10001.MP4"), "small video");
                File.WriteAllText(Path.Combine(app.Output, "M4V10001.THM"), "thumbnail");
                DriveInfo drive = App.DriveOf(app.Psp);
                using (FileStream huge = File.Create(Path.Combine(app.Output, "M4V10002.MP4")))
                {
                    // One gigabyte (1L << 30 bytes) more than the drive has free, so this file can
                    // never fit.
                    huge.SetLength(drive.AvailableFreeSpace + (1L << 30));
                }
                MainForm form = app.Start();
                // The oversized file is listed first, so the test shows it does not stop the
                // smaller one behind it.
                Ui.Do(() => Ui.Get<ListBox>(form, "pendingCopyList").Items.AddRange(new object[] { "M4V10002.MP4", "M4V10001.MP4" }));
                Ui.Do(() =>
                {
                    Ui.Call(form, "AutoCopyTick", null, EventArgs.Empty);
                    Ui.Get<Timer>(form, "copyTimer").Stop();
                });
                Assert.True(File.Exists(Path.Combine(app.Psp, "M4V10001.MP4")) && File.Exists(Path.Combine(app.Psp, "M4V10001.THM")));
                Assert.False(File.Exists(Path.Combine(app.Output, "M4V10001.MP4")));
                Assert.False(File.Exists(Path.Combine(app.Psp, "M4V10002.MP4")));
                // Only the file that did not fit stays pending, for a later tick.
                Assert.Equal(new object[] { "M4V10002.MP4" }, Ui.Do(() => Ui.Get<ListBox>(form, "pendingCopyList").Items.Cast<object>().ToArray()));
                // The oversized file is deleted so it does not take up disk space after the test.
                File.Delete(Path.Combine(app.Output, "M4V10002.MP4"));
            }
        }
    }
}
