/*
 * Tests PlotXAxisSettings on a small map from event times in milliseconds to event indexes. It
 * converts marker times in hundredths of a second to events and back, and page ranges between
 * seconds and events.
 */
using System.Collections.Generic;
using Xunit;

namespace DenkiValtarexTimeChart
{
    public class PlotXAxisSettingsTests
    {
        // Events at 0.5 s, 1.25 s, 3 s and 7.5 s; in step mode 1.25 s was not kept and maps on to 3 s.
        private static PlotXAxisSettings Settings() =>
            new PlotXAxisSettings { XAxisIndex1000 = new Dictionary<int, int> { { 500, 0 }, { 1250, 1 }, { 3000, 1 }, { 7500, 2 } } };

        [Fact]
        public void MarkerTimesMapToTheLatestEventAtOrBefore()
        {
            var settings = Settings();
            // 0.4 s lies before the first event at 0.5 s, so no index is found; 2.99 s falls back
            // to 1.25 s, which is index 1.
            Assert.False(settings.GetEventIndex(40, out _));
            Assert.True(settings.GetEventIndex(299, out var index));
            Assert.Equal(1, index);
            Assert.True(settings.GetEventIndex(100000, out index));
            Assert.Equal(2, index);

            // Index 1 has two times, and the later one, 3 s, is returned as 300.
            Assert.True(settings.GetEventTime100(1, out var time100));
            Assert.Equal(300, time100);
            Assert.False(settings.GetEventTime100(3, out _));
            Assert.False(new PlotXAxisSettings().GetEventIndex(100, out _));
        }

        [Fact]
        public void PageRangesConvertBetweenSecondsAndEvents()
        {
            var settings = Settings();
            int start = 1, range = 2;
            settings.GetNearestRangeByEvent(ref start, ref range);
            Assert.Equal((1, 1), (start, range));
            start = 8;
            range = 5;
            settings.GetNearestRangeByEvent(ref start, ref range);
            Assert.Equal((2, 1), (start, range));

            start = 1;
            range = 5;
            // Event 1 becomes its time, 3 s, and the range stays 5; with no map, start and range
            // are left as they are.
            settings.GetNearestRange(ref start, ref range);
            Assert.Equal((3, 5), (start, range));

            settings.XAxisIndex1000 = null;
            settings.GetNearestRange(ref start, ref range);
            Assert.Equal((3, 5), (start, range));
        }
    }
}
