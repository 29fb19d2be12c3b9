namespace DenkiValtarexTimeChart
{
    // X軸の種類
    enum PlotXAxisType
    {
        Undefined,
        Time,   // 時間
        Tick,   // イベント
    }
}
