/*
 * Parses the process command line into read-only option values. Each argument is tested against
 * the four switches in turn. Anything unmatched, including a switch whose number fails to parse,
 * is taken as the data file, so the last such argument wins.
 */
using System;
using System.Linq;

namespace DenkiValtarexTimeChart
{
    /// <summary>
    /// The command line: [/step] [/time:N] [/parent:H] [/hidden] &lt;data file&gt;, options in any
    /// case. Anything else names the data file.
    /// </summary>
    class Options
    {
        // コマンドライン（先頭はプログラム）
        internal static string[] CommandLine { get; set; } = Environment.GetCommandLineArgs();

        internal bool StepMode { get; }                              // ステップモード
        internal int InitialMarkerTime100 { get; }                   // マーカー初期時刻×100
        internal IntPtr ParentWindow { get; } = IntPtr.Zero;         // 親ウィンドウ
        internal bool HiddenMode { get; }                            // データの表示指定に従う
        internal string DataFile { get; }                            // データファイル

        // コンストラクタ
        internal Options()
        {
            const StringComparison ignoreCase = StringComparison.OrdinalIgnoreCase;
            // Skip(1) drops the program path that GetCommandLineArgs puts first.
            foreach (var arg in CommandLine.Skip(1))
            {
                if (arg.Equals("/step", ignoreCase))
                {
                    StepMode = true;
                }
                else if (arg.Equals("/hidden", ignoreCase))
                {
                    HiddenMode = true;
                }
                else if (arg.StartsWith("/time:", ignoreCase) && int.TryParse(arg.Substring(6), out var time100))
                {
                    // "/time:" is six characters long, so /time:150 sets 150, while /time:x falls
                    // through to DataFile.
                    InitialMarkerTime100 = time100;
                }
                else if (arg.StartsWith("/parent:", ignoreCase) && long.TryParse(arg.Substring(8), out var handle))
                {
                    // The handle is read as a decimal long.
                    ParentWindow = new IntPtr(handle);
                }
                else
                {
                    DataFile = arg;
                }
            }
        }
    }
}
