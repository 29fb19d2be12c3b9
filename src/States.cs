/*
 * Ordered state names of one symbol, where a state's position is its index.
 */
using System.Collections.Generic;

namespace DenkiValtarexTimeChart
{
    // 状態リスト
    class States
    {
        /// <summary>
        /// Lookup is case-sensitive; a duplicated name resolves to its first position.
        /// </summary>
        private readonly List<string> names;

        // コンストラクタ
        internal States(IEnumerable<string> names) { this.names = new List<string>(names); }

        internal int Count { get { return names.Count; } }

        // 状態名のインデックス（定義していない状態は-1）
        internal int GetStateIndex(string name) { return names.IndexOf(name); }
    }
}
