using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace DenkiValtarexTimeChart
{
    public class FormTests : FormTest
    {
        [Fact]
        public void PlotsEachSymbolAsLabelledSteps()
        {
            var chart = ChartOf(Open());

            // A dashed base line and a step series per symbol, a label per symbol and the general label.
            Assert.Equal(10, chart.Series.Count);
            Assert.Equal(SeriesChartType.StepLine, chart.Series[1].ChartType);
            Assert.Equal(new[] { "X1   リレー接点", "Y1   無接点", "CR1   リレーコイル", "PL1   ランプ", "M1   モーター", "記号" }, YLabels(chart.FindForm()));
            Assert.Equal(0, chart.ChartAreas[0].AxisX.Minimum);
            Assert.Equal(10, chart.ChartAreas[0].AxisX.Maximum);
        }

        [Fact]
        public void PageSizeComesBackOnTheNextStart()
        {
            var form = Open();
            SetPage(form, 2, 4);
            form.Close();

            var axes = ChartOf(Open()).ChartAreas[0];
            Assert.Equal(4, axes.AxisX.Maximum);
            // Two symbols of three rows each.
            Assert.Equal(6 + 1.5, axes.AxisY.Maximum);
        }

        [Fact]
        public void SetDisplayOkChangesThePageAndCancelDoesNot()
        {
            var form = Open();
            SetPage(form, 3, 5, ok: false);
            Assert.Equal(10, ChartOf(form).ChartAreas[0].AxisX.Maximum);

            SetPage(form, 3, 5);
            Assert.Equal(5, ChartOf(form).ChartAreas[0].AxisX.Maximum);

            // With every page filtered out nothing is shown, and the page size still changes.
            Uncheck<SelectPageForm>(form, "button_filter_page", "P1");
            Uncheck<SelectPageForm>(form, "button_filter_page", "P2");
            SetPage(form, 1, 4);
            Assert.Equal(4, ChartOf(form).ChartAreas[0].AxisX.Maximum);
        }

        [Fact]
        public void WheelNotchMovesOneSymbolAndTheBarMovesTime()
        {
            var form = Open();
            SetPage(form, 2, 10);
            var axisY = ChartOf(form).ChartAreas[0].AxisY;
            Assert.Equal(1, axisY.Minimum);

            form.Wheel(120);
            Assert.Equal(4, axisY.Minimum);
            form.Wheel(-120);
            Assert.Equal(1, axisY.Minimum);

            ScrollTo(form, 2);
            Assert.Equal(2, ChartOf(form).ChartAreas[0].AxisX.Minimum);
        }

        [Fact]
        public void ByEventPlotsOnEventIndexesAndSwitchesBack()
        {
            var form = Open();
            var chart = ChartOf(form);
            var byEvent = Find<CheckBox>(form, "checkBox_byEvent");

            byEvent.Checked = true;
            Assert.Equal("イベント", chart.ChartAreas[0].AxisX.Title);
            // X1 changes at 1.5, 3, 6.25 and 9 s: events 1, 3, 7 and 10 of the sample's 12.
            Assert.Equal(new double[] { 0, 1, 3, 7, 10 }, chart.Series[1].Points.Select(p => p.XValue).Distinct());
            // 0 to 10 s becomes event 0 up to 11.5 s, the first event at or after 10 s.
            Assert.Equal(11, chart.ChartAreas[0].AxisX.Maximum);

            byEvent.Checked = false;
            Assert.Equal("時間[s]", chart.ChartAreas[0].AxisX.Title);
            Assert.Equal(12, chart.ChartAreas[0].AxisX.Maximum);
        }
    }
}
