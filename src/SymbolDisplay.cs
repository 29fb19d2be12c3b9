/*
 * Adds a Display flag to a symbol key and writes the key and flag out as a "Symbol" XML element.
 */
using System.Xml.Linq;

namespace DenkiValtarexTimeChart
{
    // 表示記号
    class SymbolDisplay : SymbolKey
    {
        internal bool Display { get; set; } = true;	// 表示

        // コンストラクタ
        internal SymbolDisplay(string page, string banNo, string instNo, string name, string category, bool display)
            : base(page, banNo, instNo, name, category)
        {
            Display = display;
        }

        // XMLエレメント取得
        internal XElement XElement { get { return new XElement("Symbol", new XAttribute("Page", Page), new XAttribute("BanNo", BanNo), new XAttribute("InstNo", InstNo), new XAttribute("Name", Name), new XAttribute("Category", Category), new XAttribute("Display", Display)); } }
    }
}
