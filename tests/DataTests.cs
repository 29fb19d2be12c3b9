/*
 * Checks how HardSimulatorData reads a simulator text file. The sample must give its symbols in
 * file order with their keys, states, time entries, display flags and last time. An unreadable
 * SYMBOL line must stop construction with an InvalidDataException that names the line.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace DenkiValtarexTimeChart
{
    public class DataTests
    {
        [Fact]
        public void LoadsSymbolsInFileOrderLeavingOutUndefinedStates()
        {
            var data = new HardSimulatorData(FormTest.SamplePath);

            Assert.Equal(new[] { "X1", "Y1", "CR1", "PL1", "M1" }, data.Symbols.Select(s => s.Name));
            var cr1 = data.Symbols[2];
            Assert.Equal(new SymbolKey("P2", "2", "1", "CR1", "リレーコイル"), cr1.Key);
            Assert.Equal(2, cr1.States.Count);
            // "2.5,HALF" names no state: it is left out and the line after it is kept.
            Assert.Equal(new[] { 0, 1.5, 7 }, cr1.Entries.Select(e => e.Time));
            Assert.Equal(new[] { 1, 0, 1 }, cr1.Entries.Select(e => e.State));
            Assert.Equal(3, data.Symbols[3].States.Count);
            Assert.Equal(new[] { true, true, true, true, false }, data.DisplaySymbols.Select(d => d.Display));
            Assert.Equal(11.5, data.getLastTime());
        }

        [Fact]
        public void UnreadableSymbolLineStopsTheLoadNamingItsLine()
        {
            var path = Path.GetTempFileName();
            // The short SYMBOL line is the file's fifth once the empty fourth line is counted, so
            // the message has to carry 5.
            File.WriteAllLines(path, new[] { "SYMBOL,P1,1,1,X1,リレー接点,1", "STATES,ON,OFF", "0,OFF", "", "SYMBOL,P1,1,2,Y1" });

            var e = Assert.Throws<InvalidDataException>(() => new HardSimulatorData(path));
            Assert.Contains("5行目", e.Message);
        }
    }
}
