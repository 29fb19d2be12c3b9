/*
 * A symbol check list in which item i stands for symbols[i]. OK records each check as that
 * symbol's display flag and saves all settings.
 */
using System.Collections.Generic;
using System.Linq;

namespace DenkiValtarexTimeChart
{
    // 記号選択
    class SelectSymbolForm : CheckListForm
    {
        private List<Symbol> symbols;
        private DisplaySettings displaySettings;

        internal SelectSymbolForm(List<Symbol> symbols, DisplaySettings displaySettings)
            : base("記号選択")
        {
            this.symbols = symbols;
            this.displaySettings = displaySettings;
            foreach (var symbol in symbols)
            {
                this.checkedListBox1.Items.Add($"{symbol.Name}   {symbol.Category}   {symbol.Page}", displaySettings.IsDisplay(symbol));
            }
        }

        /// <summary>
        /// The base fields stay null under the title-only constructor, so this replaces the base
        /// applySettings rather than calling it.
        /// </summary>
        protected override void applySettings()
        {
            this.displaySettings.setDisplay(this.symbols.Select((symbol, i) => new SymbolDisplay(symbol.Page, symbol.BanNo, symbol.InstNo, symbol.Name, symbol.Category, this.checkedListBox1.GetItemChecked(i))));
            this.displaySettings.saveLastData();
        }
    }
}
