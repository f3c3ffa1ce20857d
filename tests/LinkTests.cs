/*
 * xUnit tests for the bank link and scan link tabs and for the bit masks behind them. They cover
 * names, the check-box dialogs, copying one dialog's settings to every selected link, and how
 * MaskMake and MaskBit number bits.
 */
using System.Linq;
using System.Windows.Forms;
using DJ_X100EditTool;
using Xunit;

public class LinkTests
{
    /// <summary>
    /// Takes the first check box whose text starts with Text, so "01" matches the box labelled for
    /// program 01.
    /// </summary>
    static CheckBox Check(Form Dlg, string Text) => Ui.Controls(Dlg).OfType<CheckBox>().First(c => c.Text.StartsWith(Text));

    [Fact]
    public void BankLinkNamesBanksAndBankNames()
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(2);
            Ui.Type(G, 1, 0, "ABCDEFGHIJKLMNOP");
            // Names are cut to 14 characters.
            Assert.Equal("ABCDEFGHIJKLMN", G[1, 0].Value);
            Ui.Type(G, 1, 0, "");
            // An empty name shows the default numbered name, while the stored name is 32 zeros.
            Assert.Equal("ﾊﾞﾝｸﾘﾝｸ-01", G[1, 0].Value);
            Assert.Equal(new string('0', 32), Form1.BankLinkNameGet(0));

            Ui.Answer(d =>
            {
                Check(d, "A").Checked = true;
                Check(d, "C").Checked = true;
                Ui.Controls(d).OfType<TextBox>().First().Text = "航空";
                Ui.Press(d, "OK");
            });
            Ui.Click(G, 2, 0);
            Assert.Equal("AC", G[3, 0].Value);
            Ui.Answer(d =>
            {
                Assert.True(Check(d, "A").Checked && Check(d, "C").Checked && !Check(d, "B").Checked);
                Assert.Equal("航空", Ui.Controls(d).OfType<TextBox>().First().Text);
                Check(d, "A").Checked = false;
                Ui.Press(d, "キャンセル");
            });
            Ui.Click(G, 2, 0);
            // Cancel keeps A and C checked in the data: bits 0 and 2 of the first byte give 0x05.
            Assert.Equal("05000000", Form1.BankLinkDataGet(0));
            Ui.Answer(d =>
            {
                Check(d, "A").Checked = false;
                Check(d, "C").Checked = false;
                Ui.Press(d, "OK");
            });
            Ui.Click(G, 2, 0);
            // With no bank chosen the mask is all F and the bank column is empty.
            Assert.Equal("FFFFFFFF", Form1.BankLinkDataGet(0));
            Assert.Equal("", G[3, 0].Value);
        }
    }

    [Fact]
    public void ScanLinkHoldsProgramsThatAreNotEmpty()
    {
        using (Ui U = new Ui())
        {
            var S = U.Tab(1);
            Ui.Type(S, 1, 0, "145");
            Ui.Type(S, 1, 2, "146");
            Ui.Type(S, 3, 2, "Air");
            var G = U.Tab(3);
            Ui.Answer(d =>
            {
                // Program 02 has no frequency, so its box is disabled and its label is only its
                // number.
                Assert.False(Check(d, "02").Enabled);
                Assert.Equal(new[] { "01 ﾌﾟﾛｸﾞﾗﾑ-01", "02", "03 Air" }.Concat(Enumerable.Range(4, 47).Select(n => n.ToString("D2"))), Ui.Controls(d).OfType<CheckBox>().Select(c => c.Text));
                Check(d, "01").Checked = true;
                Check(d, "03").Checked = true;
                Ui.Press(d, "OK");
            });
            Ui.Click(G, 2, 0);
            Assert.Equal("ﾌﾟﾛｸﾞﾗﾑ-01,Air", G[3, 0].Value);
            // Programs 01 and 03 are bits 0 and 2, so the first byte is 05.
            Assert.Equal("0500000000000000", Form1.ScanLinkDataGet(0));
            // Column 8 of the scan tab shows link 01 for programs 01 and 03.
            Assert.Equal(new[] { "01", "", "01" }, Enumerable.Range(0, 3).Select(i => S[8, i].Value));
            Ui.Type(U.Tab(1), 3, 2, "Sea");
            // Renaming a program updates the link's list of names.
            Assert.Equal("ﾌﾟﾛｸﾞﾗﾑ-01,Sea", G[3, 0].Value);
        }
    }

    [Fact]
    public void SettingsOfOneSelectedLinkGoToEverySelectedLink()
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(2);
            U.Select(G, 0, 3);
            Ui.Answer(d =>
            {
                Check(d, "B").Checked = true;
                Ui.Press(d, "OK");
            });
            // The dialog opened from row 1 sets all three selected rows, 0-2, while row 3 stays
            // empty.
            Ui.Click(G, 2, 1);
            Assert.Equal(new[] { "B", "B", "B", "" }, Enumerable.Range(0, 4).Select(i => G[3, i].Value));
        }
    }

    [Fact]
    public void MasksCountBitsFromTheLowEndOfEachByte()
    {
        bool[] Bits = new bool[26];
        Bits[0] = Bits[9] = Bits[25] = true;
        // Bits 0, 9 and 25 are set. Bit 0 gives 0x01 in byte 0, bit 9 gives 0x02 in byte 1, byte 2
        // stays 00, and bit 25 gives 0x02 in byte 3.
        Assert.Equal("01020002", Form1.MaskMake(Bits, 4));
        Assert.Equal("FFFFFFFF", Form1.MaskMake(new bool[26], 4));
        Assert.Equal(new string('F', 16), Form1.MaskMake(new bool[50], 8));
        Assert.True(Form1.MaskBit("01020002", 9));
        Assert.False(Form1.MaskBit("01020002", 8));
        // An all-F mask counts as having no bit set.
        Assert.False(Form1.MaskBit("FFFFFFFF", 3));
    }
}
