/*
 * Drives the main form's conversion path end to end. Jobs are typed into the New Job controls and
 * applied, and each one either starts at once or goes into queueList. The tests then wait on the
 * form's private queueMode and queuedAnything fields, read its labels and check the files that the
 * encoder leaves behind. Form members are reached by name through Ui, so renaming a control or
 * handler in MainForm breaks these tests. Probe and Reads look at results outside the form,
 * through ffprobe and through /proc.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using pspVideo9;
using Xunit;

namespace pspVideo9.Tests
{
    /// <summary>
    /// Sharing the "app" collection keeps xUnit from running these tests in parallel with the other
    /// classes in it, which all work under Ui.Folder.
    /// </summary>
    [Collection("app")]
    public class ConvertTests
    {
        /// <summary>
        /// These names must match the profile list entries exactly, because Convert assigns them as
        /// the combo's SelectedItem.
        /// </summary>
        private const string TwoPass = "SP/2-Pass 512 kbps 320x240";
        private const string Avc = "AVC/768 kbps 320x240";

        /// <summary>New Job: the picked file, its title and profile, then Convert (or queue).</summary>
        private static void Convert(MainForm form, string file, string title, string profile)
        {
            // The caption is reset to "Convert" because after a queue selection it reads "Apply",
            // and the same handler then edits instead of adding. The handler is invoked directly
            // rather than through a click.
            Ui.Do(() =>
            {
                Ui.Get<Control>(form, "applyJobButton").Text = "Convert";
                Ui.Get<Label>(form, "jobFileNameLabel").Text = file;
                Ui.Get<TextBox>(form, "jobTitleBox").Text = title;
                Ui.Get<ComboBox>(form, "pspProfileCombo").SelectedItem = profile;
                Ui.Call(form, "OnApplyJobClick", null, EventArgs.Empty);
            });
        }

        private static bool Idle(MainForm form)
        {
            // Both conditions are required. The conversion tests poll this until the whole queue
            // has drained.
            return Ui.Get<int>(form, "queueMode") == 0 && !Ui.Get<bool>(form, "queuedAnything");
        }

        private static string Probe(string file)
        {
            // Asks ffprobe for the codec, width and height of each stream as bare CSV rows, one
            // row per stream. The path is quoted so that spaces survive.
            Process probe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries stream=codec_name,width,height -of csv=p=0 \"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Rows are joined with ';', so a video stream followed by an audio stream reads
            // "mpeg4,320,240;aac", the form the asserts compare against.
            string text = probe.StandardOutput.ReadToEnd().Trim().Replace("\n", ";");
            // Output is read to the end before waiting, so a full stdout pipe cannot stall the
            // child while the test waits on it.
            probe.WaitForExit();
            return text;
        }

        [Fact]
        public void ConvertsQueuedVideosWithThumbnailsTagsAndLog()
        {
            using (App app = new App())
            {
                string input = Path.Combine(Ui.Folder, "temp");
                string first = App.Clip(input, "first.avi");
                string second = App.Clip(input, "second.mpg");
                string tivo = App.Clip(input, "show.mpg");
                // The .tivo input is an ordinary clip copied under that extension. After
                // conversion, a show.avs script is expected beside it.
                File.Copy(tivo, Path.Combine(input, "show.tivo"), true);
                MainForm form = app.Start();
                // Verbose logging is turned on before any job, so the log assertions near the end
                // have the encoder's output to match.
                Ui.Do(() => Ui.Get<CheckBox>(form, "verboseLogCheck").Checked = true);
                Convert(form, first, "First clip", TwoPass);
                // With nothing running, the first job starts at once, and its two-pass profile
                // shows the first pass in the title.
                Assert.Equal("Starting Pass 1...", Ui.Text(form, "titleLabel"));
                Convert(form, second, "Second clip", TwoPass);
                Convert(form, Path.Combine(input, "show.tivo"), "Show", Avc);
                // The other two jobs arrive while the first one runs, so both wait in queueList.
                Assert.Equal(2, Ui.Do(() => Ui.Get<ListView>(form, "queueList").Items.Count));
                // The log text is the failure message, so a timeout shows what the encoder
                // printed.
                Assert.True(Ui.WaitFor(() => Idle(form), 120), Ui.Text(form, "logBox"));

                Assert.Equal("Conversion Finished", Ui.Text(form, "titleLabel"));
                // Numbering started at 10001 and each of the three jobs took one number, which
                // leaves 10004 as the next.
                Assert.Equal("10004", Ui.Text(form, "videoNumberBox"));
                string sp1 = Path.Combine(app.Output, "M4V10001.MP4"), sp2 = Path.Combine(app.Output, "M4V10002.MP4");
                // The AVC job gets the MAQ prefix and the MP_ROOT/100ANV01 folder under Ui.Folder
                // rather than app.Output. Its number still follows the two SP jobs.
                string avc = Path.Combine(Ui.Folder, "MP_ROOT", "100ANV01", "MAQ10003.MP4");
                // Both SP outputs are MPEG-4 Part 2 video at 320x240 with AAC audio; the AVC
                // output is H.264.
                Assert.Equal("mpeg4,320,240;aac", Probe(sp1));
                Assert.Equal("mpeg4,320,240;aac", Probe(sp2));
                Assert.Equal("h264,320,240;aac", Probe(avc));
                foreach (string video in new[] { sp1, sp2, avc })
                {
                    // Each output has a JPEG thumbnail of the same name with .THM, sized 160x120.
                    using (System.Drawing.Image thumbnail = System.Drawing.Image.FromFile(video.Replace(".MP4", ".THM")))
                    {
                        Assert.Equal(new System.Drawing.Size(160, 120), thumbnail.Size);
                        Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg, thumbnail.RawFormat);
                    }
                }
                // No two-pass log files may remain in the output folder once the queue is done.
                Assert.Empty(Directory.GetFiles(app.Output, "*.log"));
                using (TagLib.File tags = TagLib.File.Create(sp2))
                {
                    Assert.Equal("Second clip", tags.Tag.Title);
                    // Besides the title, the Apple (MP4) tag carries the program name under that
                    // atom key. GetText returns an array, and its first entry is compared.
                    Assert.Equal("PSP Video 9", ((TagLib.Mpeg4.AppleTag)tags.GetTag(TagLib.TagTypes.Apple)).GetText(TagLib.ByteVector.FromString("\u00A9too", TagLib.StringType.Latin1))[0]);
                }
                Assert.True(File.Exists(Path.Combine(input, "show.avs")));

                string log = Ui.Text(form, "logBox");
                Assert.Contains("### ", log);
                // The verbose log holds the input's own duration line as the encoder prints it,
                // here six seconds.
                Assert.Contains("  Duration: 00:00:06", log);
                // Ui.Click invokes the form's member of that name; clearing leaves the log box
                // empty.
                Ui.Click(form, "ClearLog");
                Assert.Equal("", Ui.Text(form, "logBox"));
            }
        }

        [Fact]
        public void ReadsDurationProgressAndErrorLines()
        {
            using (App app = new App())
            {
                MainForm form = app.Start();
                Ui.Do(() =>
                {
                    // The job is never started. It only gives OnJobLine a source name, a number
                    // and a profile to report against.
                    TranscodeJob job = new TranscodeJob("/videos/clip.avi", "Clip", "SP/768 kbps 320x240", 10001, app.Output, Ui.Folder + "/temp");
                    job.SetProfile(ProfileList.Load(Ui.Folder).GetProfile("SP/768 kbps 320x240"));
                    // Encoder and queueMode are set so that the form treats this job as the
                    // running one and parses its lines.
                    Ui.Set(form, "Encoder", job);
                    Ui.Set(form, "queueMode", 1);
                    Ui.Get<Label>(form, "titleLabel").Text = "Starting Conversion...";
                    // The hours, minutes and seconds add up: 3600 + 2*60 + 3.4 = 3723.4 seconds.
                    Ui.Call(form, "OnJobLine", null, new JobOutputEventArgs("  Duration: 01:02:03.40, start: 0.000000, bitrate: 1000 kb/s"));
                    Assert.Equal(3723.4, job.GetDurationSeconds());
                    // A progress line fills the frame, size, time and bitrate labels from its
                    // fields, and replaces the start title with the source and output names.
                    Ui.Call(form, "OnJobLine", null, new JobOutputEventArgs("frame=  100 q=2.0 size=     512kB time=1861.70 bitrate= 245.1 kbits/s"));
                    Assert.Equal("Transcoding clip.avi to M4V10001.MP4", Ui.Get<Label>(form, "titleLabel").Text);
                    Assert.Equal("Frame: 100", Ui.Get<Label>(form, "frameLabel").Text);
                    Assert.Equal("Filesize: 512kB", Ui.Get<Label>(form, "sizeLabel").Text);
                    Assert.Equal("Processed: 1861.70s", Ui.Get<Label>(form, "timeLabel").Text);
                    Assert.Equal("Bitrate: 245.1 kbits/s", Ui.Get<Label>(form, "bitrateLabel").Text);
                    // The bar shows time over duration: 1861.70 / 3723.4 = 0.5, so the value is
                    // 50.
                    Assert.Equal(50, Ui.Get<ProgressBar>(form, "progressBar").Value);
                    // An unknown duration sets the job to 108000 seconds (30 hours), replacing the
                    // earlier value.
                    Ui.Call(form, "OnJobLine", null, new JobOutputEventArgs("  Duration: N/A, bitrate: N/A"));
                    Assert.Equal(108000, job.GetDurationSeconds());
                    // An error line from the encoder is turned into a readable message in the
                    // title label.
                    Ui.Call(form, "OnJobLine", null, new JobOutputEventArgs("A>Unsupported codec for output stream #0.0"));
                    Assert.Equal("Error: the input uses an unsupported codec.", Ui.Get<Label>(form, "titleLabel").Text);
                });
            }
        }

        [Fact]
        public void QueuedItemsAreEditedAndRemoved()
        {
            using (App app = new App())
            {
                MainForm form = app.Start();
                // With queueMode set to 1 the form counts as busy, so both Convert calls queue
                // their jobs and neither one starts.
                Ui.Set(form, "queueMode", 1);
                Convert(form, "/videos/a.avi", "A", TwoPass);
                Convert(form, "/videos/b.avi", "B", TwoPass);
                ListView queue = Ui.Do(() => Ui.Get<ListView>(form, "queueList"));
                Assert.Equal(2, Ui.Do(() => queue.Items.Count));
                // Once the queue holds items, the job group's caption reads "Edit Job".
                Assert.Equal("Edit Job", Ui.Text(form, "editJobGroup"));

                Ui.Do(() => queue.Items[0].Selected = true);
                // Selecting an item and running the selection handler loads that job back into the
                // job controls and turns the button into "Apply".
                Ui.Click(form, "OnQueueSelectionChanged");
                Assert.Equal("A", Ui.Text(form, "jobTitleBox"));
                Assert.Equal(TwoPass, Ui.Text(form, "pspProfileCombo"));
                Assert.Equal("Apply", Ui.Text(form, "applyJobButton"));
                Ui.SetText(form, "jobTitleBox", "A edited");
                Ui.Do(() => Ui.Get<ComboBox>(form, "pspProfileCombo").SelectedItem = Avc);
                Ui.Click(form, "OnApplyJobClick");
                // Apply rewrites the selected row in place: column 1 holds the title and column 2
                // holds the profile.
                Assert.Equal("A edited", Ui.Do(() => queue.Items[0].SubItems[1].Text));
                Assert.Equal(Avc, Ui.Do(() => queue.Items[0].SubItems[2].Text));

                // With the selection cleared the button, still enabled, removes nothing.
                Ui.Do(() => queue.SelectedItems.Clear());
                Ui.Click(form, "OnRemoveQueueItemClick");
                Assert.Equal(2, Ui.Do(() => queue.Items.Count));
                Ui.Do(() => queue.Items[0].Selected = true);
                // Ui.Answer is what the next confirmation box returns; No leaves the queue as it
                // was.
                Ui.Answer = DialogResult.No;
                Ui.Click(form, "OnRemoveQueueItemClick");
                Assert.Equal(2, Ui.Do(() => queue.Items.Count));
                Ui.Answer = DialogResult.Yes;
                Ui.Click(form, "OnRemoveQueueItemClick");
                // The confirmation names the source path on a second line.
                Assert.Equal("Are you sure you want to remove this video from the queue?\n/videos/a.avi", Ui.LastMessage());
                Assert.Equal("/videos/b.avi", Ui.Do(() => queue.Items[0].Text));
                // The flag stays set while any item remains and clears with the last removal.
                Assert.True(Ui.Get<bool>(form, "queuedAnything"));
                Ui.Do(() => queue.Items[0].Selected = true);
                Ui.Click(form, "OnRemoveQueueItemClick");
                Assert.False(Ui.Get<bool>(form, "queuedAnything"));
            }
        }

        /// <summary>Whether the process still runs with the file on its command line.</summary>
        private static bool Reads(string process, string file)
        {
            // Reads /proc/<pid>/cmdline, whose arguments are NUL-separated, so Contains finds the
            // name anywhere in them. A process that has exited, or a /proc folder that is not a
            // process, throws here and counts as not reading the file.
            try
            {
                return File.ReadAllText(Path.Combine(process, "cmdline")).Contains(file);
            }
            catch (Exception)
            {
                return false;
            }
        }

        [Fact]
        public void AbortAndAFailingInputCleanUpAndTheQueueMovesOn()
        {
            using (App app = new App())
            {
                string input = Path.Combine(Ui.Folder, "temp");
                string longClip = App.Clip(input, "long.avi", 600);
                string shortClip = App.Clip(input, "short.avi");
                string bad = Path.Combine(input, "bad.avi");
                // A text file with a video extension, so the second job fails on its input.
                File.WriteAllText(bad, "this is not a video");
                MainForm form = app.Start();
                Convert(form, longClip, "Long", TwoPass);
                Convert(form, bad, "Bad", TwoPass);
                Convert(form, shortClip, "Short", TwoPass);
                string partial = Path.Combine(app.Output, "M4V10001.MP4");
                // Waits until the first job has written output and reported progress, so that the
                // abort lands during a real encode.
                Assert.True(Ui.WaitFor(() => File.Exists(partial) && Ui.Get<ProgressBar>(form, "progressBar").Value > 0, 60));

                Ui.Answer = DialogResult.Yes;
                // A Yes answer confirms the abort prompt.
                Ui.Click(form, "OnCancelConversionClick");
                Assert.Equal("Are you sure you want to abort the current conversion?", Ui.LastMessage());
                // Gives the killed encoder processes time to exit before /proc is scanned.
                Thread.Sleep(3000);
                Assert.DoesNotContain(Directory.GetDirectories("/proc"), process => Reads(process, "long.avi"));
                Assert.True(Ui.WaitFor(() => Idle(form), 120), Ui.Text(form, "titleLabel"));
                // The aborted job's partial MP4 and its pass log are both deleted.
                Assert.False(File.Exists(partial));
                Assert.False(File.Exists(partial.Replace(".MP4", "-0.log")));
                // The job with the bad input still used number 10002 but left no file. The short
                // clip then converted as 10003, and the queue ended normally.
                Assert.False(File.Exists(Path.Combine(app.Output, "M4V10002.MP4")));
                Assert.True(File.Exists(Path.Combine(app.Output, "M4V10003.MP4")));
                Assert.Equal("Conversion Finished", Ui.Text(form, "titleLabel"));
            }
        }
    }
}
