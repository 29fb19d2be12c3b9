/*
 * Each test starts with no saved form settings, because the constructor deletes the registry key
 * and the settings file, and Dispose closes every form left open. Open puts a command line into
 * the static Options.CommandLine, loads the data file it names and shows a TestForm, and the other
 * helpers find controls by name and press them. Dialogs are modal, so WithDialog hooks
 * Application.Idle before the click and acts on the dialog from inside the dialog's message loop.
 * Tests share the static command line and the per-user settings, which is why the assembly turns
 * off parallel runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DenkiValtarexTimeChart
{
    /// <summary>
    /// Starts Form1 on the sample as Program does, with no saved settings, and drives it through
    /// its controls and dialogs.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        internal static readonly string SamplePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.txt");

        internal class TestForm : Form1
        {
            internal TestForm(HardSimulatorData data) : base(data) { }

            internal void Receive(int msg, int wParam)
            {
                // Reading Handle creates the window if it does not exist yet, and the message goes
                // straight to WndProc, so the form has handled it when this call returns.
                var m = Message.Create(this.Handle, msg, new IntPtr(wParam), IntPtr.Zero);
                this.WndProc(ref m);
            }

            internal void Wheel(int delta)
            {
                // Delta is in wheel units, and 120 is one notch.
                this.OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
            }
        }

        protected FormTest()
        {
            Application.UserAppDataRegistry.DeleteSubKeyTree("TimeChartForm", false);
            File.Delete(Path.Combine(Application.LocalUserAppDataPath, "DisplaySettings.xml"));
        }

        public void Dispose()
        {
            // ToList copies the forms first, because closing a form removes it from OpenForms
            // while the loop is still running.
            foreach (var form in Application.OpenForms.OfType<Form>().ToList())
            {
                form.Close();
            }
        }

        internal static TestForm Open(params string[] options)
        {
            Options.CommandLine = new[] { "TimeChart.exe" }.Concat(options).Concat(new[] { SamplePath }).ToArray();
            var form = new TestForm(new HardSimulatorData(new Options().DataFile));
            form.Show();
            // Lets the form handle the messages that Show queued before the test reads the form.
            Application.DoEvents();
            return form;
        }

        internal static Chart ChartOf(Form form) => (Chart)form.Controls["chart1"];

        internal static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        internal static string[] YLabels(Form form) => ChartOf(form).ChartAreas[0].AxisY.CustomLabels.Select(l => l.Text).ToArray();

        internal static void Click(Form form, string button) => Find<Button>(form, button).PerformClick();

        /// <summary>
        /// Drags the horizontal bar to value as .NET does: Scroll is raised before Value is set.
        /// </summary>
        internal static void ScrollTo(Form form, int value)
        {
            var bar = Find<HScrollBar>(form, "hScrollBar1");
            typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, bar.Value, value) });
            bar.Value = value;
        }

        /// <summary>
        /// Clicks the button that opens dialog T, and once T is shown hands it to act, which
        /// closes it.
        /// </summary>
        internal static void WithDialog<T>(Form form, string button, Action<T> act) where T : Form
        {
            EventHandler idle = null;
            // The handler is declared before it is assigned so that it can remove itself; it does
            // so before act, so closing the dialog cannot run act a second time.
            idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (dialog != null)
                {
                    Application.Idle -= idle;
                    act(dialog);
                }
            };
            Application.Idle += idle;
            Click(form, button);
            // Removes the handler in case no dialog appeared; removing a handler that is already
            // gone does nothing.
            Application.Idle -= idle;
        }

        internal static void Uncheck<T>(Form form, string button, string item, bool ok = true) where T : Form
        {
            WithDialog<T>(form, button, dialog =>
            {
                var list = Find<CheckedListBox>(dialog, "checkedListBox1");
                // Items are matched by prefix and the first match wins; with no match, the index
                // is -1 and SetItemChecked throws.
                list.SetItemChecked(list.Items.Cast<string>().ToList().FindIndex(x => x.StartsWith(item)), false);
                (ok ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
            });
        }

        internal static void SetPage(Form form, int itemCount, int range, bool ok = true)
        {
            WithDialog<SetDisplayForm>(form, "button_setDisplay", dialog =>
            {
                // NumericUpDown throws when a value lies outside its Minimum and Maximum.
                Find<NumericUpDown>(dialog, "numericUpDown_itemCount").Value = itemCount;
                Find<NumericUpDown>(dialog, "numericUpDown_range").Value = range;
                (ok ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
            });
        }
    }
}
