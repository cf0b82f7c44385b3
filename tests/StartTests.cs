/*
 * Covers what the main form does when it starts and closes: the first start hides to the tray and
 * opens the options form, a later start shows the about panel, the header buttons switch panels,
 * and exit asks for confirmation while work is queued. The last test closes the form and starts it
 * again to check that position, column widths and the video number survive in the settings file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using pspVideo9;
using Xunit;

namespace pspVideo9.Tests
{
    [Collection("app")]
    public class StartTests
    {
        [Fact]
        public void FirstStartOpensAutoFindAndHidesToTheTray()
        {
            using (App app = new App())
            {
                // The settings are written with the first argument true and a language name.
                app.WriteSettings(true, "English - United States [en-US]", "");
                MainForm form = app.Start();
                // The last message is passed as the failure text, so a dialog shown instead of
                // hiding explains a failed wait.
                Assert.True(Ui.WaitFor(() => !form.Visible, 5), Ui.LastMessage());
                Assert.True(Ui.Do(() => Ui.Get<NotifyIcon>(form, "trayIcon").Visible));
                Assert.Contains(Ui.EnumerateForms(), f => f is OptionsForm);
                Ui.Click(form, "TrayIconDoubleClick");
                Assert.True(Ui.Do(() => form.Visible));
            }
        }

        [Fact]
        public void LaterStartShowsAboutAndTheHeaderSwitchesPanels()
        {
            using (App app = new App())
            {
                MainForm form = app.Start();
                Assert.Null(Ui.LastMessage());
                Assert.Equal("Version: 1.61", Ui.Text(form, "versionLabel"));
                Assert.True(Ui.Do(() => Ui.Get<Panel>(form, "aboutPanel").Visible));
                Assert.Equal(4, Ui.Do(() => Ui.Get<ComboBox>(form, "profileList").Items.Count));
                Assert.Equal("SP/768 kbps 320x240", Ui.Text(form, "transcodeProfileCombo"));
                // Handlers and panels are paired by index; after each click only the matching
                // panel may be visible.
                string[] handlers = { "ShowConvertPanel", "ShowCopyPanel", "ShowSetupPanel", "ShowAboutPanel" };
                string[] panels = { "convertPanel", "copyPanel", "setupPanel", "aboutPanel" };
                for (int i = 0; i < 4; i++)
                {
                    Ui.Click(form, handlers[i]);
                    for (int j = 0; j < 4; j++)
                    {
                        Assert.Equal(i == j, Ui.Do(() => Ui.Get<Panel>(form, panels[j]).Visible));
                    }
                }
            }
        }

        [Fact]
        public void TrayOpenShowsTheWindowAndExitAsksWhileVideosWait()
        {
            using (App app = new App())
            {
                MainForm form = app.Start(true);
                Assert.True(Ui.WaitFor(() => !form.Visible, 5));
                Ui.Click(form, "TrayMenuShowClick");
                // Opening from the tray menu shows the window and takes the icon away.
                Assert.True(Ui.Do(() => form.Visible && !Ui.Get<NotifyIcon>(form, "trayIcon").Visible));

                // Setting this flag makes exit ask first; answering No must leave the form alive,
                // Yes must close it.
                Ui.Set(form, "queuedAnything", true);
                Ui.Answer = DialogResult.No;
                Ui.Click(form, "ExitMenuClick");
                Assert.Equal("You are currently converting a file and/or have files in your queue. Are you sure you want to quit PSP Video 9?", Ui.LastMessage());
                Assert.False(Ui.Do(() => form.IsDisposed));
                Ui.Answer = DialogResult.Yes;
                Ui.Click(form, "ExitMenuClick");
                Assert.True(Ui.Do(() => form.IsDisposed));
            }
        }

        [Fact]
        public void ClosingSavesWhatTheNextStartRestores()
        {
            using (App app = new App())
            {
                MainForm form = app.Start();
                Ui.Do(() =>
                {
                    form.Left = 30;
                    form.Top = 40;
                    Ui.Get<ColumnHeader>(form, "queueFileColumn").Width = 111;
                    Ui.Get<ColumnHeader>(form, "pspDateColumn").Width = 99;
                    Ui.Get<TextBox>(form, "videoNumberBox").Text = "10042";
                });
                app.Close(form);
                Settings saved = Settings.LoadFromFolder(Ui.Folder);
                Assert.Equal(11, saved.GetColWidth().Split(',').Length);
                Assert.Equal("10042", saved.GetVideoNumber());
                // Closing also clears the first-time flag, so the next start takes the later-start
                // path.
                Assert.False(saved.GetFirstTime());

                MainForm again = app.Start();
                Assert.Equal(111, Ui.Do(() => Ui.Get<ColumnHeader>(again, "queueFileColumn").Width));
                Assert.Equal(99, Ui.Do(() => Ui.Get<ColumnHeader>(again, "pspDateColumn").Width));
                // The window state is stored as top, left, width and height, in that order.
                Assert.Equal(saved.GetWindowState(), Ui.Do(() => again.Top + "," + again.Left + "," + again.Width + "," + again.Height));
                Assert.Equal("10042", Ui.Text(again, "videoNumberBox"));
            }
        }
    }
}
