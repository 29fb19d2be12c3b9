/*
 * Parses the simulator's text file into two parallel lists, Symbols and DisplaySymbols, in one
 * pass over the lines. A SYMBOL line is held as pending until its STATES line turns it into a
 * Symbol, which is added to both lists at the same index. Later lines become time entries of that
 * symbol until the next SYMBOL. Any line out of place throws InvalidDataException naming the file
 * and row.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DenkiValtarexTimeChart
{
    /// <summary>
    /// The simulator's data file: per symbol a SYMBOL line (page, panel no, device no, name,
    /// category, 1 shown or 0 hidden), a STATES line (state 1 is the base state), then its entries
    /// "time,state" oldest first. Blank lines are skipped.
    /// </summary>
    class HardSimulatorData
    {
        internal List<Symbol> Symbols { get; } = new List<Symbol>();                        // 記号リスト
        internal List<SymbolDisplay> DisplaySymbols { get; } = new List<SymbolDisplay>();   // 表示記号リスト

        // コンストラクタ
        internal HardSimulatorData(string path)
        {
            // symbol is reset by each SYMBOL line, so an entry line between SYMBOL and STATES is
            // rejected.
            SymbolDisplay pending = null;
            Symbol symbol = null;
            var lines = File.ReadAllLines(path, Encoding.UTF8);
            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var fields = line.Split(',');
                if (string.IsNullOrWhiteSpace(line))
                {
                    continue;
                }
                else if (fields[0] == "SYMBOL")
                {
                    // Needs exactly seven fields: for example, SYMBOL,P,B,I,N,C,1 splits into the
                    // tag plus six values.
                    if (fields.Length != 7 || (fields[6] != "1" && fields[6] != "0"))
                    {
                        throw Unreadable(path, i, line);
                    }
                    pending = new SymbolDisplay(fields[1], fields[2], fields[3], fields[4], fields[5], fields[6] == "1");
                    symbol = null;
                }
                else if (fields[0] == "STATES")
                {
                    // At least two state names must follow the tag. A second SYMBOL before STATES
                    // simply replaces pending, and a SYMBOL still pending at end of file is
                    // dropped.
                    if (pending == null || fields.Length < 3)
                    {
                        throw Unreadable(path, i, line);
                    }
                    symbol = new Symbol(new SymbolKey(pending.Page, pending.BanNo, pending.InstNo, pending.Name, pending.Category), new States(fields.Skip(1)));
                    Symbols.Add(symbol);
                    DisplaySymbols.Add(pending);
                    pending = null;
                }
                else if (symbol == null)
                {
                    throw Unreadable(path, i, line);
                }
                else
                {
                    // 読めない行は飛ばす
                    symbol.addTimeEntry(line);
                }
            }
        }

        private static InvalidDataException Unreadable(string path, int index, string line)
        {
            // index is zero-based, so the message counts rows from 1.
            return new InvalidDataException($"{path}: {index + 1}行目を読めません: {line}");
        }

        // 最終時刻
        internal double getLastTime()
        {
            // DefaultIfEmpty makes a file with no symbols yield 0 instead of Max throwing.
            return Symbols.Select(symbol => symbol.LastTime).DefaultIfEmpty(0).Max();
        }
    }
}
