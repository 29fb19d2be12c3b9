/*
 * Opens the sample through FormTest, works the symbol, category, page and order dialogs, and reads
 * the result off the chart's series and Y-axis labels. Each symbol draws two series, so 10 series
 * mean all five symbols are shown and 8 mean one was dropped. Settings saved by one form last for
 * the rest of the test, so a later Open starts with the earlier filters.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DenkiValtarexTimeChart
{
    public class FilterTests : FormTest
    {
        [Fact]
        public void SymbolSelectionDropsUncheckedSymbolAndCancelKeepsIt()
        {
            var form = Open();
            Uncheck<SelectSymbolForm>(form, "button_filter", "Y1", ok: false);
            Assert.Equal(10, ChartOf(form).Series.Count);

            Uncheck<SelectSymbolForm>(form, "button_filter", "Y1");
            Assert.Equal(8, ChartOf(form).Series.Count);
            Assert.DoesNotContain("Y1   無接点", YLabels(form));
        }

        [Fact]
        public void CategorySelectionDropsItsSymbols()
        {
            var form = Open();
            Uncheck<SelectCategoryForm>(form, "button_filter_category", "ランプ");
            Assert.DoesNotContain("PL1   ランプ", YLabels(form));
            Assert.Equal(8, ChartOf(form).Series.Count);
        }

        [Fact]
        public void PageSelectionDropsThePageInAnyCase()
        {
            var form = Open();
            // PL1's page is written p2.
            Uncheck<SelectPageForm>(form, "button_filter_page", "P2");
            // Page matching ignores case, so only X1, Y1 and the general label are left.
            Assert.Equal(new[] { "X1   リレー接点", "Y1   無接点", "記号" }, YLabels(form));
        }

        [Fact]
        public void OrderMovesTheSelectedSymbolUp()
        {
            var form = Open();
            WithDialog<SymbolOrderForm>(form, "button_order", dialog =>
            {
                // Index 2 is CR1, so moving it up puts it ahead of Y1.
                Find<ListBox>(dialog, "listBox1").SelectedIndex = 2;
                Find<Button>(dialog, "button_up").PerformClick();
                dialog.AcceptButton.PerformClick();
            });
            Assert.Equal(new[] { "X1", "CR1", "Y1", "PL1", "M1" }, YLabels(form).Take(5).Select(l => l.Split(' ')[0]));
        }

        [Fact]
        public void FiltersComeBackOnTheNextStart()
        {
            Uncheck<SelectSymbolForm>(Open(), "button_filter", "X1");
            Uncheck<SelectPageForm>(Open(), "button_filter_page", "P2");

            Assert.Equal(new[] { "Y1   無接点", "記号" }, YLabels(Open()));
        }

        [Fact]
        public void HiddenModeShowsWhatTheDataFileSays()
        {
            Uncheck<SelectSymbolForm>(Open(), "button_filter", "X1");

            // Hidden mode, given in either case, follows the data file's display flags: M1 stays
            // out, and X1 comes back although the saved filter unchecked it.
            Assert.DoesNotContain("M1   モーター", YLabels(Open("/HIDDEN")));
            Assert.Contains("X1   リレー接点", YLabels(Open("/hidden")));
        }
    }
}
