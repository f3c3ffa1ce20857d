/*
 * xUnit tests for the memory channel tab. They cover the record a typed frequency creates, saving
 * and reloading it, rejecting bad input, the mode, step and settings dialogs, and applying one
 * dialog to several selected rows with undo.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DJ_X100EditTool;
using Xunit;

public class MemoryTests
{
    /// <summary>
    /// Returns columns 1-10 of a row as strings, leaving out the channel number.
    /// </summary>
    static string[] Row(DataGridView G, int Row) => Enumerable.Range(1, 10).Select(c => (string)G[c, Row].Value).ToArray();

    [Fact]
    public void TypedChannelGetsTheDefaultRecordAndSurvivesSaving()
    {
        string Dan = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".dan");
        using (Ui U = new Ui())
        {
            var G = U.Tab(0);
            Ui.Type(G, 1, 0, "433.02");
            Ui.Type(G, 2, 0, "ﾃｽﾄ局");
            Assert.Equal(new[] { "433.020000", "ﾃｽﾄ局", "FM", "20.00k", "-", "設定", "", "OFF", "OFF", "" }, Row(G, 0));
            Assert.Equal("605CCF190007" + new string('0', 22), Form1.FreqData[0]);
            // The bank and settings parts of a new channel are all zeros.
            Assert.Equal(new string('0', 52) + new string('0', 112), Form1.BankData[0] + Form1.CommData[0]);
            U.Call("DataFileWrite", Dan);
        }
        using (Ui U = new Ui())
        {
            // The file name is set on openFileDialog1 directly, and no dialog answer is given
            // before DataFileLoad.
            U.Get<OpenFileDialog>("openFileDialog1").FileName = Dan;
            U.Call("DataFileLoad");
            Assert.Equal("ﾃｽﾄ局", U.Grid(0)[2, 0].Value);
            Assert.Equal("605CCF19", Form1.FreqData[0].Substring(0, 8));
        }
        File.Delete(Dan);
    }

    [Fact]
    public void ARejectedFrequencyKeepsTheChannelAndZeroEmptiesIt()
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(0);
            Ui.Type(G, 1, 1, "145");
            string Before = Form1.FreqData[1];
            Ui.Answer(d => Ui.Press(d, DialogResult.OK));
            Ui.Type(G, 1, 1, "abc");
            // Bad text shows one message and leaves both the shown value and the record unchanged.
            Assert.Single(Ui.Shown);
            Assert.Equal("145.000000", G[1, 1].Value);
            Assert.Equal(Before, Form1.FreqData[1]);
            Ui.Type(G, 1, 1, "0");
            Assert.All(Row(G, 1), v => Assert.Equal("", v));
            // Zero clears every column and leaves FFFFFFFF at the start of the record.
            Assert.StartsWith("FFFFFFFF", Form1.FreqData[1]);
        }
    }

    [Fact]
    public void ButtonsChangeTheChannelAndTheSettingsShow()
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(0);
            Ui.Type(G, 1, 0, "145");
            Ui.Answer(d => Ui.Choose(d, "NAM"));
            Ui.Click(G, 3, 0);
            Ui.Answer(d => Ui.Choose(d, "5.00k"));
            Ui.Click(G, 4, 0);
            // Column 5 toggles without a dialog.
            Ui.Click(G, 5, 0);
            Ui.Answer(d =>
            {
                // Sorting by control name finds the three boxes in a fixed order.
                ComboBox[] C = Ui.Controls(d).OfType<ComboBox>().OrderBy(c => c.Name).ToArray();
                C[0].SelectedItem = "20dB";
                C[1].SelectedItem = "CTCSS";
                C[2].SelectedItem = "88.5";
                Ui.Press(d, "OK");
            });
            Ui.Click(G, 6, 0);
            Assert.Equal(new[] { "NAM", "5.00k", "○", "設定", "", "20dB", "CTCSS", "88.5" }, Row(G, 0).Skip(2));
            // Characters 8-13 hold mode 03 (NAM) written by Form8, then step 01 (5.00k, list
            // position 1) written by Form9, then 01 from the column 5 toggle.
            Assert.Equal("030101", Form1.FreqData[0].Substring(8, 6));
            Assert.Equal("02010800", Form1.CommData[0].Substring(8, 8));
        }
    }

    [Fact]
    public void AModeForSelectedChannelsGoesToEachAndUndoTakesItBack()
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(0);
            for (int i = 2; i < 6; i++)
            {
                Ui.Type(G, 1, i, "145");
            }
            U.Select(G, 2, 3);
            Ui.Answer(d => Ui.Choose(d, "AM"));
            Ui.Click(G, 3, 3);
            // Three rows are selected from row 2, and all get the mode chosen on row 3; row 5 is
            // outside the selection.
            Assert.Equal(new[] { "AM", "AM", "AM", "FM" }, Enumerable.Range(2, 4).Select(i => G[3, i].Value));
            U.Menu("元に戻す");
            // One undo takes back the change on all three rows.
            Assert.All(Enumerable.Range(2, 4), i => Assert.Equal("FM", G[3, i].Value));
        }
    }
}
