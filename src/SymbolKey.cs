/*
 * Identifies a symbol by five strings with value equality, so it can serve as a dictionary key.
 */
namespace DenkiValtarexTimeChart
{
    // 記号キー
    class SymbolKey
    {
        internal string Page { get; }       // ページ
        internal string BanNo { get; }      // 盤番号
        internal string InstNo { get; }     // 機器記号番号
        internal string Name { get; }       // 記号名
        internal string Category { get; }   // 分類

        // コンストラクタ
        internal SymbolKey(string page, string banNo, string instNo, string name, string category)
        {
            Page = page;
            BanNo = banNo;
            InstNo = instNo;
            Name = name;
            Category = category;
        }

        public override bool Equals(object obj)
        {
            // Compares all five fields, case-sensitively.
            return obj is SymbolKey key && key.Page == Page && key.BanNo == BanNo && key.InstNo == InstNo && key.Name == Name && key.Category == Category;
        }

        public override int GetHashCode()
        {
            // Equal keys join to equal strings and so get equal hashes. Distinct keys that join
            // alike, for example when a field holds a comma, only share a bucket, because Equals
            // still tells them apart.
            return (Page + "," + BanNo + "," + InstNo + "," + Name + "," + Category).GetHashCode();
        }
    }
}
