/*
 * Holds one symbol's identity and its list of time entries, each a time and a state index. Entries
 * are parsed from "time,state" text by addTimeEntry and appended in the order given, with the
 * state checked against the symbol's States. Static helpers gather the distinct pages or
 * categories across a list of symbols.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DenkiValtarexTimeChart
{
    // 記号
    class Symbol
    {
        internal SymbolKey Key { get; }
        internal string Page { get { return Key.Page; } }         // ページ
        internal string Name { get { return Key.Name; } }         // 記号名
        internal string Category { get { return Key.Category; } } // 分類
        internal string BanNo { get { return Key.BanNo; } }       // 盤番号
        internal string InstNo { get { return Key.InstNo; } }     // 機器記号番号
        internal States States { get; }                           // 状態リスト
        /// <summary>
        /// This is the time of the last appended entry, which is the largest time only if entries
        /// were added oldest first.
        /// </summary>
        internal double LastTime { get { return Entries.LastOrDefault().Time; } } // 最終時刻(最大x値）

        internal List<TimeEntry> Entries { get; } = new List<TimeEntry>();    // 接点時刻リスト

        // コンストラクタ
        internal Symbol(SymbolKey key, States states) { Key = key; States = states; }

        // 接点時刻を追加（登場順のため、古い時刻から順に登場する）
        internal bool addTimeEntry(string entry)
        {
            // 接点時刻を","でスプリットする
            int commaIndex = entry.IndexOf(',');
            if (commaIndex < 0)
            {
                // ","が無い
                return false;
            }
            // 時刻
            double time;
            // Only text before the first comma is the time, so "1.5,ON" gives time 1.5 and state
            // text "ON"; any later commas stay in the state text.
            if (!double.TryParse(entry.Substring(0, commaIndex), out time))
            {
                // 時刻をdoubleに変換出来ない
                return false;
            }
            // A negative index means the state text is not defined in this symbol's States; the
            // entry is then rejected.
            int stateIndex = States.GetStateIndex(entry.Substring(commaIndex + 1));
            if (stateIndex < 0)
            {
                // 定義していない状態
                return false;
            }

            // Nothing is added on any failed check, so a false return leaves Entries unchanged.
            Entries.Add(new TimeEntry(time, stateIndex));
            return true;
        }

        // 基底状態か
        internal bool IsBaseState(int state)
        {
            // Only state index 1 counts as the base state.
            return state == 1;
        }

        // ページ名セットの取得
        static internal HashSet<string> getPages(List<Symbol> symbols)
        {
            // Case-insensitive, so "P1" and "p1" count as one page and the first spelling seen is
            // kept; an empty list gives an empty set.
            HashSet<string> pages = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            foreach (Symbol symbol in symbols)
            {
                // セットに追加
                pages.Add(symbol.Page);
            }

            return pages;
        }

        // 分類セットの取得
        static internal HashSet<string> getCategories(List<Symbol> symbols)
        {
            // Same case-insensitive rule as getPages, so categories differing only in case merge.
            HashSet<string> categories = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            foreach (Symbol symbol in symbols)
            {
                // セットに追加
                categories.Add(symbol.Category);
            }

            return categories;
        }
    }
}
