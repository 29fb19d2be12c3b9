/*
 * Entry point: parses the command line, loads the data file and runs the main form with it. A
 * missing data file, or any failure while loading, shows a message box and exits.
 */
using System;
using System.Windows.Forms;

namespace DenkiValtarexTimeChart
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);

            var options = new Options();
            if (options.DataFile == null)
            {
                MessageBox.Show("データファイルを指定してください。\n[/step] [/time:N] [/parent:H] [/hidden] <データファイル>", "タイムチャート");
                return;
            }

            HardSimulatorData data;
            try
            {
                data = new HardSimulatorData(options.DataFile);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "タイムチャート");
                return;
            }

            Application.Run(new Form1(data));
        }
    }
}
