/*
 * xUnit tests for the row commands shared by the four tabs: copy, paste, insert, delete, cut,
 * initialize and undo. They also cover the starting lists and keeping a clicked cell current. Fill
 * writes a numbered record straight into Form1's arrays and redraws its row, and Sig joins every
 * part of a row's record so whole records can be compared.
 */
using System.Linq;
using DJ_X100EditTool;
using Xunit;

public class RowCommandTests
{
    /// <summary>
    /// Puts record Tag into row Row of tab Tab through the arrays and redraws it.
    /// </summary>
    static void Fill(Ui U, int Tab, int Row, int Tag)
    {
        // Tag becomes two hex digits at the start of the record, so each filled row differs.
        string T = Tag.ToString("X2");
        if (Tab == 0)
        {
            Form1.FreqData[Row] = T + "0000000007" + new string('0', 22);
            Form1.NameData[Row] = Form1.TextLimit("CH" + Tag, 28).Substring(0, 58);
        }
        else if (Tab == 1)
        {
            Form1.ScanData[Row] = T + "000000" + T + "000000" + Form1.DefaultScanData.Substring(16);
        }
        else if (Tab == 2)
        {
            Form1.BankLinkDataSet(Row, T + "000000");
            Form1.BankLinkNameSet(Row, Form1.TextLimit("BL" + Tag, 14).Substring(0, 32));
        }
        else
        {
            Form1.ScanLinkDataSet(Row, T + "00000000000000");
            Form1.ScanLinkNameSet(Row, Form1.TextLimit("SL" + Tag, 14).Substring(0, 32));
        }
        // ReadWrite is 200 only while the row is redrawn and is set back to 0 afterwards.
        U.F.GetType().GetField("ReadWrite").SetValue(U.F, 200);
        // The redraw method is picked by tab index, 0 to 3.
        U.Call(new[] { "SetListData", "SetScanData", "SetBankLinkSet", "SetScanLinkSet" }[Tab], Row);
        U.F.GetType().GetField("ReadWrite").SetValue(U.F, 0);
    }

    static string Sig(int Tab, int Row) =>
        Tab == 0 ? Form1.FreqData[Row] + Form1.NameData[Row] + Form1.CommData[Row] + Form1.BankData[Row]
        : Tab == 1 ? Form1.ScanData[Row]
        : Tab == 2 ? Form1.BankLinkDataGet(Row) + Form1.BankLinkNameGet(Row)
        : Form1.ScanLinkDataGet(Row) + Form1.ScanLinkNameGet(Row);

