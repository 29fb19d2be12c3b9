/*
 * Converts between seconds and event indexes through a map from event time ×1000 to event index.
 * Each call scans the keys. With a null or empty map, the Get methods return false and the range
 * methods leave their ref arguments unchanged. The private helpers are only reached after that
 * check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DenkiValtarexTimeChart
{
    /// <summary>
    /// The X axis plotted now, and while plotting by event the map of event times ×1000 to event
    /// indexes, which converts marker times and page ranges between seconds and events.
    /// </summary>
    class PlotXAxisSettings
    {
        internal PlotXAxisType PlotXAxisType { get; set; }
        internal Dictionary<int, int> XAxisIndex1000 { get; set; }     // イベント時刻×1000 → イベント番号

        // 時刻×100以前の最後のイベント番号
        internal bool GetEventIndex(int time100, out int index)
        {
            index = 0;
            // Multiplying by 10 turns hundredths into thousandths, in long arithmetic. With keys
            // 0→0, 1500→1, 3200→2, a time100 of 200 gives 2000, picks key 1500 and returns index
            // 1.
            var keys = XAxisIndex1000?.Keys.Where(key => key <= time100 * 10L);
            if (keys == null || !keys.Any())
            {
                return false;
            }
            index = XAxisIndex1000[keys.Max()];
            return true;
        }

        // イベント番号の時刻×100
        internal bool GetEventTime100(int index, out int time100)
        {
            time100 = 0;
            var keys = XAxisIndex1000?.Where(x => x.Value == index).Select(x => x.Key);
            if (keys == null || !keys.Any())
            {
                return false;
            }
            // Several times may share one index, so the latest is used, rounded up to hundredths:
            // 3205 gives 321.
            time100 = (int)Math.Ceiling(keys.Max() / 10.0);
            return true;
        }

        // 時間 → イベント
        internal void GetNearestRangeByEvent(ref int start, ref int range)
        {
            if (XAxisIndex1000 == null || XAxisIndex1000.Count == 0)
            {
                return;
            }
            var startIndex = FirstEventAtOrAfter(start);
            // With the same map, start 1 and range 2 reach events 1 and 2, giving start 1 and
            // range 1; range never drops below 1.
            range = Math.Max(FirstEventAtOrAfter(start + range) - startIndex, 1);
            start = startIndex;
        }

        // イベント → 時間
        internal void GetNearestRange(ref int start, ref int range)
        {
            if (XAxisIndex1000 == null || XAxisIndex1000.Count == 0)
            {
                return;
            }
            var startSecond = (int)Math.Floor(EventTime1000(start) / 1000.0);
            // Start rounds down and end rounds up: start 1 with range 1 spans 1500 to 3200, giving
            // start 1 and range 3.
            range = Math.Max((int)Math.Ceiling(EventTime1000(start + range) / 1000.0) - startSecond, 1);
            start = startSecond;
        }

        // 秒以降の最初のイベント番号（無ければ最後のイベント）
        private int FirstEventAtOrAfter(int second)
        {
            var keys = XAxisIndex1000.Keys.Where(key => key >= second * 1000L);
            return XAxisIndex1000[keys.Any() ? keys.Min() : XAxisIndex1000.Keys.Max()];
        }

        // イベント番号の時刻×1000（最後のイベントより後は最後のイベント）
        private int EventTime1000(int index)
        {
            var keys = XAxisIndex1000.Where(x => x.Value <= index).Select(x => x.Key);
            // An index before every event falls back to the earliest time.
            return keys.Any() ? keys.Max() : XAxisIndex1000.Keys.Min();
        }
    }
}
