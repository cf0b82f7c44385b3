/*
 * Checks the form's translations, which come from one XML file per language under Ui.Folder/lang.
 * TwoDList loads those files here so their texts can be compared with what the form shows. One
 * test starts in French and switches back to English through the settings; the other walks every
 * language that languageBox offers.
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
    public class LanguageTests
    {
        private static string Text(string code, string key)
        {
            // Returns the text stored under the key in lang/<code>.xml.
            return TwoDList.Load(Path.Combine(Ui.Folder, "lang"), code + ".xml").Find(key).GetText();
        }

        [Fact]
        public void FrenchStartTranslatesCaptionsMessagesAndConversion()
        {
            const string french = "French - France [fr-FR]";
            using (App app = new App(lang: french))
            {
                MainForm form = app.Start();
                // A start in this language shows no message box.
                Assert.Null(Ui.LastMessage());
                Assert.Equal("Paramètres", Ui.Text(form, "settingsTab"));
                Assert.Equal("Profils", Ui.Text(form, "profilesTab"));
                Assert.Equal("Estimation de la taille", Ui.Text(form, "videoOptionsGroup"));
                Assert.Equal("Vider la console", Ui.Text(form, "clearLogButton"));
                Assert.Equal("Convertir une nouvelle vidéo", Ui.Text(form, "convertNewButton"));
                Assert.Equal("Copier la vidéo vers la PSP", Ui.Text(form, "copyToPspButton"));
                Assert.Equal("Cliquez ici pour faire un don", Ui.Text(form, "donateLink"));
                Assert.Equal("Version: 1.61", Ui.Text(form, "versionLabel"));

                Ui.Click(form, "NewProfile");
                Ui.SetText(form, "profileNameBox", "");
                Ui.Click(form, "SaveProfile");
                Assert.Equal("Saisissez un nom de profil.", Ui.LastMessage());

                string clip = App.Clip(Path.Combine(Ui.Folder, "temp"), "french.avi");
                Ui.Do(() => Ui.Call(form, "StartConversion", clip, "SP/768 kbps 320x240"));
                Assert.Equal("Démarrage de la conversion...", Ui.Text(form, "titleLabel"));
                Assert.True(Ui.WaitFor(() => Ui.Get<int>(form, "queueMode") == 0, 120));
                Assert.Equal("Conversion terminée", Ui.Text(form, "titleLabel"));
                Assert.True(File.Exists(Path.Combine(app.Output, "M4V10001.MP4")));

                // The new language is only stored. The message says it applies at the next start,
                // which the restart below confirms.
                Ui.Do(() => Ui.Get<ComboBox>(form, "languageBox").Text = "English - United States [en-US]");
                Ui.Click(form, "SaveSettings");
                Assert.Equal("La nouvelle langue sera utilisée au prochain démarrage de PSP Video 9.", Ui.LastMessage());
                form.Dispose();
                form = app.Start();
                Assert.Equal("Settings", Ui.Text(form, "settingsTab"));
                Assert.Equal("Convert New Video", Ui.Text(form, "convertNewButton"));
            }
        }

        [Fact]
        public void EveryLanguageStartsWithEveryKeyItsCodeReads()
        {
            string[] english = TwoDList.Load(Path.Combine(Ui.Folder, "lang"), "en-US.xml").entries.Select(e => e.getName()).OrderBy(k => k).ToArray();
            string[] entries;
            using (App app = new App())
            {
                MainForm form = app.Start();
                entries = Ui.Do(() => Ui.Get<ComboBox>(form, "languageBox").Items.Cast<string>().ToArray());
            }
            Assert.Equal(9, entries.Length);
            foreach (string entry in entries)
            {
                // The code is the five characters before the closing bracket. In "French - France
                // [fr-FR]" the last six characters are "fr-FR]", and the first five of those are
                // "fr-FR".
                string code = entry.Substring(entry.Length - 6, 5);
                // Every language file must hold exactly the en-US key set, compared as sorted
                // lists.
                Assert.Equal(english, TwoDList.Load(Path.Combine(Ui.Folder, "lang"), code + ".xml").entries.Select(e => e.getName()).OrderBy(k => k).ToArray());
                for (int n = 1; n <= 6; n++)
                {
                    // Each of the six transcoding error texts must begin with that language's
                    // transTitle8 text.
                    Assert.StartsWith(Text(code, "transTitle8"), Text(code, "transError" + n));
                }
                using (App app = new App(lang: entry))
                {
                    MainForm form = app.Start();
                    Assert.Null(Ui.LastMessage());
                    Assert.Equal(Text(code, "setupTab1"), Ui.Text(form, "settingsTab"));
                    // GetText on the form must return the file's text for these title keys.
                    Assert.Equal(Text(code, "transTitle7"), Ui.Do(() => (string)Ui.Call(form, "GetText", "transTitle7")));
                    Assert.Equal(Text(code, "transTitle9"), Ui.Do(() => (string)Ui.Call(form, "GetText", "transTitle9")));
                }
            }
        }
    }
}