    [Fact]
    public void StartShowsEmptyNumberedLists()
    {
        using (Ui U = new Ui())
        {
            // There are 999 channels, numbered with three digits.
            Assert.Equal(999, U.Grid(0).RowCount);
            Assert.Equal("001", U.Grid(0)[0, 0].Value);
            Assert.Equal("999", U.Grid(0)[0, 998].Value);
            Assert.All(Enumerable.Range(1, 10), c => Assert.Equal("", U.Grid(0)[c, 500].Value));
            Assert.Equal(50, U.Grid(1).RowCount);
            Assert.Equal("50", U.Grid(1)[0, 49].Value);
            Assert.Equal("", U.Grid(1)[1, 0].Value);
            Assert.Equal(20, U.Grid(2).RowCount);
            Assert.Equal("ﾊﾞﾝｸﾘﾝｸ-20", U.Grid(2)[1, 19].Value);
            Assert.Equal("設定", U.Grid(2)[2, 0].Value);
            Assert.Equal("ﾘﾝｸｽｷｬﾝ-01", U.Grid(3)[1, 0].Value);
            Assert.StartsWith("DJ_X100EditTool - 無題", U.F.Text);
        }
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void RowCommandsMoveRowsAndKeepTheCount(int Tab)
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(Tab);
            int Count = G.RowCount;
            // The last row is taken as the blank record before anything is filled.
            string Blank = Sig(Tab, Count - 1);
            // Rec[1] to Rec[3] will hold A, B and C; Rec[0] is unused.
            string[] Rec = { "", Sig(Tab, 0), Sig(Tab, 1), Sig(Tab, 2) };
            for (int i = 0; i < 3; i++)
            {
                Fill(U, Tab, i, i + 1);
                Rec[i + 1] = Sig(Tab, i);
            }
            string Shown = G[1, 1].Value.ToString();
            U.Select(G, 0, 2);
            U.Menu("コピーC");
            U.Select(G, 5, 1);
            U.Menu("張り付け");
            // Paste overwrites: rows 5 and 6 get A and B, and row 7 stays blank.
            Assert.Equal(new[] { Rec[1], Rec[2], Blank }, new[] { Sig(Tab, 5), Sig(Tab, 6), Sig(Tab, 7) });
            Assert.Equal(Shown, G[1, 6].Value);

            U.Select(G, 1, 1);
            // Inserting a new row at 1 pushes the rest down by one, which moves the pasted B from
            // row 6 to row 7.
            U.Menu("新規挿入");
            // A, new, B, C, _, _, A, B
            Assert.Equal(new[] { Rec[1], Blank, Rec[2], Rec[3] }, Enumerable.Range(0, 4).Select(i => Sig(Tab, i)));
            Assert.Equal(Rec[2], Sig(Tab, 7));

            U.Select(G, 0, 2);
            // Deleting rows 0-1 pulls the rest up and fills the freed end with a blank row.
            U.Menu("削除");
            // B, C, _, _, A, B, ... and a blank last row
            Assert.Equal(new[] { Rec[2], Rec[3], Blank, Blank, Rec[1], Rec[2] }, Enumerable.Range(0, 6).Select(i => Sig(Tab, i)));
            Assert.Equal(Blank, Sig(Tab, Count - 1));
            Assert.Equal(Shown, G[1, 0].Value);

            U.Select(G, 0, 1);
            // Cut removes row 0 (B), leaving C, _, _, A, B; inserting B at row 2 gives the order
            // checked below.
            U.Menu("切り取りX");
            U.Select(G, 2, 1);
            U.Menu("挿入V");
            // C, _, B, _, A, B
            Assert.Equal(new[] { Rec[3], Blank, Rec[2], Blank, Rec[1], Rec[2] }, Enumerable.Range(0, 6).Select(i => Sig(Tab, i)));

            U.Select(G, 2, 1);
            // Initialize blanks row 2 in place without moving A at row 4.
            U.Menu("初期化");
            Assert.Equal(Blank, Sig(Tab, 2));
            Assert.Equal(Rec[1], Sig(Tab, 4));

            // Rows 4-5 selected downwards, the current cell on the lower one: B goes in at row 4.
            G.CurrentCell = G[0, 5];
            G.ClearSelection();
            G.Rows[4].Selected = G.Rows[5].Selected = true;
            U.Menu("挿入V");
            // B goes in at the upper selected row, and A and B move down to rows 5 and 6.
            Assert.Equal(new[] { Rec[2], Rec[1], Rec[2] }, Enumerable.Range(4, 3).Select(i => Sig(Tab, i)));

            Assert.Equal(Count, G.RowCount);
            // Every command keeps the row count and renumbers the first column, with two digits
            // outside the memory tab.
            Assert.All(Enumerable.Range(0, Count), i => Assert.Equal((i + 1).ToString(Tab == 0 ? "D3" : "D2"), G[0, i].Value));
        }
    }

    [Fact]
    public void AClickedCellStaysCurrentSoItCanBeTypedInto()
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(0);
            // Mono makes the clicked cell current before it raises CellMouseDown.
            G.CurrentCell = G[2, 4];
            Ui.Raise(G, "CellMouseDown", new System.Windows.Forms.DataGridViewCellMouseEventArgs(2, 4, 0, 0, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0)));
            // The current cell stays in column 2 and its row is selected.
            Assert.Equal(2, G.CurrentCell.ColumnIndex);
            Assert.True(G.Rows[4].Selected);
        }
    }

    [Fact]
    public void PasteNeedsACopyAndStopsAtTheLastRow()
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(0);
            Fill(U, 0, 0, 1);
            Fill(U, 0, 1, 2);
            string Blank = Sig(0, 998);
            U.Select(G, 997, 1);
            U.Menu("張り付け");
            // With nothing copied, paste and insert leave row 997 blank.
            U.Menu("挿入V");
            Assert.Equal(Blank, Sig(0, 997));

            U.Select(G, 0, 2);
            U.Menu("コピーC");
            U.Select(G, 998, 1);
            // Pasting two rows at the last row writes only the first and adds no row.
            U.Menu("張り付け");
            Assert.Equal(Sig(0, 0), Sig(0, 998));
            Assert.Equal(999, G.RowCount);
        }
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void UndoRestoresTheTabAndRedoesOnSecondUse(int Tab)
    {
        using (Ui U = new Ui())
        {
            var G = U.Tab(Tab);
            Fill(U, Tab, 3, 7);
            string Rec = Sig(Tab, 3);
            string Before = G[1, 3].Value.ToString();
            U.Select(G, 3, 1);
            U.Menu("初期化");
            string Blank = Sig(Tab, 3);
            Assert.NotEqual(Rec, Blank);
            // Initialize marks the title as changed.
            Assert.Contains(" *", U.F.Text);
            U.Menu("元に戻す");
            Assert.Equal(Rec, Sig(Tab, 3));
            Assert.Equal(Before, G[1, 3].Value);
            // A second undo redoes the initialize, and a third undoes it again.
            U.Menu("元に戻す");
            Assert.Equal(Blank, Sig(Tab, 3));
            U.Menu("元に戻す");
            U.Select(G, 3, 1);
            U.Menu("切り取りX");
            U.Menu("元に戻す");
            // Undo also brings back a cut row.
            Assert.Equal(Rec, Sig(Tab, 3));
        }
    }
}
