/*
 * Checks that the receiver type chosen through the version menu sets the window title, the length
 * of the mode list and which settings lists are enabled, for one row whose mode is forced to dPMR.
 */
using System.Linq;
using System.Windows.Forms;
using DJ_X100EditTool;
using Xunit;

public class VersionTests
{
    /// <summary>
    /// Queues an answer that picks Type in the dialog's single list and presses OK.
    /// </summary>
    static void Version(Ui U, string Type) => Ui.Answer(d => { Ui.Controls(d).OfType<ComboBox>().Single().SelectedItem = Type; Ui.Press(d, "OK"); });

    [Fact]
    public void ReceiverTypeChoosesModesAndSettings()
    {
        using (Ui U = new Ui())
        {
            string[] Modes = null;
            bool[] Items = null;
            var G = U.Tab(1);
            Ui.Type(G, 1, 0, "145");
            // Mode code 0D is written into the record, and SetScanData reloads the row so the grid
            // shows dPMR.
            Form1.ScanData[0] = Form1.ScanData[0].Substring(0, 16) + "0D" + Form1.ScanData[0].Substring(18);
            U.Call("SetScanData", 0);
            Assert.Equal("dPMR", G[4, 0].Value);
            try
            {
                Version(U, "0");
                U.Menu("バージョン");
                Assert.EndsWith("|DJ_X100EditTool\nバージョン 1.0.0", Ui.Shown[0]);
                Assert.EndsWith("[受信機タイプ 0]", U.F.Text);
                foreach (string Type in new[] { "0", "2", "3" })
                {
                    Version(U, Type);
                    U.Menu("バージョン");
                    Assert.EndsWith("[受信機タイプ " + Type + "]", U.F.Text);
                    Ui.Answer(d => { Modes = Ui.Controls(d).OfType<ListBox>().Single().Items.Cast<string>().ToArray(); Ui.Press(d, "キャンセル"); });
                    Ui.Click(G, 4, 0);
                    Ui.Answer(d => { Items = Ui.Controls(d).OfType<ComboBox>().OrderBy(c => c.Name).Select(c => c.Enabled).ToArray(); Ui.Press(d, "キャンセル"); });
                    Ui.Click(G, 7, 0);
                    // The list lengths for types 0, 2 and 3 are 7, 14 and 19, and index 1 is
                    // unused.
                    Assert.Equal(new[] { 7, 0, 14, 19 }[Type[0] - '0'], Modes.Length);
                    Assert.Equal(new[] { Type != "0", false, false, false }, Items);
                }
                // After the loop, Modes holds type 3's list, which is the whole ModeList less its
                // blank entries.
                Assert.Equal(Form1.ModeList.Where(m => m != ""), Modes);
            }
            finally
            {
                // RxModType is static and outlives the form, so it is set back for the tests that
                // follow.
                Form1.RxModType = 0;
            }
        }
    }
}
