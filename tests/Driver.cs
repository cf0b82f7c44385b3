/*
 * Drives the program's forms from xUnit tests. Ui starts one background STA thread with a message
 * loop on first use, runs delegates there through BeginInvoke with a time limit, and a 50 ms timer
 * on that thread records and dismisses any visible message box, answering with Answer. App
 * rewrites settings.xml from its startup text, empties the output folders and starts MainForm on
 * that thread. On Dispose it disposes all open forms and writes settings.xml and profiles.xml back
 * as they were read at construction. Tests in the "app" collection run one at a time, and Ui.Stop
 * runs once after them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using pspVideo9;
using Xunit;

namespace pspVideo9.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread with a message loop, answers its message boxes
    /// and reaches its private handlers and fields.
    /// </summary>
    public static class Ui
    {
        public static readonly string Folder = Application.StartupPath;
        /// <summary>
        /// Filled by the timer on the UI thread and read by tests on another thread, so every
        /// access locks the list.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Result given to each message box the timer closes; each new App sets it back to Yes.
        /// </summary>
        public static DialogResult Answer = DialogResult.Yes;
        /// <summary>
        /// Hidden control owned by the UI thread; delegates begun on it run in that thread's loop.
        /// It is null until the first Do.
        /// </summary>
        private static Control invoker;
        private static readonly object started = new object();
        private static Thread thread;

        private static Control Invoker()
        {
            // The lock makes concurrent first callers start only one UI thread.
            lock (started)
            {
                if (invoker == null)
                {
                    StartThread();
                }
            }
            return invoker;
        }

        private static void StartThread()
        {
            Control created = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                // An exception on the UI thread outside an Invoke (Mono's own painting, now and
                // then, after a window closes) is written out instead of stopping at a dialog.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (sender, e) => Console.WriteLine("UI thread: " + e.Exception);
                created = new Control();
                created.CreateControl();
                // Reading Handle forces the window handle to exist on this thread, so later
                // BeginInvoke calls from test threads are posted to this loop.
                IntPtr handle = created.Handle;
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
                closer.Interval = 50;
                // A message box blocks in its own modal loop, but that loop still dispatches timer
                // ticks, so the box gets recorded and closed while the caller waits inside Do.
                closer.Tick += delegate { CloseMessageBoxes(); };
                closer.Start();
                // Set before Run; calls posted in the gap wait in the queue until the loop starts.
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            // Background, so a thread that Stop never reaches does not keep the test process
            // alive.
            thread.IsBackground = true;
            thread.Start();
            // The caller waits until the control exists, so invoker is never handed out without a
            // handle.
            ready.WaitOne();
            invoker = created;
        }

        /// <summary>
        /// Ends the UI thread and finalizes what it left, so that no font is finalized beside it
        /// when the test domain unloads (libgdiplus then frees a font twice now and then).
        /// </summary>
        public static void Stop()
        {
            if (invoker == null)
            {
                return;
            }
            // Each test's App has disposed its forms already.
            Do(() => Application.ExitThread());
            // The wait is bounded; a hung UI thread lets Stop go on after 30 seconds.
            thread.Join(TimeSpan.FromSeconds(30));
            GC.Collect();
            // Collecting after the join runs pending finalizers now rather than during domain
            // unload.
            GC.WaitForPendingFinalizers();
        }

        /// <summary>Runs on the UI thread; a UI thread that stays busy fails the test.</summary>
        public static T Do<T>(Func<T> f)
        {
            // BeginInvoke instead of Invoke, so the wait can be bounded to 120 seconds.
            IAsyncResult call = Invoker().BeginInvoke(f);
            if (!call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(120)))
            {
                throw new TimeoutException("The UI thread did not answer.");
            }
            return (T)Invoker().EndInvoke(call);
        }

        public static void Do(Action a)
        {
            // Wraps the action so it shares the timeout of the generic Do.
            Do<object>(() =>
            {
                a();
                return null;
            });
        }

        private static void CloseMessageBoxes()
        {
            // Copied first, because setting DialogResult closes the form and changes OpenForms
            // during the loop.
            foreach (Form form in new List<Form>(EnumerateForms()))
            {
                if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                {
                    lock (Messages)
                    {
                        // msgbox_text is a private field of that form class; if it is absent
                        // GetField returns null and the call throws.
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    }
                    // Setting DialogResult on a modal form ends its ShowDialog with this value.
                    form.DialogResult = Answer;
                }
            }
        }

        public static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form form in Application.OpenForms)
            {
                yield return form;
            }
        }

        public static string LastMessage()
        {
            lock (Messages)
            {
                return Messages.Count == 0 ? null : Messages[Messages.Count - 1];
            }
        }

        /// <summary>Waits, with the UI thread free to run, until the condition holds.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < seconds)
            {
                // The condition itself runs on the UI thread; between polls the test thread sleeps
                // 100 ms, so with seconds 5 it is checked about 50 times.
                if (Do(condition))
                {
                    return true;
                }
                Thread.Sleep(100);
            }
            return false;
        }

        public static T Get<T>(object o, string name)
        {
            // The name must be a non-public instance field found on the runtime type, or GetField
            // returns null and the call throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            foreach (MethodInfo method in o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
            {
                // Matches by name and argument count only; among overloads with the same count the
                // first one listed is invoked.
                if (method.Name == name && method.GetParameters().Length == args.Length)
                {
                    return method.Invoke(o, args);
                }
            }
            throw new MissingMethodException(name);
        }

        /// <summary>Calls a designer-wired handler (object sender, EventArgs e) on the UI thread.</summary>
        public static void Click(MainForm form, string handler)
        {
            // The handler receives null as sender and EventArgs.Empty as e.
            Do(() => Call(form, handler, null, EventArgs.Empty));
        }

        public static string Text(MainForm form, string control)
        {
            return Do(() => Get<Control>(form, control).Text);
        }

        public static void SetText(MainForm form, string control, string text)
        {
            Do(() => Get<Control>(form, control).Text = text);
        }
    }

    /// <summary>
    /// Lays out the program folder's settings for a later start (not the first) and starts the
    /// main window as Main does; puts the shipped files back when done.
    /// </summary>
    public class App : IDisposable
    {
        public static readonly string Settings = Path.Combine(Ui.Folder, "settings.xml");
        public static readonly string Profiles = Path.Combine(Ui.Folder, "profiles.xml");
        private readonly string settingsText = File.ReadAllText(Settings);
        /// <summary>
        /// Both texts are read when App is built, so Dispose can write the files back unchanged.
        /// </summary>
        private readonly string profilesText = File.ReadAllText(Profiles);
        public readonly string Output = Path.Combine(Ui.Folder, "MP_ROOT", "100MNV01");
        public readonly string Psp;

        public App(string psp = "/Q/MP_ROOT/100MNV01", string lang = "English - United States [en-US]")
        {
            Psp = psp;
            Reset(Output);
            Reset(Path.Combine(Ui.Folder, "MP_ROOT", "100ANV01"));
            Reset(psp);
            // The sibling folder comes from the name: the default /Q/MP_ROOT/100MNV01 gives
            // /Q/MP_ROOT/100ANV01.
            Reset(psp.Replace("100MNV01", "100ANV01"));
            // firstTime false lays out a later start rather than the first.
            WriteSettings(false, lang, psp);
            lock (Ui.Messages)
            {
                Ui.Messages.Clear();
            }
            Ui.Answer = DialogResult.Yes;
        }

        public static void Reset(string folder)
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
        }

        public void WriteSettings(bool firstTime, string lang, string psp)
        {
            // Plain text replaces of exact attribute strings; a file whose attributes are written
            // otherwise keeps that value unchanged.
            File.WriteAllText(Settings, settingsText.Replace("firsttime=\"true\"", "firsttime=\"" + (firstTime ? "true" : "false") + "\"")
                .Replace("lang=\"English - United States [en-US]\"", "lang=\"" + lang + "\"").Replace("pspdir=\"\"", "pspdir=\"" + psp + "\""));
        }

        public MainForm Start(bool hidden = false)
        {
            return Ui.Do(() =>
            {
                // The constructor with an argument is used for a hidden start.
                MainForm form = hidden ? new MainForm(1) : new MainForm();
                form.Show();
                return form;
            });
        }

        public void Close(MainForm form)
        {
            Ui.Do(() => form.Close());
        }

        public void Dispose()
        {
            Ui.Do(() =>
            {
                foreach (Form form in new List<Form>(Ui.EnumerateForms()))
                {
                    if (form is MainForm)
                    {
                        // Queue state is reset through reflection on each MainForm before it is
                        // disposed.
                        Ui.Set(form, "queueMode", 0);
                        Ui.Set(form, "queuedAnything", false);
                    }
                    form.Dispose();
                }
            });
            // Runs after the forms are gone, restoring the files any test changed.
            File.WriteAllText(Settings, settingsText);
            File.WriteAllText(Profiles, profilesText);
        }

        /// <summary>The mounted file system the folder lies on.</summary>
        public static DriveInfo DriveOf(string folder)
        {
            // Picks the longest-named drive whose root prefixes the folder: for /Q/MP_ROOT/x with
            // drives / and /Q, "/" and "/Q/" both match and /Q wins.
            return DriveInfo.GetDrives().Where(d => folder.StartsWith(d.RootDirectory.FullName.TrimEnd('/') + "/")).OrderBy(d => d.Name.Length).Last();
        }

        /// <summary>Makes a short clip with a test picture and a tone.</summary>
        public static string Clip(string folder, string name, int seconds = 6)
        {
            string path = Path.Combine(folder, name);
            // lavfi makes a 320x240, 25 fps test pattern and a 440 Hz sine; -t cuts the output to
            // the given seconds and -y overwrites an existing file.
            Process ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -y -f lavfi -i testsrc=size=320x240:rate=25 -f lavfi -i sine=frequency=440 -t " + seconds + " \"" + path + "\"") { UseShellExecute = false });
            ffmpeg.WaitForExit();
            return path;
        }
    }

    /// <summary>
    /// Tests in this collection never run in parallel, since they share one UI thread and the
    /// program's files.
    /// </summary>
    [CollectionDefinition("app", DisableParallelization = true)]
    public class AppCollection : ICollectionFixture<UiThreadStopper>
    {
    }

    public class UiThreadStopper : IDisposable
    {
        public void Dispose()
        {
            // Called once the whole collection has finished, ending the shared UI thread.
            Ui.Stop();
        }
    }
}
