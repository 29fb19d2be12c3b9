/*
 * Opens the sample in step mode and follows the marker, the X-axis label whose text ends in a line
 * with ▲. The arrow buttons, the fix box, a start time and messages from the parent move it. The
 * marker's position is its index among the X labels, so 0 is the first label and Count - 1 the
 * last.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DenkiValtarexTimeChart
{
    public class StepModeTests : FormTest
    {
        private static int Marker(Form form) =>
            ChartOf(form).ChartAreas[0].AxisX.CustomLabels.FindIndex(l => l.Text.EndsWith("\n▲"));

        [Fact]
        public void ButtonsMoveTheMarkerByEventAndToEitherEnd()
        {
            var form = Open("/step", "/parent:1");
            var labels = ChartOf(form).ChartAreas[0].AxisX.CustomLabels;
            Assert.Equal(0, Marker(form));

            Click(form, "button_right");
            Assert.Equal("1\n▲", labels[1].Text);
            Click(form, "button_rightright");
            Assert.Equal(labels.Count - 1, Marker(form));
            Click(form, "button_left");
            Assert.Equal(labels.Count - 2, Marker(form));
            Click(form, "button_leftleft");
            Assert.Equal(0, Marker(form));
        }

        [Fact]
        public void FixedMarkerMovedLeftFromLeftOfTheViewBringsTheBarAlong()
        {
            var form = Open("/step");
            SetPage(form, 5, 2);
            Click(form, "button_right");
            Click(form, "button_right");
            ScrollTo(form, 5);
            Find<CheckBox>(form, "checkBox_fix").Checked = true;

            // With the marker at 2 and the view scrolled to 5, moving the marker to 1 drags the
            // view's start and the bar to 1 as well.
            Click(form, "button_left");
            Assert.Equal(1, Marker(form));
            Assert.Equal(1, ChartOf(form).ChartAreas[0].AxisX.Minimum);
            Assert.Equal(1, Find<HScrollBar>(form, "hScrollBar1").Value);
        }

        [Fact]
        public void StartsAtTheEventOfTimeAndFollowsTheParent()
        {
            // 4.5 s is the sample's sixth event, which step mode folds into the next kept one.
            var form = Open("/Step", "/time:450");
            var labels = ChartOf(form).ChartAreas[0].AxisX.CustomLabels;
            Assert.Equal(5, Marker(form));

            // The parent's WM_USER + 811 message moves the marker to the event of the time in
            // wParam: 0 gives the first label, and a time past the end gives the last.
            form.Receive(NativeWrapper.WM_USER + 811, 0);
            Assert.Equal(0, Marker(form));
            form.Receive(NativeWrapper.WM_USER + 811, 100000);
            Assert.Equal(labels.Count - 1, Marker(form));
        }
    }
}
