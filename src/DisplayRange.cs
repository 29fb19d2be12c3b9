/*
 * Size of one chart page; both values start at 10 until a dialog changes them.
 */
namespace DenkiValtarexTimeChart
{
    // 1ページの表示範囲
    class DisplayRange
    {
        internal int ItemCountPerPage { get; set; } = 10;   // 記号数
        internal int RangePerPage { get; set; } = 10;       // 時間（イベント単位ではイベント数）
    }
}
