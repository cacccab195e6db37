using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using PrinterStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs window code on an STA thread and answers the dialogs and message boxes it opens.
    /// </summary>
    public static class Ui
    {
        static Ui()
        {
            // The program keeps its files (printer list, logs) under the app-data path: a fresh one for the tests.
            string home = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "utility-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        }

        /// <summary>Runs body on a new STA thread and rethrows what it threw.</summary>
        public static void Sta(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Two minutes at most for the whole window run.
            Assert.True(thread.Join(120000), "UI thread timed out");
            if (error != null) throw new Exception("UI thread failed", error);
        }

        // How deep Answer calls are nested on this thread: only the innermost one answers windows.
        [ThreadStatic]
        private static int depth;

        /// <summary>
        /// Runs action; each window that opens meanwhile is handed, once, to onDialog (run inside the window's
        /// modal loop) when it is the newest open window, and onDialog reads and closes it. The default closes it. Returns the texts of the windows seen.
        /// </summary>
        public static List<string> Answer(Action action, Action<Form> onDialog = null)
        {
            // Each nested Answer gets its own level, and only the current innermost level answers
            // windows.
            int level = ++depth;
            List<string> texts = new List<string>();
            // Windows already open before the action are never handed to onDialog.
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only the newest window: one that opens a message box while it loads is handed on after it has loaded.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (level == depth && form != null && form.Visible && seen.Add(form))
                {
                    texts.Add(Text(form));
                    // Answered from a timer of its own: Mono fires no timer again while its tick runs.
                    System.Windows.Forms.Timer once = new System.Windows.Forms.Timer { Interval = 1 };
                    // Stopped before the handler runs, because the handler may block in a modal
                    // loop and the timer must not fire again.
                    once.Tick += (s2, e2) => { once.Stop(); once.Dispose(); (onDialog ?? (f => f.Close()))(form); };
                    once.Start();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); depth--; }
            return texts;
        }

        /// <summary>A window's caption, message (Mono's message box keeps it in a field) and control texts.</summary>
        public static string Text(Form form)
        {
            // Null for every window but the message box, which adds an empty field to the text.
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return form.Text + "|" + (message != null ? message.GetValue(form) : "") + "|" + string.Join("|", All(form).Select(c => c.Text));
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c)) yield return child;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Single throws unless exactly one control has this name anywhere under parent.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the button whose text contains text (e.g. a message box's "Yes").</summary>
        public static void Click(Form form, string text)
        {
            // "&" marks the mnemonic in a button text and is removed before matching.
            All(form).OfType<Button>().First(b => b.Text.Replace("&", "").Contains(text)).PerformClick();
        }
    }

    /// <summary>The printer stand-in on a free port, with the main window's printer list pointing at it.</summary>
    public sealed class Printer : IDisposable
    {
        public readonly StandInPrinter StandIn;

        public Printer(string protocol = "ESC")
        {
            // Port 0 here; Select reads the port in use from StandIn.Port.
            StandIn = new StandInPrinter(0, protocol);
            StandIn.Start();
        }

        /// <summary>Adds a TCPIP printer of this model on the stand-in to the list, selected.</summary>
        public void Select(ucPrinterListWithConfigure list, string model, string portType = "TCPIP", string lptName = null)
        {
            DataRow row = list.dtPrinters.NewRow();
            // A fresh ID each time, so several printers added in one test never clash.
            row["ID"] = Guid.NewGuid().ToString("N");
            row["Model"] = model;
            row["PortType"] = portType;
            row["IPAddress"] = "127.0.0.1";
            row["TcpPort"] = StandIn.Port;
            row["LptName"] = lptName;
            row["Text"] = model + " | " + portType;
            list.dtPrinters.Rows.Add(row);
            // Selects the row just added, the last one.
            list.lstPrinter.SelectedIndex = list.dtPrinters.Rows.Count - 1;
        }

        public void Dispose()
        {
            StandIn.Stop();
        }
    }
}
