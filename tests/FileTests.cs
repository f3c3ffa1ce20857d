/*
 * xUnit tests for saving and opening data files through Form1's menu, with Pick filling in the
 * file dialog. Scramble fills the shared arrays with seeded pseudo-random hex, and All takes a
 * copy to compare against after a save and a reopen. Other tests check that an overwrite save asks
 * for a name only when none is known, and that a file of the wrong shape changes nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DJ_X100EditTool;
using Xunit;

public class FileTests
{
    /// <summary>
    /// Answers Mono's file dialog: types the name and presses its open/save button, or cancels.
    /// </summary>
    static void Pick(Form Dlg, string Name)
    {
        if (Name == null)
        {
            Ui.Press(Dlg, DialogResult.Cancel);
            return;
        }
        // The name box is the first combo box that can be typed into, because a drop-down-list
        // combo box cannot take free text.
        Ui.Controls(Dlg).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = Name;
        Ui.Controls(Dlg).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
    }

    /// <summary>
    /// The copies are made with ToArray, so later changes to Form1's arrays do not alter a
    /// snapshot. The four memory parts are cut to MaxMemoryCh records before comparing.
    /// </summary>
    static string[][] All() => new[] { Form1.FreqData, Form1.BankData, Form1.NameData, Form1.CommData, Form1.ScanData, Form1.BankName, Form1.BankLinkName, Form1.ScanLinkName, Form1.BankLinkData, Form1.ScanLinkData }
        .Select(a => a.Take(a == Form1.FreqData || a == Form1.BankData || a == Form1.NameData || a == Form1.CommData ? Form1.MaxMemoryCh : a.Length).ToArray()).ToArray();

    /// <summary>
    /// Gives every record of every part its own hex content.
    /// </summary>
    static void Scramble()
    {
        // A fixed seed makes the scrambled content the same on every run.
        Random R = new Random(5);
        foreach (string[] A in new[] { Form1.FreqData, Form1.BankData, Form1.NameData, Form1.CommData, Form1.ScanData, Form1.BankName, Form1.BankLinkName, Form1.ScanLinkName, Form1.BankLinkData, Form1.ScanLinkData })
        {
            for (int i = 0; i < A.Length; i++)
            {
                // Each character is replaced one for one, so every record keeps its length.
                A[i] = string.Concat(A[i].Select(c => "0123456789ABCDEF"[R.Next(16)]));
            }
        }
        // Names in ASCII capitals (Mono slows down for good once it has drawn many random glyphs).
        foreach (string[] A in new[] { Form1.NameData, Form1.BankName, Form1.BankLinkName, Form1.ScanLinkName, Form1.ScanData })
        {
            for (int i = 0; i < A.Length; i++)
            {
                // Every even position becomes '4'. In ScanData, only positions 132 to 189 are
                // changed.
                A[i] = string.Concat(A[i].Select((c, k) => k % 2 == 0 && (A != Form1.ScanData || k >= 132 && k < 190) ? '4' : c));
            }
        }
        // Frequencies, modes, steps and settings indexes that the lists can show: 160 MHz, index 0.
        for (int i = 0; i < 1000; i++)
        {
            // Only the first 14 characters of a channel and characters 8 to 15 of its settings are
            // fixed; the rest stays random.
            Form1.FreqData[i] = "00688909000000" + Form1.FreqData[i].Substring(14);
            Form1.CommData[i] = Form1.CommData[i].Substring(0, 8) + "00000000" + Form1.CommData[i].Substring(16);
        }
        for (int j = 0; j < 50; j++)
        {
            // Characters 0-19 and 28-35 of each program are fixed, and the scrambled parts between
            // and after them are kept.
            Form1.ScanData[j] = "00688909006889090000" + Form1.ScanData[j].Substring(20, 8) + "00000000" + Form1.ScanData[j].Substring(36);
        }
    }

    [Fact]
    public void SaveAsThenOpenGivesEveryPartBack()
    {
        string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        string Dan = Path.Combine(Dir, "a.dan");
        string[][] Saved;
        using (Ui U = new Ui())
        {
            Scramble();
            Saved = All();
            Ui.Answer(d => Pick(d, Dan));
            U.Menu("名前を付けて保存");
            Assert.Equal("DJ_X100EditTool - a [受信機タイプ 0]", U.F.Text);
        }
        // The file has 1062 lines of 256 characters, the same line count the receiver script
        // records for a full write.
        Assert.Equal(1062, File.ReadAllLines(Dan).Length);
        Assert.All(File.ReadAllLines(Dan), l => Assert.Equal(256, l.Length));
        // A copy with the .dat extension must open to the same data and title as the .dan file.
        File.Copy(Dan, Path.Combine(Dir, "a.dat"));
        foreach (string Name in new[] { Dan, Path.Combine(Dir, "a.dat") })
        {
            using (Ui U = new Ui())
            {
                Ui.Answer(d => Pick(d, Name));
                U.Menu("開く");
                Assert.Equal(Saved, All());
                Assert.Equal("DJ_X100EditTool - a [受信機タイプ 0]", U.F.Text);
                // Row 5 shows the frequency that Scramble fixed, so the grid was redrawn from the
                // loaded arrays.
                Assert.Equal("160.000000", U.Grid(0)[1, 5].Value);
            }
        }
        Directory.Delete(Dir, true);
    }

    [Fact]
    public void OverwriteSaveRewritesTheFileOrAsksForAName()
    {
        string Dan = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName, "b.dan");
        using (Ui U = new Ui())
        {
            // Cancelling the name dialog on an untitled overwrite save writes no file.
            Ui.Answer(d => Pick(d, null));
            U.Menu("上書き保存");
            Assert.Single(Ui.Shown);
            Assert.False(File.Exists(Dan));
            Ui.Answer(d => Pick(d, Dan));
            U.Menu("上書き保存");
            Ui.Type(U.Grid(0), 1, 0, "433.02");
            // An edit marks the title with " *", and an overwrite save to a known name clears the
            // mark.
            Assert.Contains(" *", U.F.Text);
            U.Menu("上書き保存");
            Assert.DoesNotContain(" *", U.F.Text);
        }
        // Passing the stored first line through StringEncryp must give a record that begins like
        // the one MemoryTests gets from typing 433.02.
        Assert.StartsWith("605CCF19", Form1.StringEncryp(File.ReadAllLines(Dan)[0]));
        File.Delete(Dan);
    }

    [Fact]
    public void AFileThatDoesNotFitChangesNothing()
    {
        string Dan = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName, "b.dan");
        using (Ui U = new Ui())
        {
            Ui.Answer(d => Pick(d, Dan));
            U.Menu("名前を付けて保存");
            Ui.Type(U.Grid(0), 1, 0, "433.02");
            string[][] Before = All();
            // There are two bad files: one line of plain text, and the first 1000 lines of a real
            // save.
            foreach (string[] Lines in new[] { new[] { "not a data file" }, File.ReadAllLines(Dan).Take(1000).ToArray() })
            {
                File.WriteAllLines(Dan, Lines);
                Ui.Answer(d => Pick(d, Dan), d => Ui.Press(d, DialogResult.OK));
                U.Menu("開く");
                // Each attempt shows the file dialog and one message, and both the arrays and the
                // typed frequency stay as they were.
                Assert.Equal(2, Ui.Shown.Count);
                Assert.Equal(Before, All());
                Assert.Equal("433.020000", U.Grid(0)[1, 0].Value);
            }
        }
        File.Delete(Dan);
    }
}
