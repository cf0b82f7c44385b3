/*
 * Tests the profile editor and the size estimator. Fill puts one valid AVC profile into every
 * editor box, and the tests then call SaveProfile, DeleteProfile and similar members by name.
 * Results are checked in the form's combos and also by reloading ProfileList from Ui.Folder. Count
 * reports a name's presence in a combo as 1 or 0.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using pspVideo9;
using Xunit;

namespace pspVideo9.Tests
{
    [Collection("app")]
    public class ProfileTests
    {
        private static void Fill(MainForm form, string name)
        {
            // The crop values are even and the volume carries a % sign, which SaveProfile accepts.
            // avisynthPathBox is left untouched.
            Ui.Do(() =>
            {
                Ui.Get<TextBox>(form, "profileNameBox").Text = name;
                Ui.Get<ComboBox>(form, "modeCombo").SelectedItem = "AVC > CBR";
                Ui.Get<ComboBox>(form, "videoBitrateCombo").Text = "768 kbps";
                Ui.Get<ComboBox>(form, "resolutionBox").Text = "320x240";
                Ui.Get<ComboBox>(form, "fpsBox").Text = "29.97 fps";
                Ui.Get<ComboBox>(form, "passesCombo").SelectedItem = "One";
                Ui.Get<ComboBox>(form, "profileAudioBitrateBox").Text = "128 kbps";
                Ui.Get<ComboBox>(form, "channelsCombo").SelectedItem = "Stereo";
                Ui.Get<TextBox>(form, "volumeBox").Text = "150%";
                Ui.Get<ComboBox>(form, "sampleRateBox").Text = "48000 Hz";
                Ui.Get<CheckBox>(form, "cropCheck").Checked = true;
                Ui.Get<NumericUpDown>(form, "cropTopBox").Value = 8;
                Ui.Get<NumericUpDown>(form, "cropBottomBox").Value = 4;
                Ui.Get<NumericUpDown>(form, "cropLeftBox").Value = 2;
                Ui.Get<NumericUpDown>(form, "cropRightBox").Value = 0;
            });
        }

        private static int Count(MainForm form, string combo, string name)
        {
            // IndexOf gives -1 for a missing item, so the result is 1 if the name is present and 0
            // otherwise; duplicates are not counted.
            return Ui.Do(() => Ui.Get<ComboBox>(form, combo).Items.IndexOf(name) >= 0 ? 1 : 0);
        }

        [Fact]
        public void EditorAddsReloadsRenamesAndRemovesAProfile()
        {
            using (App app = new App())
            {
                MainForm form = app.Start();
                Ui.Click(form, "NewProfile");
                Fill(form, "Test AVC");
                Ui.Click(form, "SaveProfile");
                Assert.Null(Ui.LastMessage());
                // A saved profile appears in the editor list and in all three other pickers.
                foreach (string combo in new[] { "profileList", "transcodeProfileCombo", "pspProfileCombo", "profileSelector" })
                {
                    Assert.Equal(1, Count(form, combo, "Test AVC"));
                }
                // Reading the file back shows that the box texts were parsed: "768 kbps" to 768,
                // "29.97 fps" to 29.97, and "150%" to 150.
                Profile saved = ProfileList.Load(Ui.Folder).GetProfile("Test AVC");
                Assert.Equal("AVC > CBR", saved.GetMode());
                Assert.Equal(768, saved.GetVideoBitrate());
                Assert.Equal(29.97, saved.GetFramerate());
                Assert.Equal(150, saved.GetVolume());
                Assert.Equal(new[] { 8, 4, 2, 0 }, new[] { saved.GetCropTop(), saved.GetCropBottom(), saved.GetCropLeft(), saved.GetCropRight() });
                // A copy of a profile keeps its quantizer limits too.
                saved.qmin = 2;
                saved.qmax = 31;
                Profile copy = new Profile();
                // SetValues copies qmin and qmax along with the rest.
                copy.SetValues(saved);
                Assert.Equal(new[] { 2, 31 }, new[] { copy.qmin, copy.qmax });

                // A new start lists it and loads its values back into the same boxes.
                form.Dispose();
                // The new form reads the saved file, and selecting the profile refills each box in
                // the same text format it was typed in.
                form = app.Start();
                Ui.Do(() => Ui.Get<ComboBox>(form, "profileList").SelectedItem = "Test AVC");
                Assert.Equal("AVC > CBR", Ui.Text(form, "modeCombo"));
                Assert.Equal("768 kbps", Ui.Text(form, "videoBitrateCombo"));
                Assert.Equal("320x240", Ui.Text(form, "resolutionBox"));
                Assert.Equal("29.97 fps", Ui.Text(form, "fpsBox"));
                Assert.Equal("128 kbps", Ui.Text(form, "profileAudioBitrateBox"));
                Assert.Equal("Stereo", Ui.Text(form, "channelsCombo"));
                Assert.Equal("150%", Ui.Text(form, "volumeBox"));
                Assert.Equal("48000 Hz", Ui.Text(form, "sampleRateBox"));
                Assert.Equal(new decimal[] { 8, 4, 2, 0 }, Ui.Do(() => new[] { "cropTopBox", "cropBottomBox", "cropLeftBox", "cropRightBox" }.Select(b => Ui.Get<NumericUpDown>(form, b).Value)));

                // Saving under a new name replaces the old entry rather than adding one, both in
                // the list and in the saved file.
                Ui.SetText(form, "profileNameBox", "Test AVC 2");
                Ui.Click(form, "SaveProfile");
                Assert.Equal(0, Count(form, "profileList", "Test AVC"));
                Assert.Equal(1, Count(form, "profileList", "Test AVC 2"));
                Assert.Null(ProfileList.Load(Ui.Folder).GetProfile("Test AVC"));

                Ui.Do(() => Ui.Get<ComboBox>(form, "profileList").SelectedItem = "Test AVC 2");
                Ui.Answer = DialogResult.No;
                // With No the profile remains; with Yes it is removed from the editor list and
                // from the transcode picker.
                Ui.Click(form, "DeleteProfile");
                Assert.Equal(1, Count(form, "profileList", "Test AVC 2"));
                Ui.Answer = DialogResult.Yes;
                Ui.Click(form, "DeleteProfile");
                // The prompt starts with the question followed by the profile name.
                Assert.StartsWith("Are you sure you want to delete this profile? Test AVC 2", Ui.LastMessage());
                Assert.Equal(0, Count(form, "profileList", "Test AVC 2"));
                Assert.Equal(0, Count(form, "transcodeProfileCombo", "Test AVC 2"));
            }
        }

        [Fact]
        public void ApplyRefusesBadInputWithItsMessage()
        {
            using (App app = new App())
            {
                MainForm form = app.Start();
                Ui.Click(form, "NewProfile");
                var cases = new Tuple<string, Action, string>[]
                {
                    Tuple.Create<string, Action, string>("profileNameBox", () => Ui.SetText(form, "profileNameBox", ""), "Please enter a profile name."),
                    Tuple.Create<string, Action, string>("resolutionBox", () => Ui.SetText(form, "resolutionBox", "1920x1080"), "Please enter a valid resolution, such as 320x240."),
                    Tuple.Create<string, Action, string>("fpsBox", () => Ui.SetText(form, "fpsBox", "29.97"), "The frame rate must end in \" fps\", such as 29.97 fps."),
                    Tuple.Create<string, Action, string>("videoBitrateCombo", () => Ui.SetText(form, "videoBitrateCombo", "fast kbps"), "The video bitrate must be a whole number, such as 768 kbps."),
                    Tuple.Create<string, Action, string>("sampleRateBox", () => Ui.SetText(form, "sampleRateBox", "48 kHz"), "The sample rate must end in \" Hz\", such as 24000 Hz."),
                    Tuple.Create<string, Action, string>("volumeBox", () => Ui.SetText(form, "volumeBox", "loud%"), "The volume must be a whole number, such as 100%."),
                    Tuple.Create<string, Action, string>("cropTopBox", () => Ui.Do(() => Ui.Get<NumericUpDown>(form, "cropTopBox").Value = 3), "The top crop must be an even number of pixels."),
                    Tuple.Create<string, Action, string>("cropRightBox", () => Ui.Do(() => Ui.Get<NumericUpDown>(form, "cropRightBox").Value = 5), "The right crop must be an even number of pixels."),
                    Tuple.Create<string, Action, string>("avisynthPathBox", () => Ui.SetText(form, "avisynthPathBox", "/nowhere/x.avs"), "The AVS script file does not exist."),
                };
                foreach (var c in cases)
                {
                    // Every case starts from a valid profile and breaks one field, so the message
                    // can only come from that field.
                    Fill(form, "Refused");
                    c.Item2();
                    Ui.Click(form, "SaveProfile");
                    Assert.Equal(c.Item3, Ui.LastMessage());
                    // A refused save adds nothing to the list.
                    Assert.Equal(0, Count(form, "profileList", "Refused"));
                    // Fill does not set the script path, so it is cleared here before the next
                    // case.
                    Ui.SetText(form, "avisynthPathBox", "");
                }
            }
        }

        [Fact]
        public void PickerEstimatesSizesAndSavesTheDefault()
        {
            using (App app = new App())
            {
                MainForm form = app.Start();
                Ui.Do(() => Ui.Get<ComboBox>(form, "profileSelector").SelectedItem = "SP/768 kbps 320x240");
                // All estimates use one rate: 787.5 MB over 7200 s is 0.109375 MB/s. So 23 minutes
                // (1380 s) gives 150.9375, shown as 150.94.
                Assert.Equal("23 Minutes: 150.94 MB", Ui.Text(form, "size23Label"));
                Assert.Equal("2 Hours: 787.5 MB", Ui.Text(form, "size2HourLabel"));
                Ui.SetText(form, "hoursBox", "1");
                Ui.SetText(form, "minutesBox", "2");
                Ui.SetText(form, "secondsBox", "3");
                Ui.Click(form, "RefreshProfileDetails");
                // 1 h 2 min 3 s is 3723 s, and 3723 * 0.109375 = 407.203125, shown as 407.2.
                Assert.Equal("Total: 407.2 MB", Ui.Text(form, "totalSizeLabel"));
                Ui.SetText(form, "secondsBox", "three");
                Ui.Click(form, "RefreshProfileDetails");
                // A field that is not a number is refused with a message.
                Assert.Equal("Please enter the video length as whole numbers of hours, minutes and seconds.", Ui.LastMessage());

                Ui.Do(() => Ui.Get<ComboBox>(form, "profileSelector").SelectedItem = "AVC/768 kbps 320x240");
                // Saving the picker's choice makes it the default in both conversion profile
                // combos.
                Ui.Click(form, "SaveProfileSettings");
                Assert.Equal("AVC/768 kbps 320x240", Ui.Text(form, "transcodeProfileCombo"));
                Assert.Equal("AVC/768 kbps 320x240", Ui.Text(form, "pspProfileCombo"));
            }
        }
    }
}
