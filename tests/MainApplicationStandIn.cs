using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRASAFEN.NamedPipes;
using Microsoft.Win32;

namespace Tests
{
    /// <summary>
    /// The main-application stand-in (stubs/MainApplication) with its sample model, run as a
    /// process on a pipe of this test run. Its console shows each command the dialog sends.
    /// </summary>
    public sealed class MainApplicationStandIn : IDisposable
    {
        readonly Process _process;
        readonly BlockingCollection<string> _lines = new BlockingCollection<string>();

        public MainApplicationStandIn() : this("../../../../stubs/MainApplication/model.xml")
        {
        }

        /// <summary>
        /// The stand-in serving another model file (a path from the test output folder, or a full
        /// path).
        /// </summary>
        internal MainApplicationStandIn(string model)
        {
            Pipe.Name = "DLExplorer-tests-" + Process.GetCurrentProcess().Id;
            DropConnection();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            ProcessStartInfo start = new ProcessStartInfo("mono", "MainApplication.exe \"" + Path.GetFullPath(Path.Combine(dir, model)) + "\"");
            start.WorkingDirectory = dir;
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["DRASAFEN_PIPE"] = Pipe.Name;
            _process = Process.Start(start);
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) _lines.Add(e.Data); };
            _process.BeginOutputReadLine();
            Expect("Serving pipe");
        }

        /// <summary>
        /// Waits, pumping the UI, for the stand-in to print a line that starts with the text;
        /// the lines before it are passed over.
        /// </summary>
        public void Expect(string text)
        {
            Stopwatch watch = Stopwatch.StartNew();
            string line;
            do
            {
                while (!_lines.TryTake(out line, 10))
                {
                    Application.DoEvents();
                    if (watch.ElapsedMilliseconds > 10000)
                        throw new TimeoutException("The stand-in did not print: " + text);
                }
            }
            while (!line.StartsWith(text));
        }

        /// <summary>
        /// Waits, pumping the UI, for the next line the stand-in prints.
        /// </summary>
        public string Next()
        {
            string line = null;
            Ui.Until(() => _lines.TryTake(out line));
            return line;
        }

        /// <summary>
        /// A refresh from the main application: one line on the stand-in's console.
        /// </summary>
        public void SendRefresh()
        {
            _process.StandardInput.WriteLine();
        }

        /// <summary>
        /// Stops or continues the stand-in process, so the dialog waits for its replies.
        /// </summary>
        public void Signal(string signal)
        {
            Process.Start("sh", "-c \"kill -" + signal + " " + _process.Id + "\"").WaitForExit();
        }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
            DropConnection();
        }

        /// <summary>
        /// The process keeps one pipe connection, which another test class may hold to its own
        /// server; forgetting it makes the next command connect to Pipe.Name.
        /// </summary>
        static void DropConnection()
        {
            typeof(Pipe).GetNestedType("Client", BindingFlags.NonPublic).GetField("_stream", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }

    /// <summary>
    /// Driving forms from a test: pumping until something holds, private members, message boxes.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// The texts of the message boxes AnswerNextMessageBox has answered, oldest first.
        /// </summary>
        public static readonly List<string> Answered = new List<string>();

        public static void Until(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 10000)
                    throw new TimeoutException("The condition did not come true.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Clicks the button of the given answer on the next message box, from a timer that
        /// ticks inside the box's modal loop.
        /// </summary>
        public static void AnswerNextMessageBox(DialogResult answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name != "MessageBoxForm")
                        continue;
                    foreach (Control control in form.Controls)
                    {
                        Button button = control as Button;
                        // Mono's message box buttons carry no DialogResult, only their caption.
                        if (button != null && button.Text.Replace("&", "") == answer.ToString())
                        {
                            Answered.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            timer.Dispose();
                            button.PerformClick();
                            return;
                        }
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Sets (or, with null, deletes) a value of the main application's key.
        /// </summary>
        public static void SetConnectValue(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\WelteRex Inc.\Connect"))
            {
                if (value == null)
                    key.DeleteValue(name, false);
                else
                    key.SetValue(name, value);
            }
        }
    }
}
