// Test helpers: build and show the main window as Program.Main does, on one STA thread, and
// drive it through its controls and menu items by name.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SARK_Plots.Tests
{
    public static class Ui
    {
        [ThreadStatic] private static Exception s_dialogError;

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sark_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Runs body with a shown SARK_Form whose APPDATA is appData (a new folder when null); the
        /// form is closed afterwards, which saves its settings.
        /// </summary>
        public static void WithForm(Action<SARK_Form> body, string appData = null)
        {
            Environment.SetEnvironmentVariable("APPDATA", appData ?? NewFolder());
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (SARK_Form form = new SARK_Form())
                    {
                        CloseUnexpectedMessages();
                        form.Show();
                        Refreshed(form);
                        try
                        {
                            body(form);
                        }
                        finally
                        {
                            form.Close();
                        }
                    }
                    if (s_dialogError != null)
                        throw s_dialogError;
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// A message box that no test waits for is recorded as a failure and closed, so that a
        /// run never hangs on it.
        /// </summary>
        private static void CloseUnexpectedMessages()
        {
            Form seen = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 1000;
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box != null && box == seen)
                {
                    s_dialogError = s_dialogError ?? new Exception("unexpected message: " + MessageText(box));
                    box.Close();
                }
                seen = box;
            };
            timer.Start();
        }

        private static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
        }

        /// <summary>
        /// Waits until the form's refresh timer has ticked twice, so that its labels and charts
        /// show what is there now.
        /// </summary>
        public static void Refreshed(Form form)
        {
            System.Windows.Forms.Timer timer = Field<System.Windows.Forms.Timer>(form, "timerGraphRefresh");
            int ticks = 0;
            EventHandler count = (s, e) => ticks++;
            timer.Tick += count;
            WaitFor(() => ticks >= 2, "the refresh timer");
            timer.Tick -= count;
        }

        public static void WaitFor(Func<bool> done, string what, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("waited for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static ToolStripMenuItem Menu(Form form, string name)
        {
            return FindItem(Find<MenuStrip>(form, "menuMain").Items, name);
        }

        private static ToolStripMenuItem FindItem(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                ToolStripMenuItem found = item.Name == name ? item : FindItem(item.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static string Text(Form form, string name)
        {
            return Find<Control>(form, name).Text;
        }

        public static string Status(Form form, string name)
        {
            return Find<StatusStrip>(form, "statusStripMain").Items[name].Text;
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Once a visible form of type T opens (a modal dialog), runs act on it from a timer of the
        /// calling thread. A failure is kept, the dialog closed and the failure thrown at the end
        /// of WithForm.
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            WhenShown(f => f is T, f => act((T)f));
        }

        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (dlg == null)
                    return;
                timer.Stop();
                timer.Dispose();
                try
                {
                    act(dlg);
                }
                catch (Exception ex)
                {
                    s_dialogError = s_dialogError ?? ex;
                    dlg.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Runs trigger and returns the text of the message box it shows (closed here).
        /// </summary>
        public static string MessageOf(Action trigger)
        {
            string text = null;
            WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                text = MessageText(f);
                f.Close();
            });
            trigger();
            return text;
        }

        /// <summary>
        /// Answers the next Open or Save file dialog with path.
        /// </summary>
        public static void AnswerFileDialog(string path)
        {
            WhenShown(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", f =>
            {
                Control[] all = f.Controls.Cast<Control>().ToArray();
                all.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        public static void OpenFile(Form form, string path)
        {
            AnswerFileDialog(path);
            Menu(form, "toolStripMenuItemOpenCSV").PerformClick();
        }

        public static void SaveFile(Form form, string path)
        {
            AnswerFileDialog(path);
            Menu(form, "toolStripMenuItemSaveCSV").PerformClick();
        }

        /// <summary>
        /// Types text into a box and leaves it, as a user does.
        /// </summary>
        public static void Type(Control root, string name, string text)
        {
            Control box = Find<Control>(root, name);
            box.Text = text;
            Raise(box, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Raises a control's event through its protected On... method.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        /// <summary>
        /// Runs one sweep in Single mode and waits until it ends and the views are updated.
        /// </summary>
        public static void SingleSweep(Form form)
        {
            Find<RadioButton>(form, "radioButtonSingle").Checked = true;
            Click(form, "buttonRun");
            WaitFor(() => !Field<bool>(form, "m_bIsRunning"), "the sweep to end");
            Refreshed(form);
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Writes a file in the program's CSV format: one row per impedance, from startHz by
        /// stepHz.
        /// </summary>
        public static string WriteCsv(string path, int startHz, int stepHz, Complex[] z)
        {
            using (StreamWriter w = new StreamWriter(path))
            {
                w.WriteLine("\"Zplots Generated Data\"");
                w.WriteLine("\"Freq(MHz)\",\"Rs\",\"Xs\"");
                for (int i = 0; i < z.Length; i++)
                {
                    w.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:f6},{1:f6},{2:f6}",
                        (startHz + (double)i * stepHz) / 1e6, z[i].Real, z[i].Imaginary));
                }
            }
            return path;
        }

        public static Complex[] Repeat(Complex z, int count)
        {
            return Enumerable.Repeat(z, count).ToArray();
        }
    }
}
