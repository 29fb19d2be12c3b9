/*
 * Holds display flags per symbol, per page and per category, and answers whether a symbol passes
 * each filter. Anything never recorded counts as shown. setDefault adds new entries as shown
 * without touching existing choices. loadLastData overlays what was saved on top of the current
 * flags, and saveLastData rewrites the whole file from memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DenkiValtarexTimeChart
{
    /// <summary>
    /// Which symbols, pages and categories are shown. Pages and categories compare without case,
    /// as Symbol.getPages and getCategories do. The dialogs save it to an XML file in the user's
    /// local application data folder, which loadLastData reads back.
    /// </summary>
    class DisplaySettings
    {
        /// <summary>
        /// Keyed by SymbolKey, whose equality is case-sensitive on all five fields, unlike the page
        /// and category maps.
        /// </summary>
        private readonly Dictionary<SymbolKey, SymbolDisplay> symbols = new Dictionary<SymbolKey, SymbolDisplay>();
        internal Dictionary<string, bool> Pages { get; } = new Dictionary<string, bool>(StringComparer.InvariantCultureIgnoreCase);        // ページ表示
        internal Dictionary<string, bool> Categories { get; } = new Dictionary<string, bool>(StringComparer.InvariantCultureIgnoreCase);   // 分類表示

        private static string FilePath { get { return Path.Combine(Application.LocalUserAppDataPath, "DisplaySettings.xml"); } }

        internal bool IsDisplay(Symbol symbol)
        {
            // A symbol absent from the map counts as shown; only a stored false hides it.
            return !symbols.TryGetValue(symbol.Key, out var display) || display.Display;
        }

        internal bool IsDisplayCategory(Symbol symbol)
        {
            return !Categories.TryGetValue(symbol.Category, out var display) || display;
        }

        internal bool IsDisplayPage(Symbol symbol)
        {
            return !Pages.TryGetValue(symbol.Page, out var display) || display;
        }

        // 知らない記号・ページ・分類を表示として追加
        internal void setDefault(List<Symbol> symbolList)
        {
            // Because the page and category maps ignore case, a page that differs only in case
            // from a saved one keeps the saved flag.
            foreach (var symbol in symbolList.Where(symbol => !symbols.ContainsKey(symbol.Key)))
            {
                symbols[symbol.Key] = new SymbolDisplay(symbol.Page, symbol.BanNo, symbol.InstNo, symbol.Name, symbol.Category, true);
            }
            foreach (var page in Symbol.getPages(symbolList).Where(page => !Pages.ContainsKey(page)))
            {
                Pages[page] = true;
            }
            foreach (var category in Symbol.getCategories(symbolList).Where(category => !Categories.ContainsKey(category)))
            {
                Categories[category] = true;
            }
        }

        internal void setDisplay(IEnumerable<SymbolDisplay> displays)
        {
            foreach (var display in displays)
            {
                // Each display serves as its own key and replaces any equal entry. The stored
                // value is a new SymbolDisplay built from the display's fields.
                symbols[display] = new SymbolDisplay(display.Page, display.BanNo, display.InstNo, display.Name, display.Category, display.Display);
            }
        }

        internal void loadLastData()
        {
            // With no saved file, the current flags stay as they are.
            if (!File.Exists(FilePath))
            {
                return;
            }
            var root = XElement.Load(FilePath);
            // Saved entries override any already present. A Symbol, Page or Category element
            // without a Display attribute makes the bool cast throw, and the exception leaves this
            // method.
            setDisplay(root.Elements("Symbol").Select(x => new SymbolDisplay((string)x.Attribute("Page"), (string)x.Attribute("BanNo"), (string)x.Attribute("InstNo"), (string)x.Attribute("Name"), (string)x.Attribute("Category"), (bool)x.Attribute("Display"))));
            foreach (var x in root.Elements("Page"))
            {
                Pages[(string)x.Attribute("Name")] = (bool)x.Attribute("Display");
            }
            foreach (var x in root.Elements("Category"))
            {
                Categories[(string)x.Attribute("Name")] = (bool)x.Attribute("Display");
            }
        }

        internal void saveLastData()
        {
            // Writes every known symbol, page and category, overwriting the previous file, so a
            // dialog that saves one kind of flag also saves the others.
            new XElement("DisplaySettings",
                symbols.Values.Select(display => display.XElement),
                Pages.Select(x => new XElement("Page", new XAttribute("Name", x.Key), new XAttribute("Display", x.Value))),
                Categories.Select(x => new XElement("Category", new XAttribute("Name", x.Key), new XAttribute("Display", x.Value)))).Save(FilePath);
        }
    }
}
