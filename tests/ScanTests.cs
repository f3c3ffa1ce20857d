/*
 * Drives the scan-memory grid on the second tab as a user would, by typing cells, clicking button
 * cells and answering dialogs. It then checks both the grid text and the hex record in
 * Form1.ScanData for the same row. Each edit passes through the grid's own end-edit and click
 * handlers, so each record is checked as those handlers write it. The last two tests call Form1's
 * static converters directly.
 */
using System.Linq;
using System.Windows.Forms;
using DJ_X100EditTool;
using Xunit;

public class ScanTests
{
    /// <summary>
    /// Returns columns 1 to the last as strings, skipping column 0, so a row of this grid yields
    /// eight values.
    /// </summary>
    static string[] Row(DataGridView G, int Row) => Enumerable.Range(1, G.ColumnCount - 1).Select(c => (string)G[c, Row].Value).ToArray();

    [Fact]
    public void FrequenciesMakeChangeAndEmptyAProgram()
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(1);
            Ui.Type(G, 1, 2, "145.5");
            // Typing only the first frequency copies it into the second and fills in the defaults:
            // FM, 20.00k, offset off and the settings button.
            Assert.Equal(new[] { "145.500000", "145.500000", "", "FM", "20.00k", "-", "設定", "" }, Row(G, 2));
            Assert.Equal("6027AC086027AC080007", Form1.ScanData[2].Substring(0, 20));
            Ui.Type(G, 2, 2, "146");
            // A second frequency changes only the second of the two eight-digit fields at the head
            // of the record.
            Assert.Equal("145.500000", G[1, 2].Value);
            Assert.Equal("146.000000", G[2, 2].Value);
            Assert.Equal("6027AC0880C8B308", Form1.ScanData[2].Substring(0, 16));
            // Zero in the second frequency falls back to the first frequency instead of clearing
            // it.
            Ui.Type(G, 2, 2, "0");
            Assert.Equal("145.500000", G[2, 2].Value);
            Assert.Equal("6027AC086027AC08", Form1.ScanData[2].Substring(0, 16));
            // Typing into the second frequency of an empty row fills both frequencies, and
            // everything after the two fields comes from DefaultScanData.
            Ui.Type(G, 2, 3, "146");
            Assert.Equal("80C8B30880C8B308" + Form1.DefaultScanData.Substring(16), Form1.ScanData[3]);
            // Zero in the first frequency empties the whole row and resets its record to
            // BlankScanData.
            Ui.Type(G, 1, 2, "0");
            Assert.All(Row(G, 2), v => Assert.Equal("", v));
            Assert.Equal(Form1.BlankScanData, Form1.ScanData[2]);
        }
    }

    [Fact]
    public void ARejectedFrequencyKeepsTheOldValue()
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(1);
            Ui.Type(G, 1, 0, "145.5");
            string Before = Form1.ScanData[0];
            // Each bad value, one not a number and one above the 1300 limit, raises one message
            // box, so an answer is queued before each time a value is typed.
            foreach (string Bad in new[] { "abc", "2000" })
            {
                Ui.Answer(d => Ui.Press(d, DialogResult.OK));
                Ui.Type(G, 1, 0, Bad);
                Assert.Single(Ui.Shown);
                Assert.Equal("145.500000", G[1, 0].Value);
                Assert.Equal(Before, Form1.ScanData[0]);
                Ui.Answer(d => Ui.Press(d, DialogResult.OK));
                Ui.Type(G, 1, 1, Bad);
                // On an empty row the rejected text leaves the cell empty and the record blank.
                Assert.Equal("", G[1, 1].Value);
                Assert.Equal(Form1.BlankScanData, Form1.ScanData[1]);
            }
        }
    }

    [Fact]
    public void NamesAreCutToTwentyEightBytesAndClearToTheDefault()
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(1);
            Ui.Type(G, 1, 4, "430");
            // 13 kanji (26 bytes) and a kana: the fifteenth character would pass 28 bytes.
            Ui.Type(G, 3, 4, "東京都千代田区霞が関一丁目一番地");
            Assert.Equal("東京都千代田区霞が関一丁目一", G[3, 4].Value);
            Assert.Equal("東京都千代田区霞が関一丁目一", Form1.HexText(Form1.ScanData[4].Substring(132, 58)));
            // Clearing the name shows a default numbered from one, 05 for row index 4, while the
            // record's 58 name digits all go to zero.
            Ui.Type(G, 3, 4, "");
            Assert.Equal("ﾌﾟﾛｸﾞﾗﾑ-05", G[3, 4].Value);
            Assert.Equal(new string('0', 58), Form1.ScanData[4].Substring(132, 58));
        }
    }

    [Fact]
    public void ModeStepOffsetAndSettingsButtons()
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(1);
            Ui.Type(G, 1, 0, "145.5");
            Ui.Answer(d => Ui.Choose(d, "AM"));
            Ui.Click(G, 4, 0);
            // Cancelling the second mode dialog leaves AM in place.
            Ui.Answer(d => Ui.Press(d, "キャンセル"));
            Ui.Click(G, 4, 0);
            Ui.Answer(d => Ui.Choose(d, "12.50k"));
            Ui.Click(G, 5, 0);
            Ui.Click(G, 6, 0);
            Assert.Equal(new[] { "AM", "12.50k", "○" }, Row(G, 0).Skip(3).Take(3));
            // Mode and step share characters 16 to 19 of the record, and the offset flag sits at
            // 130.
            Assert.Equal("0205", Form1.ScanData[0].Substring(16, 4));
            Assert.Equal("01", Form1.ScanData[0].Substring(130, 2));
            // A second click on the offset button toggles it back.
            Ui.Click(G, 6, 0);
            Assert.Equal("-", G[6, 0].Value);

            string Before = Form1.ScanData[0];
            // The settings dialog's three lists, ordered by name, are all enabled for this mode,
            // and its answer rewrites only characters 28 to 35.
            Ui.Answer(d =>
            {
                ComboBox[] C = Ui.Controls(d).OfType<ComboBox>().OrderBy(c => c.Name).ToArray();
                Assert.All(C, c => Assert.True(c.Enabled));
                C[0].SelectedItem = "10dB";
                C[1].SelectedItem = "CTCSS";
                C[2].SelectedItem = "88.5";
                Ui.Press(d, "OK");
            });
            Ui.Click(G, 7, 0);
            Assert.Equal(Before.Substring(0, 28) + "01010800" + Before.Substring(36), Form1.ScanData[0]);

            // Mode code 06 is written straight into the record and row 0 is reloaded with
            // SetScanData. After that, only the first list is enabled, and cancelling opens no
            // second window.
            Form1.ScanData[0] = Before.Substring(0, 16) + "06" + Before.Substring(18);
            Ui.Answer(d => { Assert.Equal(new[] { true, false, false, false }, Ui.Controls(d).OfType<ComboBox>().OrderBy(c => c.Name).Select(c => c.Enabled)); Ui.Press(d, "キャンセル"); });
            U.Call("SetScanData", 0);
            Ui.Click(G, 7, 0);
            Assert.Single(Ui.Shown);
        }
    }

    [Fact]
    public void AButtonOfASelectedRowChangesEverySelectedRow()
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(1);
            for (int i = 0; i < 4; i++)
            {
                Ui.Type(G, 1, i, "145." + i);
            }
            // Rows 0 to 2 are selected and the click lands on row 1, so the choice reaches the
            // three selected rows and not row 3.
            U.Select(G, 0, 3);
            Ui.Answer(d => Ui.Choose(d, "NFM"));
            Ui.Click(G, 4, 1);
            Assert.Equal(new[] { "NFM", "NFM", "NFM", "FM" }, Enumerable.Range(0, 4).Select(i => G[4, i].Value));
            Assert.All(Enumerable.Range(0, 3), i => Assert.Equal("01", Form1.ScanData[i].Substring(16, 2)));
        }
    }

    [Fact]
    public void FreqRangeCheckEdges()
    {
        // Accepted values run from 0.1 to 1300 and come back with six decimals, and zero is
        // accepted too. Anything else returns the fallback given as the second argument.
        Assert.Equal("0.100000", Form1.FreqRangeCheck("0.1", "x", false));
        Assert.Equal("1300.000000", Form1.FreqRangeCheck("1300", "x", false));
        Assert.Equal("0.000000", Form1.FreqRangeCheck("0", "x", false));
        Assert.Equal("x", Form1.FreqRangeCheck("0.099999", "x", false));
        Assert.Equal("x", Form1.FreqRangeCheck("1300.000001", "x", false));
        Assert.Equal("x", Form1.FreqRangeCheck("-5", "x", false));
        Assert.Equal("x", Form1.FreqRangeCheck("", "x", false));
        Assert.Equal("08A48640", Form1.StrFreqHex("145.000000"));
    }

    [Fact]
    public void TextLimitNeverSplitsADoubleByteCharacter()
    {
        // 27 bytes of ASCII leave one byte, too few for the kanji that follows.
        string T = Form1.TextLimit(new string('A', 27) + "漢", 28);
        // The result is 58 hex digits followed by the kept text.
        Assert.Equal(new string('A', 27), T.Substring(58));
        // The hex is padded with zeros to 58 digits.
        Assert.Equal(string.Concat(Enumerable.Repeat("41", 27)) + "0000", T.Substring(0, 58));
        // Half-width kana take one byte each, so ｱｲ漢 fills exactly four bytes and 字 is dropped.
        Assert.Equal("ｱｲ漢", Form1.TextLimit("ｱｲ漢字", 4).Substring(58));
    }
}
