/*
 * Immutable pair of a time value and a state index.
 */
namespace DenkiValtarexTimeChart
{
    // 接点時刻
    struct TimeEntry
    {
        internal double Time { get; }   // 時刻（イベント単位ではイベント番号）
        internal int State { get; }     // 状態インデックス

        // コンストラクタ
        internal TimeEntry(double time, int state) { Time = time; State = state; }
    }
}
