/*
 * xUnit tests that write to a receiver over a serial port, using a Python script on a
 * pseudo-terminal that records each block it receives in Dump as an address and data line. They
 * check block order and addresses for a full and a memory-only write. They also check that
 * declining sends nothing, that a silent receiver, another model or an NG reply ends the write,
 * and that empty scan programs are dropped from links.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DJ_X100EditTool;
using Xunit;

public class ReceiverTests
{
    const string Link = "/dev/ttyUSB97";

    /// <summary>
    /// Starts the stand-in receiver on a pseudo-terminal of its own, linked at Link.
    /// </summary>
    static Process StandIn(string Dump)
    {
        string Script = Path.Combine(AppContext.BaseDirectory, "../../../../stubs/receiver.py");
        Process P = Process.Start(new ProcessStartInfo("python3", $"\"{Script}\" {Link} \"{Dump}\"") { UseShellExecute = false });
        // Waits until the script has made the link before the port is used.
        Assert.True(Ui.Wait(() => File.Exists(Link), 10));
        return P;
    }

    static void Write(Ui U, string Choice)
    {
        // The port menu is filled when it opens, so its handler is called first to make Link one
        // of its items.
        U.Call("接続ToolStripMenuItem_DropDownOpening", null, EventArgs.Empty);
        U.Get<ToolStripMenuItem>("接続ToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == Link).PerformClick();
        // There are three answers: the write choice, Yes to confirm, and OK on the final message.
        Ui.Answer(d => Ui.Press(d, Choice), d => Ui.Press(d, DialogResult.Yes), d => Ui.Press(d, DialogResult.OK));
        U.Menu("書き込み");
        // Waits for the third message before Dump is read.
        Assert.True(Ui.Wait(() => Ui.Shown.Count == 3, 60));
    }

    [Fact]
    public void WriteAllSendsEveryBlockInOrder()
    {
        string Dump = Path.GetTempFileName();
        Process P = StandIn(Dump);
        try
        {
            using (Ui U = new Ui())
            {
                Form1.FreqData[0] = "40E5A408" + Form1.FreqData[0].Substring(8);
                Form1.ScanData[2] = "40E5A408" + "40E5A408" + Form1.DefaultScanData.Substring(16);
                Form1.ScanLinkDataSet(0, "0500000000000000");
                Form1.BankLinkDataSet(0, "05000000");
                Write(U, "全データ");
                Assert.Contains("完了", Ui.Shown[2]);
                string[] Lines = File.ReadAllLines(Dump);
                Assert.Equal(1062, Lines.Length);
                Assert.Equal("20000 " + Form1.FreqData[0] + Form1.BankData[0] + Form1.NameData[0] + Form1.CommData[0], Lines[0]);
                Assert.StartsWith("3F300 FFFFFFFF", Lines[998]);
                Assert.Equal("0AB00 " + Form1.BankLinkData[0] + Form1.BankLinkData[1], Lines[1009]);
                // The link holds programs 0 and 2; program 0 is empty and is dropped.
                Assert.StartsWith("0AB80 0400000000000000FFFF", Lines[1010]);
                Assert.Equal("0C100 " + Form1.ScanData[2], Lines[1014]);
                // After the write the panel is hidden and the menu is enabled again.
                Assert.False(U.Get<Panel>("panel1").Visible);
                Assert.True(U.Get<MenuStrip>("menuStrip1").Enabled);
            }
        }
        finally
        {
            Process.Start("kill", P.Id.ToString()).WaitForExit();
            File.Delete(Dump);
        }
    }

    [Fact]
    public void WriteMemoryOnlySendsTheChannels()
    {
        string Dump = Path.GetTempFileName();
        Process P = StandIn(Dump);
        try
        {
            using (Ui U = new Ui())
            {
                Write(U, "メモリーチャンネルのみ");
                Assert.Contains("完了", Ui.Shown[2]);
                string[] Lines = File.ReadAllLines(Dump);
                Assert.Equal(999, Lines.Length);
                // Block i is at 0x20000 + i × 0x80, so block 1 is at 20080, and each block holds
                // an empty channel.
                Assert.All(Lines.Select((l, i) => (l, i)), x => Assert.StartsWith((0x20000 + x.i * 0x80).ToString("X5") + " FFFFFFFF0007", x.l));
            }
        }
        finally
        {
            Process.Start("kill", P.Id.ToString()).WaitForExit();
            File.Delete(Dump);
        }
    }

    [Fact]
    public void NoPortCancelAndNoSendNothingAndAStoppedReceiverEndsTheWrite()
    {
        string Dump = Path.GetTempFileName();
        using (Ui U = new Ui())
        {
            Ui.Answer(d => Ui.Press(d, DialogResult.OK));
            U.Menu("書き込み");
            // With no port chosen, the write stops at a message about the connection.
            Assert.Contains("接続", Ui.Shown[0]);
            Process P = StandIn(Dump);
            // ComStr is set by reflection to pick the port without going through the menu.
            U.F.GetType().GetField("ComStr").SetValue(U.F, Link);
            Ui.Answer(d => Ui.Press(d, "キャンセル"));
            U.Menu("書き込み");
            Ui.Answer(d => Ui.Press(d, "全データ"), d => Ui.Press(d, DialogResult.No));
            U.Menu("書き込み");
            // Cancel at the choice and No at the confirmation leave the port closed and Dump
            // empty.
            Assert.False(U.Get<System.IO.Ports.SerialPort>("serialPort1").IsOpen);
            Assert.Equal("", File.ReadAllText(Dump));

            Ui.Answer(d => Ui.Press(d, "全データ"), d => Ui.Press(d, DialogResult.Yes), d => Ui.Press(d, DialogResult.OK));
            U.Menu("書き込み");
            Assert.True(Ui.Wait(() => File.ReadAllLines(Dump).Length > 20, 30));
            // The receiver is killed once more than 20 blocks have arrived.
            Process.Start("kill", P.Id.ToString()).WaitForExit();
            Assert.True(Ui.Wait(() => Ui.Shown.Count == 3, 20));
            Assert.Contains("応答がありません", Ui.Shown[2]);
            // After the timeout the tabs and menu are enabled again and ReadWrite is back to 0.
            Assert.True(U.Get<TabControl>("tabControl1").Enabled && U.Get<MenuStrip>("menuStrip1").Enabled);
            Assert.Equal(0, U.F.ReadWrite);
        }
        File.Delete(Dump);
    }

    [Fact]
    public void AnotherModelOrNGEndsTheWrite()
    {
        using (Ui U = new Ui())
        {
            foreach (string[] Reply in new[] { new[] { "True", "DJ-X11" }, new[] { "False", "NG" } })
            {
                // Sets the fields that a port reply would fill and starts timer2, so the reply is
                // handled without a port.
                U.F.GetType().GetField("ModelCheck").SetValue(U.F, Reply[0] == "True");
                U.F.GetType().GetField("ChanData").SetValue(U.F, "AL~X\r\n" + Reply[1] + "\r\n");
                U.Get<Timer>("timer2").Enabled = true;
                Ui.Answer(d => Ui.Press(d, DialogResult.OK));
                Assert.True(Ui.Wait(() => Ui.Shown.Count == 1, 10));
                Assert.Contains(Reply[1], Ui.Shown[0]);
                // Each reply ends with one message that names it, and timer2 is stopped.
                Assert.False(U.Get<Timer>("timer2").Enabled);
            }
        }
    }

    [Fact]
    public void ScanLinkDataCheckDropsOnlyEmptyPrograms()
    {
        using (Ui U = new Ui())
        {
            Form1.ScanData[1] = Form1.DefaultScanData;
            Form1.ScanData[2] = Form1.DefaultScanData;
            Form1.ScanLinkDataSet(0, "0700000000000000");
            Form1.ScanLinkDataSet(1, "0100000000000000");
            U.Call("ScanLinkDataCheck");
            // Link 0 holds 0x07, programs 0-2. Programs 1 and 2 hold DefaultScanData and stay,
            // while program 0 of the starting data is dropped, giving 0x06. Link 1 held only
            // program 0, so it becomes all F, like unused link 2.
            Assert.Equal("0600000000000000FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF", Form1.ScanLinkDataWrite[0].Substring(0, 48));
            // The result goes to ScanLinkDataWrite, while the stored link keeps 0x07.
            Assert.Equal("0700000000000000", Form1.ScanLinkDataGet(0));
        }
    }
}
