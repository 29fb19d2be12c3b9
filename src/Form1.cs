/*
 * Shows recorded symbol states as a scrollable chart, with one stacked band of rows for each
 * displayed symbol, plotted against either time or a sequence of event indexes. PlotData rebuilds
 * everything: it picks the displayed symbols (converting them to event indexes when the by-event
 * box is checked) and draws every band. It then re-clamps the view and refreshes the axes, scroll
 * bars and X-axis marker labels. The view is held in currentItem (first band shown) and
 * currentTime (left edge of the X range); scroll bars, the mouse wheel and the marker buttons
 * change them and call updateChartAxes. In step mode with event indexes, a red marker line can be
 * moved by buttons or by a message from a parent window, and marker moves made here are reported
 * to that window. Window bounds and view settings are restored on load and saved when the form
 * closes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DenkiValtarexTimeChart.Properties;

namespace DenkiValtarexTimeChart
{
    class Form1 : Form
    {
        /// <summary>
        /// Name of the stored-settings group read in LoadLastData and written in SaveLastData; the
        /// four names below are the keys of its values.
        /// </summary>
        static string LastDataName = "TimeChartForm";
        static string LastData_SymbolCount = "itemCountPerPage";
        static string LastData_TimeRange = "timePerPage";
        static string LastData_ByEvent = "ByEvent";
        static string LastData_FixMarker = "FixMarker";

        /// <summary>
        /// Read once from Options in the constructor; step mode enables the marker controls, the
        /// marker line and the event thinning in makeSymbolListByEvent.
        /// </summary>
        private bool StepMode { get; }
        /// <summary>
        /// Event index under the marker; kept within 0..MaxX by InitMarkerPosition and the WM_USER
        /// + 811 handler, and shown by updateMarker and paintMarkerLine.
        /// </summary>
        private int MarkerPosition { get; set; }
        /// <summary>
        /// Time value from Options that InitMarkerPosition turns into an event index; only values
        /// above zero are used.
        /// </summary>
        private int InitialMarkerTime100 { get; }

        private HardSimulatorData data;
        private DisplaySettings displaySettings = new DisplaySettings();
        private PlotXAxisSettings plotXAxisSettings = new PlotXAxisSettings();
        /// <summary>
        /// Number of symbols in the last PlotData; when it is zero, the previous axes and scroll
        /// bars stay as they were.
        /// </summary>
        private int itemCount;
        /// <summary>
        /// Largest LastTime of the plotted symbols rounded up, for example 12.1 becomes 13; it is
        /// the end of the X range in the current axis unit.
        /// </summary>
        private int MaxX;
        /// <summary>
        /// Index of the first displayed symbol at the bottom of the view; the vertical scroll bar
        /// runs the other way.
        /// </summary>
        private int currentItem;
        /// <summary>
        /// Left edge of the visible X range, in seconds or event indexes depending on the axis
        /// mode.
        /// </summary>
        private int currentTime;
        /// <summary>
        /// Cleared while a marker move requested by the parent window is applied, so
        /// setNewMarkerPosition does not post that same move back.
        /// </summary>
        private bool canPostMessage = true;
        /// <summary>
        /// Symbols per page and X span per page; restored from and saved to stored settings, and
        /// edited in SetDisplayForm.
        /// </summary>
        private DisplayRange displayRange = new DisplayRange();
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Window that receives marker positions; Zero turns posting off.
        /// </summary>
        private System.IntPtr ParentWindowHandle { get; } = System.IntPtr.Zero;
        private Chart chart1;
        private Button button_filter;
        private HScrollBar hScrollBar1;
        private VScrollBar vScrollBar1;
        private Button button_filter_category;
        private Button button_setDisplay;
        private Button button_order;
        private Button button_filter_page;
        private CheckBox checkBox_byEvent;
        private Button button_leftleft;
        private Button button_left;
        private Button button_right;
        private Button button_rightright;
        private CheckBox checkBox_fix;

        /// <summary>
        /// Options are read before InitializeComponent; nothing is plotted until OnLoad.
        /// </summary>
        internal Form1(HardSimulatorData data)
        {
            this.data = data;
            var options = new Options();
            this.StepMode = options.StepMode;
            this.InitialMarkerTime100 = options.InitialMarkerTime100;
            this.ParentWindowHandle = options.ParentWindow;

            InitializeComponent();
        }

        /// <summary>
        /// Creates the only chart area; every other method reaches it as ChartAreas[0], so this
        /// must run before PlotData. An X interval of 1 gives one tick per axis unit.
        /// </summary>
        private void InitChart()
        {
            var chartArea = this.chart1.ChartAreas.Add("1");
            chartArea.AxisX.MinorGrid.Enabled = false;
            chartArea.AxisY.MinorGrid.Enabled = false;
            chartArea.AxisX.MajorGrid.Enabled = false;
            chartArea.AxisY.MajorGrid.Enabled = false;
            chartArea.AxisY.MajorTickMark.Enabled = false;
            chartArea.AxisY.MinorTickMark.Enabled = false;
            chartArea.AxisY.LabelStyle.IsStaggered = false;
            chartArea.AxisY.Crossing = 0;
            chartArea.AxisY.Minimum = 0;
            chartArea.AxisX.LabelStyle.IsStaggered = false;
            chartArea.AxisX.Interval = 1;
            chartArea.AxisX.Minimum = 0;
            chartArea.AxisX.Title = Resources.XAxisTitle;
        }

        private void InitScrollBars()
        {
            this.vScrollBar1.SmallChange = 1;
            this.vScrollBar1.Minimum = 0;
            this.hScrollBar1.SmallChange = 1;
            this.hScrollBar1.Minimum = 0;
        }

        /// <summary>
        /// Needs PlotData to have run first, because MaxX and, in event mode, the mapping used by
        /// GetEventIndex are set there. If no initial time is given or it cannot be mapped, the
        /// current position (zero on a fresh form) is only clamped to 0..MaxX.
        /// </summary>
        private void InitMarkerPosition()
        {
            if (this.InitialMarkerTime100 > 0)
            {
                var position = 0;
                if (this.plotXAxisSettings.GetEventIndex(this.InitialMarkerTime100, out position))
                {
                    this.MarkerPosition = position;
                }
            }

            // 矯正

            if (this.MaxX < this.MarkerPosition)
            {
                this.MarkerPosition = this.MaxX;
            }
            else if (this.MarkerPosition < 0)
            {
                this.MarkerPosition = 0;
            }

            // Refreshes the ▲ label even when the position did not change.
            this.updateMarker();
        }

        /// <summary>
        /// The exclusion text is checked first, so a category holding both resource texts counts as
        /// not contact; a null category yields false.
        /// </summary>
        private static bool IsContact(string category)
        {
            if (category?.Contains(Resources.NotContact) == true)
            {
                return false;
            }

            return category?.Contains(Resources.Contact) ?? false;
        }

        /// <summary>
        /// Contact symbols in event step mode get straight lines: makeSymbolListByEvent moves their
        /// state changes one index later, so the segment from the previous point slopes across that
        /// gap. Every other symbol is drawn as a step line.
        /// </summary>
        private SeriesChartType GetChartType(Symbol symbol)
        {
            if (this.IsByEvent && this.StepMode && IsContact(symbol.Category))
            {
                return SeriesChartType.Line;
            }
            else
            {
                return SeriesChartType.StepLine;
            }
        }

        /// <summary>
        /// Adds a gray dashed base line and a state series for one symbol, plus its Y-axis label,
        /// then advances rowIndex past the band. Each symbol takes States.Count + 1 rows, the same
        /// count getYValue sums. Example: starting at rowIndex 0 with two states, the base line
        /// sits at y 2, the label spans 1 to 4, and rowIndex ends at 3.
        /// </summary>
        private void PlotSymbolData(Symbol symbol, ref int rowIndex)
        {
            var chartArea = this.chart1.ChartAreas[0];
            // 略称と部品名と分類
            var baseSeries = this.chart1.Series.Add($"{ this.chart1.Series.Count - 1}base");
            baseSeries.ChartType = SeriesChartType.Line;
            baseSeries.XValueType = ChartValueType.Double;
            baseSeries.YValueType = ChartValueType.Int32;
            baseSeries.MarkerStyle = MarkerStyle.None;
            baseSeries.BorderDashStyle = ChartDashStyle.Dash;
            baseSeries.Color = Color.Gray;
            // The base line runs from 0 to the symbol's last time.
            baseSeries.Points.AddXY(0, rowIndex + 2);
            baseSeries.Points.AddXY(symbol.LastTime, rowIndex + 2);

            // データ
            var stateSeries = this.chart1.Series.Add($"{this.chart1.Series.Count}");
            stateSeries.BorderWidth = 2;
            stateSeries.ChartType = this.GetChartType(symbol);
            stateSeries.XValueType = ChartValueType.Double;
            stateSeries.YValueType = ChartValueType.Int32;

            rowIndex++;

            var label = $"{symbol.Name}   {symbol.Category}";
            var stateCount = symbol.States.Count;
            var labelTo = rowIndex + stateCount + 1;
            var labelFrom = rowIndex;
            chartArea.AxisY.CustomLabels.Add(labelFrom, labelTo, label);

            TimeEntry? last = null;
            foreach (var x in symbol.Entries)
            {
                // Higher state values are drawn lower in the band: with rowIndex 1 and two states,
                // state 0 lands at y 3 and state 2 at y 1.
                var y = rowIndex + stateCount - x.State;
                stateSeries.Points.AddXY(x.Time, y);

                if (last != null)
                {
                    // ステップモード用
                    if (stateSeries.ChartType == SeriesChartType.StepLine)
                    {
                        // A BorderWidth of 4 widens the point's segment. A repeated state is
                        // widened only when it is not a base state.
                        if (last.Value.State == x.State)
                        {
                            if (!symbol.IsBaseState(x.State))
                            {
                                stateSeries.Points.Last().BorderWidth = 4;
                            }
                        }
                        else
                        {
                            // A change of state is always widened.
                            stateSeries.Points.Last().BorderWidth = 4;
                            // 状態が2以上変化し、ステップモードのため
                            if (last.Value.Time != x.Time && stateSeries.ChartType == SeriesChartType.StepLine)
                            {
                                // When time has moved on, a point holding the previous state is
                                // inserted just before the new one at the new time, so the old
                                // level is held up to x.Time. If the new state is a base state,
                                // the inserted point is widened too, so the stretch held in the
                                // previous state is drawn thick.
                                stateSeries.Points.InsertXY(stateSeries.Points.Count - 1, x.Time, rowIndex + stateCount - last.Value.State);
                                if (symbol.IsBaseState(x.State))
                                {
                                    stateSeries.Points[stateSeries.Points.Count - 2].BorderWidth = 4;
                                }
                            }
                        }
                    }
                    else if ((last.Value.State != x.State) || !symbol.IsBaseState(x.State))
                    {
                        // For line series, a point is widened when the state changes or when it is
                        // not a base state.
                        stateSeries.Points.Last().BorderWidth = 4;
                    }
                }

                last = x;
            }

            rowIndex += stateCount;
        }

        /// <summary>
        /// Added after every symbol label, so AdjustGeneralLabel finds it as the last custom label.
        /// </summary>
        private void AddGeneralLabel(int rowIndex)
        {
            this.chart1.ChartAreas[0].AxisY.CustomLabels.Add(rowIndex - 1, rowIndex + 1, Resources.YAxisTitle);
        }

        /// <summary>
        /// Moves the last Y label onto a one-unit span centred on the axis maximum, so the title
        /// stays at the top of whichever bands are scrolled into view.
        /// </summary>
        private void AdjustGeneralLabel()
        {
            var yAxis = this.chart1.ChartAreas[0].AxisY;
            if (yAxis.CustomLabels.Any())
            {
                var customLabel = yAxis.CustomLabels.Last();
                customLabel.FromPosition = yAxis.Maximum - 0.5;
                customLabel.ToPosition = yAxis.Maximum + 0.5;
            }
        }

        /// <summary>
        /// X labels are cleared too; updateMarker rebuilds them when they are needed.
        /// </summary>
        private void ClearPlotData()
        {
            this.chart1.Series.Clear();
            var chartArea = this.chart1.ChartAreas[0];
            chartArea.AxisX.CustomLabels.Clear();
            chartArea.AxisY.CustomLabels.Clear();
        }

        /// <summary>
        /// A symbol is shown only if the symbol, category and page filters all admit it.
        /// </summary>
        private bool IsDisplaySymbol(Symbol symbol)
        {
            return this.displaySettings.IsDisplay(symbol)
                && this.displaySettings.IsDisplayCategory(symbol)
                && this.displaySettings.IsDisplayPage(symbol);
        }

        /// <summary>
        /// Plain redraw with no axis-type change, so AdjustCurrentValue does not run.
        /// </summary>
        private void PlotData()
        {
            PlotData(PlotXAxisType.Undefined);
        }

        private void PlotData(PlotXAxisType prevAxisType)
        {
            if (this.data == null)
            {
                return;
            }

            // Also updates the event mapping and, when the axis type has changed, converts the
            // view position.
            var symbolList = this.MakeSymbolListForDisplay(prevAxisType);

            this.itemCount = symbolList.Count();

            this.ClearPlotData();

            var rowIndex = 0;
            var maxX = 0.0;
            // With no symbols the chart stays empty, and MaxX, the axes and the scroll bars keep
            // their previous values.
            if (this.itemCount == 0)
            {
                return;
            }

            foreach (var x in symbolList)
            {
                this.PlotSymbolData(x, ref rowIndex);
                if (maxX < x.LastTime)
                {
                    maxX = x.LastTime;
                }
            }

            // Rounds up, so a last time of 12.3 gives 13.
            this.MaxX = (int)System.Math.Ceiling(maxX);
            // Two spare rows above the last band hold the general Y label.
            rowIndex += 2;

            this.AddGeneralLabel(rowIndex);
            // adjustPos must run before the axes are set, so the view fits the new MaxX and item
            // count.
            this.adjustPos();
            this.updateChartAxes();
            this.updateScrollBars();
            this.updateMarker();
        }


        /// <summary>
        /// Returns the Y value where the band of the symbol at itemIndex starts: the sum of
        /// States.Count + 1 over the displayed symbols before it. Bands of 3 and 4 rows give 0, 3
        /// and 7 for indexes 0, 1 and 2. With no displayed symbol, all symbols are counted; an
        /// index past the end sums every band; any exception yields 0.
        /// </summary>
        private double getYValue(int itemIndex)
        {
            try
            {
                var rowCounts = this.data.Symbols.Where(symbol => this.IsDisplaySymbol(symbol)).Select(symbol => symbol.States.Count + 1);
                if (rowCounts.Count() < 1)
                {
                    rowCounts = this.data.Symbols.Select(symbol => symbol.States.Count + 1);
                }

                return rowCounts.Take(itemIndex).Sum();
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Y covers the bands from currentItem up to one page of symbols, using the offsets that
        /// match PlotSymbolData: +1 at the bottom and +1.5 at the top. For bands of three rows,
        /// currentItem 1 and two symbols per page, Y runs from 4 to 10.5. X shows RangePerPage
        /// units starting at currentTime.
        /// </summary>
        private void updateChartAxes()
        {
            var chartArea = this.chart1.ChartAreas[0];
            chartArea.AxisX.Title = this.IsByEvent ? Resources.XAxisTitleByEvent : Resources.XAxisTitle;
            var yMin = this.getYValue(this.currentItem);
            chartArea.AxisY.Minimum = yMin + 1;
            chartArea.AxisY.Maximum = this.getYValue(this.currentItem + System.Math.Min(this.displayRange.ItemCountPerPage, this.itemCount)) + 1.5;
            chartArea.AxisX.Minimum = this.currentTime;
            chartArea.AxisX.Maximum = this.currentTime + this.displayRange.RangePerPage;
            this.AdjustGeneralLabel();
        }


        private void updateScrollBars()
        {
            this.updateVerticalScrollBar();
            this.updateHorizontalScrollBar();
        }

        private void updateVerticalScrollBar()
        {
            // With nothing to show the bar keeps its previous values, as in PlotData: no value
            // fits a Maximum of -1.
            if (this.itemCount == 0)
            {
                return;
            }

            // The bar is inverted: value 0 shows the last symbols at the top. With 10 symbols, 4
            // per page and currentItem 0, this gives Maximum 9, LargeChange 4 and Value 6, which
            // is the highest value a user can reach.
            vScrollBar1.LargeChange = System.Math.Min(this.displayRange.ItemCountPerPage, this.itemCount);
            vScrollBar1.Maximum = this.itemCount - 1;
            vScrollBar1.Value = System.Math.Max(vScrollBar1.Maximum - (this.currentItem + vScrollBar1.LargeChange) + 1, 0);
        }

        /// <summary>
        /// While the marker line is drawn, the range reaches one page before 0 and past MaxX, so
        /// the marker can sit at either end of the view. With MaxX 50 and 10 per page, this gives
        /// Minimum -10 and Maximum 59, of which a user can reach 50. currentTime is clamped first
        /// because a Value outside Minimum..Maximum throws.
        /// </summary>
        private void updateHorizontalScrollBar()
        {
            this.hScrollBar1.LargeChange = this.displayRange.RangePerPage;
            if (this.IsDrawMarkerLine)
            {
                this.hScrollBar1.Maximum = System.Math.Max(this.MaxX - 1, 0) + this.hScrollBar1.LargeChange;
                this.hScrollBar1.Minimum = 0 - this.hScrollBar1.LargeChange;
            }
            else
            {
                this.hScrollBar1.Maximum = System.Math.Max(this.MaxX - 1, 0);
                this.hScrollBar1.Minimum = 0;
            }

            if (currentTime < this.hScrollBar1.Minimum)
            {
                currentTime = this.hScrollBar1.Minimum;
            }
            else if (currentTime > this.hScrollBar1.Maximum)
            {
                currentTime = this.hScrollBar1.Maximum;
            }
            this.hScrollBar1.Value = currentTime;
        }

        /// <summary>
        /// Swaps in the new label font and disposes the old one only after it is detached.
        /// </summary>
        private void ChangeFontSize(Axis axis, float newSize)
        {
            var oldFont = axis.LabelStyle.Font;
            var newFont = new Font(oldFont.FontFamily, newSize);
            axis.LabelStyle.Font = newFont;
            oldFont.Dispose();
        }

        /// <summary>
        /// Font size grows with the smaller chart side: 5 points up to 200 pixels, then 5 + side /
        /// 200. A 600 by 400 chart gives 7 points, and 8.4 for the X title. Returns early while no
        /// chart area exists, since size changes can arrive before InitChart has run.
        /// </summary>
        private void AdjustLabelSize()
        {
            if (this.chart1.ChartAreas.Count < 1)
            {
                return;
            }

            var size = this.chart1.Size;
            var s = System.Math.Min(size.Width, size.Height);
            var fontSize = 5.0f;
            if (200 < s)
            {
                fontSize = 5.0f + s / 200f;
            }

            var area = this.chart1.ChartAreas[0];
            this.ChangeFontSize(area.AxisX, fontSize);
            this.ChangeFontSize(area.AxisY, fontSize);

            var newFont = new Font(area.AxisX.TitleFont.FontFamily, fontSize * 1.2f);
            var oldFont = area.AxisX.TitleFont;
            area.AxisX.TitleFont = newFont;
            oldFont.Dispose();
        }

        private bool IsByEvent => this.checkBox_byEvent.Checked;
        private bool IsFixMarker => this.checkBox_fix.Checked;

        /// <summary>
        /// Converts currentTime and the page span between seconds and event indexes through
        /// plotXAxisSettings; both are passed by ref and updated in place.
        /// </summary>
        private void AdjustCurrentValue()
        {
            if (!this.IsByEvent)
            {
                var t = this.displayRange.RangePerPage;
                this.plotXAxisSettings.GetNearestRange(ref this.currentTime, ref t);
                this.displayRange.RangePerPage = t;
            }
            else
            {
                var t = this.displayRange.RangePerPage;
                this.plotXAxisSettings.GetNearestRangeByEvent(ref this.currentTime, ref t);
                this.displayRange.RangePerPage = t;
            }
        }

        /// <summary>
        /// In event mode the new mapping is stored before AdjustCurrentValue runs, and in time mode
        /// the mapping is cleared only after it, so the conversion in either direction still sees
        /// an event mapping. In time mode the result is a lazy query that each caller enumerates
        /// again.
        /// </summary>
        private IEnumerable<Symbol> MakeSymbolListForDisplay(PlotXAxisType prevAxisType)
        {
            IEnumerable<Symbol> result = null;
            if (!this.IsByEvent)
            {
                result = this.data.Symbols.Where(symbol => this.IsDisplaySymbol(symbol));
            }
            else
            {
                Dictionary<int, int> eventTimeDictionary;
                var symbolListByEvent = this.makeSymbolListByEvent(out eventTimeDictionary);
                this.plotXAxisSettings.XAxisIndex1000 = eventTimeDictionary;
                result = symbolListByEvent;
            }

            if (prevAxisType != PlotXAxisType.Undefined && prevAxisType != this.plotXAxisSettings.PlotXAxisType)
            {
                this.AdjustCurrentValue();
            }

            if (!this.IsByEvent)
            {
                this.plotXAxisSettings.XAxisIndex1000 = null;
            }

            return result;
        }

        /// <summary>
        /// Builds copies of the displayed symbols whose entry times are replaced by event indexes,
        /// and returns in eventTimeDictionary a map from each entry time in thousandths to its
        /// index. In step mode the indexes are then thinned to those where some symbol changes, and
        /// both the entries and the map are renumbered to the thinned set.
        /// </summary>
        private List<Symbol> makeSymbolListByEvent(out Dictionary<int, int> eventTimeDictionary)
        {
            var symbols = this.data.Symbols.Where(symbol => this.IsDisplaySymbol(symbol));
            data.getLastTime();

            var originalEvents1000 = new List<int>();

            foreach (var symbol in symbols)
            {
                foreach (var x in symbol.Entries)
                {
                    // Times become integer thousandths, rounded half away from zero, so 1.2345
                    // gives 1235.
                    originalEvents1000.Add((int)System.Math.Round(x.Time * 1000, System.MidpointRounding.AwayFromZero));
                }
            }

            eventTimeDictionary = new Dictionary<int, int>(originalEvents1000.Count);
            var pos = 0;
            // Distinct sorted keys get consecutive indexes: times 0, 0.5 and 2 map to 0, 1 and 2.
            // pos ends as the number of distinct times.
            foreach (var n in originalEvents1000.Distinct().OrderBy(n => n))
            {
                eventTimeDictionary[n] = pos++;
            }

            // 符号分ループ 再生成
            var symbolsByEvent = new List<Symbol>(symbols.Count());
            foreach (var symbol in symbols)
            {
                // Each copy shares the original's key and states but gets an entry list of its
                // own.
                var s = new Symbol(symbol.Key, symbol.States);

                // The state of the previously added entry.
                var lastState = 0;
                // Set when the next entry has merged into a shifted one and must not be added
                // again.
                var skip = false;
                for (int i = 0; i < symbol.Entries.Count; i++)
                {
                    if (skip)
                    {
                        skip = false;
                        continue;
                    }

                    var timeEntry = symbol.Entries[i];
                    int eventIndex;
                    if (eventTimeDictionary.TryGetValue((int)System.Math.Round(timeEntry.Time * 1000, System.MidpointRounding.AwayFromZero), out eventIndex))
                    {
                        // In step mode, each contact state change after the first entry moves one
                        // index later. Example: entries at times 0, 1 and 2 with states 0, 1 and 1
                        // map to indexes 0, 1 and 2. The change at index 1 moves to 2, where the
                        // next entry has the same state, so that entry is skipped and the result
                        // is (0, 0) and (2, 1).
                        if (this.StepMode && IsContact(s.Category))
                        {
                            if (s.Entries.Count > 0 && lastState != timeEntry.State)
                            {
                                eventIndex++;
                                // 最終の手前の場合
                                if (i != symbol.Entries.Count - 1)
                                {
                                    var nextTimeEntry = symbol.Entries[i + 1];
                                    int nextEventIndex;
                                    if (eventTimeDictionary.TryGetValue((int)System.Math.Round(nextTimeEntry.Time * 1000, System.MidpointRounding.AwayFromZero), out nextEventIndex))
                                    {
                                        if ((nextEventIndex == eventIndex) && (nextTimeEntry.State == timeEntry.State))
                                        {
                                            skip = true;
                                        }
                                    }
                                }
                            }
                        }

                        var ne = new TimeEntry(eventIndex, timeEntry.State);
                        s.Entries.Add(ne);
                        lastState = ne.State;
                    }
                }

                symbolsByEvent.Add(s);
            }

            // Thinning runs only in step mode and only when there is at least one event.
            if (this.StepMode && eventTimeDictionary.Count > 0)
            {
                var indexDict = new Dictionary<int, int>();

                // Index 0 and the value of the dictionary's last entry are always kept.
                var keptEventIndexes = new SortedSet<int> { 0, eventTimeDictionary.Last().Value };

                foreach (var symbol in symbolsByEvent)
                {
                    var isContactSymbol = IsContact(symbol.Category);
                    var entriesCount = symbol.Entries.Count;
                    // Only interior entries decide which indexes are kept; a symbol's first and
                    // last entries survive only if their index is kept for another reason.
                    for (int i = 1; i < entriesCount - 1; i++)
                    {
                        var lhs = symbol.Entries[i - 1];
                        var rhs = symbol.Entries[i];

                        // A contact entry keeps its index unless its state matches both
                        // neighbours; other symbols keep an index only where their state changes.
                        if (isContactSymbol)
                        {
                            if (rhs.State == symbol.Entries[i - 1].State && rhs.State == symbol.Entries[i + 1].State)
                            {
                                continue; // スルー
                            }
                            else
                            {
                                keptEventIndexes.Add((int)rhs.Time);
                            }
                        }
                        else if (lhs.State != rhs.State)
                        {
                            keptEventIndexes.Add((int)rhs.Time);
                        }
                    }
                }

                // Kept indexes are ranked in ascending order, so {0, 3, 7} gives ranks 0, 1 and 2.
                var cnt = 0;
                foreach (var keptIndex in keptEventIndexes)
                {
                    indexDict[keptIndex] = cnt++;
                }

                // ステップモードの場合
                foreach (var symbol in symbolsByEvent)
                {
                    // Entries whose index was not kept are dropped, and the rest are renumbered to
                    // their ranks.
                    var clone = new List<TimeEntry>(symbol.Entries);
                    symbol.Entries.Clear();
                    foreach (var entry in clone)
                    {
                        int value;
                        if (indexDict.TryGetValue((int)entry.Time, out value))
                        {
                            symbol.Entries.Add(new TimeEntry(value, entry.State));
                        }
                    }
                }

                // イベント番号から間引いた配列番号を取得
                foreach (var key in originalEvents1000.Distinct().OrderBy(n => n))
                {
                    // Each time now maps to the rank of the first kept index at or after its old
                    // index: with {0, 3, 7} kept, old index 4 maps to 2. Where no kept index
                    // follows, the old value stays.
                    var originalEvent = eventTimeDictionary[key];
                    for (int i = originalEvent; i < pos; i++)
                    {
                        int value;
                        if (indexDict.TryGetValue(i, out value))
                        {
                            eventTimeDictionary[key] = value;
                            break;
                        }
                    }
                }
            }

            return symbolsByEvent;
        }
        /// <summary>
        /// Runs in OnLoad while InInitialize is set, so checking the by-event box here does not
        /// trigger a replot. Counts are cast to int, and zero or negative results are ignored. The
        /// saved page span is used only outside step mode or when by-event was saved as on; byEvent
        /// stays 0 when it cannot be read.
        /// </summary>
        private void LoadLastData()
        {
            using (LastData lastData = new LastData(LastDataName, false))
            {
                Rectangle rect;
                if (lastData.GetWindowRectangle(out rect))
                {
                    this.Location = rect.Location;
                    this.Size = rect.Size;
                }

                uint symbolCount;
                if (lastData.GetUInt(LastData_SymbolCount, out symbolCount) && (0 < (int)symbolCount))
                {
                    this.displayRange.ItemCountPerPage = (int)symbolCount;
                }

                uint byEvent = 0;
                if (lastData.GetUInt(LastData_ByEvent, out byEvent))
                {
                    this.checkBox_byEvent.Checked = byEvent != 0;
                }

                uint timeRange;
                if (!this.StepMode || byEvent != 0)
                {
                    if (lastData.GetUInt(LastData_TimeRange, out timeRange) && (0 < (int)timeRange))
                    {
                        this.displayRange.RangePerPage = (int)timeRange;
                    }
                }

                uint fixMarker;
                if (lastData.GetUInt(LastData_FixMarker, out fixMarker))
                {
                    this.checkBox_fix.Checked = fixMarker != 0;
                }
            }
        }

        /// <summary>
        /// Window bounds are stored only in the normal state, so a minimized or maximized form
        /// keeps the last normal bounds.
        /// </summary>
        private void SaveLastData()
        {
            using (LastData lastData = new LastData(LastDataName, true))
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    lastData.SetWindowRectangle(new Rectangle(this.Location, this.Size));
                }
                lastData.SetDWord(LastData_SymbolCount, this.displayRange.ItemCountPerPage);
                lastData.SetDWord(LastData_TimeRange, this.displayRange.RangePerPage);
                lastData.SetDWord(LastData_ByEvent, this.checkBox_byEvent.Checked ? 1: 0);
                lastData.SetDWord(LastData_FixMarker, this.checkBox_fix.Checked ? 1 : 0);
            }
        }

        /// <summary>
        /// Pulls currentItem and currentTime back so a full page fits. With 10 symbols, 4 per page
        /// and currentItem 7, currentItem becomes 6; with MaxX 50, span 10 and currentTime 45,
        /// currentTime becomes 40. Both results stop at 0 when a page is larger than the data, and
        /// the time check is the same in either axis mode.
        /// </summary>
        private void adjustPos()
        {
            if (this.currentItem + this.displayRange.ItemCountPerPage > this.itemCount - 1)
            {
                this.currentItem = System.Math.Max(this.itemCount - this.displayRange.ItemCountPerPage, 0);
            }

            if (!IsByEvent && this.currentTime + this.displayRange.RangePerPage > this.MaxX)
            {
                this.currentTime = System.Math.Max(this.MaxX - this.displayRange.RangePerPage, 0);
            }

            if (IsByEvent && this.currentTime + this.displayRange.RangePerPage > this.MaxX)
            {
                this.currentTime = System.Math.Max(this.MaxX - this.displayRange.RangePerPage, 0);
            }
        }

        /// <summary>
        /// Moves the marker and shifts the X window just enough to bring it back into view. A
        /// marker at 23 with the axis at 10 to 20 shifts the window by 3, to 13 to 23. Nothing
        /// happens when the position is unchanged.
        /// </summary>
        private void setNewMarkerPosition(int newPosition)
        {
            if (this.MarkerPosition != newPosition)
            {
                this.MarkerPosition = newPosition;

                var chartArea = this.chart1.ChartAreas[0];
                var axis = chartArea.AxisX;
                if (this.MarkerPosition > axis.Maximum)
                {
                    var diff = this.MarkerPosition - (int)axis.Maximum;
                    axis.Maximum += diff;
                    axis.Minimum += diff;
                    currentTime += diff;
                    updateHorizontalScrollBar();
                }
                else if (this.MarkerPosition < axis.Minimum)
                {
                    var diff = this.MarkerPosition - (int)axis.Minimum;
                    axis.Maximum += diff;
                    axis.Minimum += diff;
                    currentTime += diff;
                    updateHorizontalScrollBar();
                }
                this.updateMarker();

                int t100;
                if (this.ParentWindowHandle != System.IntPtr.Zero &&
                    this.canPostMessage &&
                    this.plotXAxisSettings.GetEventTime100(this.MarkerPosition, out t100))
                {
                    // Posts the time for the new index to the parent window as WM_USER + 810, with
                    // the value in wParam.
                    NativeWrapper.PostMessage(this.ParentWindowHandle, NativeWrapper.WM_USER + 810, new System.IntPtr(t100), System.IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// In event step mode, the X axis gets one custom label per index from 0 to MaxX, each
        /// spanning ±0.5 around it. Surplus labels are removed, missing ones are added, and the
        /// marker's label gets a second line with ▲. In every other mode all X labels are removed,
        /// so the axis shows its default numbers.
        /// </summary>
        private void updateMarker()
        {
            var chartArea = this.chart1.ChartAreas[0];
            var axis = chartArea.AxisX;

            // ステップモードの場合
            if (this.StepMode && this.IsByEvent)
            {
                // 不要なラベル削除
                for (int i = axis.CustomLabels.Count - 1; i > this.MaxX; i--)
                {
                    axis.CustomLabels.RemoveAt(i);
                }

                // 足りないラベル追加
                for (int i = axis.CustomLabels.Count; i <= this.MaxX; i++)
                {
                    axis.CustomLabels.Add(i - 0.5, i + 0.5, i.ToString());
                }

                // マーカー位置に応じて更新
                for (int i = 0; i <= this.MaxX; i++)
                {
                    var item = axis.CustomLabels[i];

                    if (i == this.MarkerPosition)
                    {
                        item.Text = this.MarkerPosition.ToString() + "\n▲";
                    }
                    else
                    {
                        item.Text = i.ToString();
                    }
                }
            }
            else
            {
                if (axis.CustomLabels.Count > 0)
                {
                    axis.CustomLabels.Clear();
                }
            }
        }

        /// <summary>
        /// The marker line and the extended horizontal range need step mode, event mode and at
        /// least one plotted symbol.
        /// </summary>
        private bool IsDrawMarkerLine => this.StepMode && this.IsByEvent && 0 < this.itemCount;

        /// <summary>
        /// Keeps exactly one annotation while the marker is drawn and none otherwise; its size is
        /// set on each paint.
        /// </summary>
        private void makeOrDestroyMarkerLine()
        {
            if (this.IsDrawMarkerLine)
            {
                if (this.chart1.Annotations.Count < 1)
                {
                    var vl = new LineAnnotation();
                    vl.LineColor = Color.Red;
                    vl.LineWidth = 1;
                    vl.AxisX = this.chart1.ChartAreas[0].AxisX;
                    vl.AxisY = this.chart1.ChartAreas[0].AxisY;
                    vl.Width = 0;
                    vl.Height = -10;
                    this.chart1.Annotations.Add(vl);
                }
            }
            else
            {
                if (this.chart1.Annotations.Count > 0)
                {
                    this.chart1.Annotations.Clear();
                }
            }
        }

        private void Chart1_PostPaint(object sender, ChartPaintEventArgs e)
        {
            this.paintMarkerLine(e);
        }

        /// <summary>
        /// Runs after every chart paint, so the line follows marker and Y-axis changes without a
        /// refresh call of its own. ValueToPosition gives chart-relative positions with Y growing
        /// downward, so the height from the axis minimum to the maximum is negative and the line
        /// rises from its anchor.
        /// </summary>
        private void paintMarkerLine(ChartPaintEventArgs e)
        {
            this.makeOrDestroyMarkerLine();

            if (this.IsDrawMarkerLine && this.chart1.Annotations.Count > 0)
            {
                if (this.chart1.Annotations[0] is LineAnnotation vl)
                {
                    var axis = this.chart1.ChartAreas[0].AxisY;

                    vl.AnchorX = this.MarkerPosition;
                    vl.AnchorY = axis.Minimum;
                    var maxPos = axis.ValueToPosition(axis.Maximum);
                    var minPos = axis.ValueToPosition(axis.Minimum);
                    vl.Height = maxPos - minPos;
                }
            }
        }

        /// <summary>
        /// The marker buttons and checkBox_fix are shown and enabled only in step mode with event
        /// indexes.
        /// </summary>
        private void updateStepmodeControls()
        {
            Control[] withEvent = {
                this.checkBox_fix,
                this.button_leftleft,
                this.button_left,
                this.button_right,
                this.button_rightright
            };
            var visible = this.StepMode && this.IsByEvent;
            foreach (Control x in withEvent)
            {
                x.Enabled = x.Visible = visible;
            }
        }

        /// <summary>
        /// Set during OnLoad so checkBox_byEvent_CheckedChanged ignores the changes made while
        /// loading.
        /// </summary>
        private bool InInitialize { get; set; }

        /// <summary>
        /// Order matters here. Settings are restored before step mode forces the by-event box on,
        /// the chart area must exist before PlotData, and the marker needs the plot's MaxX. The
        /// axis type is set last, so this first PlotData runs with Undefined and converts nothing.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            this.InInitialize = true;
            base.OnLoad(e);

            this.chart1.PostPaint += this.Chart1_PostPaint;
            // The designed size becomes the minimum size; it is taken before the restored bounds
            // are applied.
            this.MinimumSize = this.Size;

            LoadLastData();

            var options = new Options();
            // In hidden mode, the shown symbols come from the data rather than from stored display
            // settings.
            if (options.HiddenMode)
            {
                this.displaySettings.setDefault(this.data.Symbols);
                this.displaySettings.setDisplay(this.data.DisplaySymbols);
            }
            else
            {
                displaySettings.loadLastData();
                displaySettings.setDefault(this.data.Symbols);
            }

            if (this.StepMode)
            {
                this.checkBox_byEvent.Checked = true;
            }

            this.updateStepmodeControls();
            this.InitChart();
            this.InitScrollBars();
            this.PlotData();
            this.InitMarkerPosition();
            this.AdjustLabelSize();

            // viewIndex 変更による初期化
            this.plotXAxisSettings.PlotXAxisType = this.IsByEvent ? PlotXAxisType.Tick : PlotXAxisType.Time;
            this.InInitialize = false;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            this.SaveLastData();
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            this.AdjustLabelSize();
        }

        /// <summary>
        /// One notch up, a Delta of 120, gives -1 and moves the inverted bar one step toward the
        /// top; deltas under 120 divide to 0 and do nothing. The value is clamped to 0 and to
        /// Maximum - LargeChange + 1, the largest value a user can scroll to; with 10 symbols and 4
        /// per page, that is 6.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            var delta = -(e.Delta / SystemInformation.MouseWheelScrollDelta);
            var value = vScrollBar1.Value + delta;
            value = System.Math.Max(value, 0);
            var maxValue = vScrollBar1.Maximum - vScrollBar1.LargeChange + 1;
            value = System.Math.Min(value, maxValue);

            if (value != vScrollBar1.Value)
            {
                this.currentItem = vScrollBar1.Maximum - (value + vScrollBar1.LargeChange - 1);
                this.updateChartAxes();
                this.updateVerticalScrollBar();
            }

            base.OnMouseWheel(e);
        }

        /// <summary>
        /// WM_USER + 811 from the parent window carries a time in wParam. In event step mode it
        /// becomes an event index clamped to 0..MaxX, and the marker moves there with posting
        /// turned off so the move is not sent back. Every message still reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (this.IsByEvent && this.StepMode && m.Msg == NativeWrapper.WM_USER + 811)
            {
                if (this.plotXAxisSettings.GetEventIndex((int)m.WParam, out var eventIndex))
                {
                    if (eventIndex > this.MaxX)
                    {
                        eventIndex = this.MaxX;
                    }

                    if (eventIndex < 0)
                    {
                        eventIndex = 0;
                    }

                    this.canPostMessage = false;
                    this.moveMark(eventIndex - this.MarkerPosition);
                    this.canPostMessage = true;
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// The symbol dialog receives displaySettings; only OK triggers a rebuild.
        /// </summary>
        private void button_filter_Click(object sender, System.EventArgs e)
        {
            using (var form = new SelectSymbolForm(this.data.Symbols, this.displaySettings))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this.PlotData();
                }
            }
        }

        /// <summary>
        /// Turns the inverted bar value into the bottom symbol: Maximum 9, LargeChange 4 and value
        /// 0 give currentItem 6, so the top page shows symbols 6 to 9.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            currentItem = vScrollBar1.Maximum - (e.NewValue + vScrollBar1.LargeChange - 1);
            this.updateChartAxes();
        }

        /// <summary>
        /// The bar value is used directly as currentTime; in marker mode it can be below 0.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            this.currentTime = e.NewValue;
            this.updateChartAxes();
        }

        private void vScrollBar1_MouseEnter(object sender, System.EventArgs e)
        {
            vScrollBar1.Focus();
        }

        private void button_filter_category_Click(object sender, System.EventArgs e)
        {
            using (var form = new SelectCategoryForm(this.displaySettings))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this.PlotData();
                }
            }
        }

        /// <summary>
        /// The dialog gets displayRange by reference. The values are copied before it opens, so the
        /// view is refitted only when the count or the span actually changed.
        /// </summary>
        private void button_setDisplay_Click(object sender, System.EventArgs e)
        {
            using (var form = new SetDisplayForm(ref this.displayRange, this.MaxX, this.itemCount, this.IsByEvent))
            {
                var symbolCount = this.displayRange.ItemCountPerPage;
                var timePerPage = this.displayRange.RangePerPage;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    if (symbolCount != this.displayRange.ItemCountPerPage || timePerPage != this.displayRange.RangePerPage)
                    {
                        this.adjustPos();
                        this.updateChartAxes();
                        this.updateScrollBars();
                    }
                }
            }
        }

        private void button_order_Click(object sender, System.EventArgs e)
        {
            using (var form = new SymbolOrderForm(this.data.Symbols, this.displaySettings))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this.PlotData();
                }
            }
        }

        private void button_filter_page_Click(object sender, System.EventArgs e)
        {
            using (var form = new SelectPageForm(this.displaySettings))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this.PlotData();
                }
            }
        }

        /// <summary>
        /// Switches the axis type first and passes the old one, so PlotData converts the view
        /// position to the new unit. In step mode the horizontal bar is refreshed once more, which
        /// also covers the case where PlotData returned early with no symbols.
        /// </summary>
        private void checkBox_byEvent_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.InInitialize)
            {
                return;
            }

            this.updateStepmodeControls();
            var oldAxisType = this.plotXAxisSettings.PlotXAxisType;
            this.plotXAxisSettings.PlotXAxisType = this.IsByEvent ? PlotXAxisType.Tick : PlotXAxisType.Time;

            this.PlotData(oldAxisType);
            if (this.StepMode)
            {
                this.updateHorizontalScrollBar();
            }
        }

        /// <summary>
        /// Truncates toward zero, so -2.7 becomes -2.
        /// </summary>
        private void scrollAxis(double delta)
        {
            this.scrollAxis((int)delta);
        }

        /// <summary>
        /// Shifts the visible X window and currentTime together, then brings the bar back in line.
        /// </summary>
        private void scrollAxis(int delta)
        {
            var chartArea = this.chart1.ChartAreas[0];
            var axis = chartArea.AxisX;
            axis.Minimum += delta;
            axis.Maximum += delta;
            currentTime += delta;
            this.updateHorizontalScrollBar();
        }

        /// <summary>
        /// Without checkBox_fix, the view scrolls only when the marker would leave it on the left,
        /// and only by the overshoot; with it, the view scrolls by the whole step so the marker
        /// keeps its place on screen. At position 0 the marker stays put, but a view scrolled past
        /// it is brought back.
        /// </summary>
        private void moveMarkLeft(int delta)
        {
            var chartArea = this.chart1.ChartAreas[0];
            var axis = chartArea.AxisX;
            if (this.MarkerPosition > 0)
            {
                var pos = this.MarkerPosition - delta;
                if (!this.IsFixMarker && pos < axis.Minimum)
                {
                    this.scrollAxis((int)(pos - axis.Minimum));
                }
                else if (this.IsFixMarker)
                {
                    this.scrollAxis(-delta);
                }

                this.setNewMarkerPosition(this.MarkerPosition - delta);
            }
            else
            {
                if (this.MarkerPosition < axis.Minimum)
                {
                    this.scrollAxis(this.MarkerPosition - axis.Minimum);
                }
            }
        }

        private void button_leftleft_Click(object sender, System.EventArgs e)
        {
            // Passing the current position as the step moves the marker to 0.
            moveMarkLeft(MarkerPosition);
        }

        private void button_left_Click(object sender, System.EventArgs e)
        {
            moveMarkLeft(1);
        }

        /// <summary>
        /// With checkBox_fix the view scrolls by the step; otherwise setNewMarkerPosition scrolls
        /// only if the marker leaves the view. At MaxX the marker stays put, but a view that ends
        /// before it is scrolled forward to show it.
        /// </summary>
        private void moveMarkRight(int delta)
        {
            var chartArea = this.chart1.ChartAreas[0];
            var axis = chartArea.AxisX;

            if (this.MarkerPosition < this.MaxX)
            {
                if (this.IsFixMarker)
                {
                    this.scrollAxis(delta);
                }
                this.setNewMarkerPosition(MarkerPosition + delta);
            }
            else
            {
                if (axis.Maximum < this.MarkerPosition)
                {
                    this.scrollAxis(this.MarkerPosition - axis.Maximum);
                }
            }
        }
        private void button_right_Click(object sender, System.EventArgs e)
        {
            moveMarkRight(1);
        }

        private void button_rightright_Click(object sender, System.EventArgs e)
        {
            // The step is the distance to MaxX, so the marker lands on the last index.
            this.moveMarkRight(MaxX - MarkerPosition);
        }

        /// <summary>
        /// Routes by sign; a zero step does nothing.
        /// </summary>
        private void moveMark(int delta)
        {
            if (delta > 0)
            {
                this.moveMarkRight(delta);
            }
            else if (delta < 0)
            {
                this.moveMarkLeft(-delta);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their localized layout from the form's resources and wires
        /// the handlers. checkBox_fix has no handler because IsFixMarker reads it when the marker
        /// moves. The form is kept above other windows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.button_filter = new System.Windows.Forms.Button();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.button_filter_category = new System.Windows.Forms.Button();
            this.button_setDisplay = new System.Windows.Forms.Button();
            this.button_order = new System.Windows.Forms.Button();
            this.button_filter_page = new System.Windows.Forms.Button();
            this.checkBox_byEvent = new System.Windows.Forms.CheckBox();
            this.button_leftleft = new System.Windows.Forms.Button();
            this.button_left = new System.Windows.Forms.Button();
            this.button_right = new System.Windows.Forms.Button();
            this.button_rightright = new System.Windows.Forms.Button();
            this.checkBox_fix = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.Name = "chart1";
            // 
            // button_filter
            // 
            resources.ApplyResources(this.button_filter, "button_filter");
            this.button_filter.Name = "button_filter";
            this.button_filter.UseVisualStyleBackColor = true;
            this.button_filter.Click += new System.EventHandler(this.button_filter_Click);
            // 
            // hScrollBar1
            // 
            resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // vScrollBar1
            // 
            resources.ApplyResources(this.vScrollBar1, "vScrollBar1");
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            this.vScrollBar1.MouseEnter += new System.EventHandler(this.vScrollBar1_MouseEnter);
            // 
            // button_filter_category
            // 
            resources.ApplyResources(this.button_filter_category, "button_filter_category");
            this.button_filter_category.Name = "button_filter_category";
            this.button_filter_category.UseVisualStyleBackColor = true;
            this.button_filter_category.Click += new System.EventHandler(this.button_filter_category_Click);
            // 
            // button_setDisplay
            // 
            resources.ApplyResources(this.button_setDisplay, "button_setDisplay");
            this.button_setDisplay.Name = "button_setDisplay";
            this.button_setDisplay.UseVisualStyleBackColor = true;
            this.button_setDisplay.Click += new System.EventHandler(this.button_setDisplay_Click);
            // 
            // button_order
            // 
            resources.ApplyResources(this.button_order, "button_order");
            this.button_order.Name = "button_order";
            this.button_order.UseVisualStyleBackColor = true;
            this.button_order.Click += new System.EventHandler(this.button_order_Click);
            // 
            // button_filter_page
            // 
            resources.ApplyResources(this.button_filter_page, "button_filter_page");
            this.button_filter_page.Name = "button_filter_page";
            this.button_filter_page.UseVisualStyleBackColor = true;
            this.button_filter_page.Click += new System.EventHandler(this.button_filter_page_Click);
            // 
            // checkBox_byEvent
            // 
            resources.ApplyResources(this.checkBox_byEvent, "checkBox_byEvent");
            this.checkBox_byEvent.Name = "checkBox_byEvent";
            this.checkBox_byEvent.UseVisualStyleBackColor = true;
            this.checkBox_byEvent.CheckedChanged += new System.EventHandler(this.checkBox_byEvent_CheckedChanged);
            // 
            // button_leftleft
            // 
            resources.ApplyResources(this.button_leftleft, "button_leftleft");
            this.button_leftleft.Name = "button_leftleft";
            this.button_leftleft.UseVisualStyleBackColor = true;
            this.button_leftleft.Click += new System.EventHandler(this.button_leftleft_Click);
            // 
            // button_left
            // 
            resources.ApplyResources(this.button_left, "button_left");
            this.button_left.Name = "button_left";
            this.button_left.UseVisualStyleBackColor = true;
            this.button_left.Click += new System.EventHandler(this.button_left_Click);
            // 
            // button_right
            // 
            resources.ApplyResources(this.button_right, "button_right");
            this.button_right.Name = "button_right";
            this.button_right.UseVisualStyleBackColor = true;
            this.button_right.Click += new System.EventHandler(this.button_right_Click);
            // 
            // button_rightright
            // 
            resources.ApplyResources(this.button_rightright, "button_rightright");
            this.button_rightright.Name = "button_rightright";
            this.button_rightright.UseVisualStyleBackColor = true;
            this.button_rightright.Click += new System.EventHandler(this.button_rightright_Click);
            // 
            // checkBox_fix
            // 
            resources.ApplyResources(this.checkBox_fix, "checkBox_fix");
            this.checkBox_fix.Name = "checkBox_fix";
            this.checkBox_fix.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_fix);
            this.Controls.Add(this.button_rightright);
            this.Controls.Add(this.button_right);
            this.Controls.Add(this.button_left);
            this.Controls.Add(this.button_leftleft);
            this.Controls.Add(this.checkBox_byEvent);
            this.Controls.Add(this.button_filter_page);
            this.Controls.Add(this.button_order);
            this.Controls.Add(this.button_setDisplay);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.button_filter_category);
            this.Controls.Add(this.button_filter);
            this.Controls.Add(this.chart1);
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
