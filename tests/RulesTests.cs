/*
 * Checks static helpers that need no form: Local.Text language splitting, Ctrl.CBIAddItem filling
 * and selection, and the Convert time routines.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar;
using General;
using Xunit;

namespace AT4500.Tests
{
    public class RulesTests
    {
        [Fact]
        public void LocalTextSplitsAtTheFirstUnderscoreAndFallsBack()
        {
            Assert.Equal("Open", Local.Text("Open_打开", Local.LCID_ENGLISH));
            Assert.Equal("打开", Local.Text("Open_打开", Local.LCID_CHINESE));
            // Only the first underscore splits the text. An empty English half shows the Chinese
            // half, which keeps its own underscore; an empty Chinese half falls back to the
            // English.
            Assert.Equal("[A_1.CSV] @t", Local.Text("_[A_1.CSV] @t", Local.LCID_ENGLISH));
            Assert.Equal("Open", Local.Text("Open_", Local.LCID_CHINESE));
            Assert.Equal("Title", Local.Text("Title", Local.LCID_CHINESE));
        }

        [Fact]
        public void CBIAddItemStartsAtTheIndexAndSelectsTheMatch()
        {
            ComboBoxItem cbi = new ComboBoxItem();
            // A start index of 2 skips the first two G_RATE entries, so Length minus 2 items are
            // offered. ID 30 then selects "30 s".
            Ctrl.CBIAddItem(cbi, Const.G_RATE, 30, 2);
            Assert.Equal(Const.G_RATE.Length - 2, cbi.Items.Count);
            Assert.Equal("30 s", cbi.Text);
            // an ID before the start falls back to the first entry offered
            Ctrl.CBIAddItem(cbi, Const.G_RATE, 1, 2);
            Assert.Equal("3 s", cbi.Text);
            // -1 is passed as the start index, and matching is by ID, so "F" selects the °F entry.
            Ctrl.CBIAddItem(cbi, Const.G_TEMPUNIT, "F", -1);
            Assert.Equal("°F", cbi.Text);
            // A port name that is not in the list leaves nothing selected.
            Ctrl.CBIAddItem(cbi, new List<string> { "/dev/ttyS0" }, "/dev/ttyUSB9");
            Assert.Equal(-1, cbi.SelectedIndex);
        }

        [Fact]
        public void TimesRoundTripAndElapsedTimeCountsHours()
        {
            Assert.Equal("2026-12-13 18:42:51", Convert.OATimeToString(Convert.ToOATime("2026-12-13 18:42:51")));
            // The difference of two OA times divided by OATime_1s gives seconds; 5 s apart must
            // come out as 5 to six decimals.
            Assert.Equal(5, (Convert.ToOATime("2026-12-13 10:00:05") - Convert.ToOATime("2026-12-13 10:00:00")) / Convert.OATime_1s, 6);
            // 3725 s is 1 h, 2 min and 5 s. 90000 s is 25 h, so hours keep counting past 24 rather
            // than wrapping.
            Assert.Equal("01:02:05", Convert.ElapsedTime(3725));
            Assert.Equal("25:00:00", Convert.ElapsedTime(90000));
        }
    }
}
