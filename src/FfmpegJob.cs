/*
 * Runs one external process per Start with both output streams redirected, and hands its text back
 * to the UI thread of the owner control. Two reader threads split the streams into lines and post
 * each one through owner.BeginInvoke. A third thread joins them, waits for the process to exit,
 * and then posts Completed, or Failed when Cancel was called; a process that cannot start posts
 * Failed at once. Completed does not look at the exit code. The owner must have a window handle,
 * since every event goes through its BeginInvoke.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace pspVideo9
{
    public delegate void JobLineHandler(object sender, JobOutputEventArgs e);

    public class JobOutputEventArgs : EventArgs
    {
        public readonly string Line;

        public JobOutputEventArgs(string line)
        {
            Line = line;
        }
    }

    /// <summary>
    /// Runs one ffmpeg command in the background. Every line of its output and error streams
    /// (ended by '\r' or '\n') and its end are raised as events on the owner's thread.
    /// </summary>
    public class FfmpegJob
    {
        public string FileName;
        public string Arguments;

        public event JobLineHandler OutputReceived;
        public event JobLineHandler ErrorReceived;
        public event EventHandler Completed;
        public event EventHandler Failed;

        private Control owner;
        private Process process;
        private bool running;
        private bool cancelled;

        public FfmpegJob(Control owner)
        {
            this.owner = owner;
        }

        public void Start()
        {
            // Only one run at a time per instance: running is cleared only by the waiter thread or
            // by a failed start.
            if (running)
            {
                throw new AsyncOperationRunningException();
            }
            running = true;
            cancelled = false;
            process = new Process();
            process.StartInfo.FileName = FileName.Replace('\\', Path.DirectorySeparatorChar);
            process.StartInfo.Arguments = Arguments;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            // Both streams are drained on their own threads below, so neither pipe can fill up and
            // stall the process.
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            try
            {
                process.Start();
            }
            catch (Exception)
            {
                running = false;
                Raise(Failed);
                return;
            }
            Thread output = new Thread(() => ReadLines(process.StandardOutput, true));
            Thread error = new Thread(() => ReadLines(process.StandardError, false));
            output.IsBackground = true;
            error.IsBackground = true;
            output.Start();
            error.Start();
            Thread waiter = new Thread(() =>
            {
                // The readers are joined first, so every line has been posted before the end
                // event; the owner runs posted calls in order, so handlers see all lines before
                // Completed or Failed.
                output.Join();
                error.Join();
                process.WaitForExit();
                running = false;
                Raise(cancelled ? Failed : Completed);
            });
            waiter.IsBackground = true;
            waiter.Start();
        }

        public void Cancel()
        {
            if (!running)
            {
                return;
            }
            cancelled = true;
            try
            {
                // Kill can throw when the process has already exited; that is ignored, and the
                // waiter still posts Failed because cancelled is set.
                process.Kill();
            }
            catch (Exception)
            {
            }
        }

        private void ReadLines(StreamReader reader, bool isOutput)
        {
            StringBuilder line = new StringBuilder();
            int c;
            // Reads one character at a time so that lines ended only by '\r', as progress lines
            // are, come out as soon as they end. Empty pieces are dropped, so "a\r\nb" gives "a"
            // and "b".
            while ((c = reader.Read()) != -1)
            {
                if (c != '\r' && c != '\n')
                {
                    line.Append((char)c);
                    continue;
                }
                if (line.Length > 0)
                {
                    RaiseLine(isOutput, line.ToString());
                    line.Length = 0;
                }
            }
            // A last line with no end mark is still sent.
            if (line.Length > 0)
            {
                RaiseLine(isOutput, line.ToString());
            }
        }

        private void RaiseLine(bool isOutput, string text)
        {
            owner.BeginInvoke((MethodInvoker)delegate
            {
                // The event is read when the posted call runs, not when the line was read.
                JobLineHandler handler = isOutput ? OutputReceived : ErrorReceived;
                if (handler != null)
                {
                    handler(this, new JobOutputEventArgs(text));
                }
            });
        }

        /// <summary>
        /// Unlike RaiseLine, the handler is taken when Raise is called, so a handler added after
        /// that call misses the event.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            owner.BeginInvoke((MethodInvoker)delegate
            {
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            });
        }
    }
}
