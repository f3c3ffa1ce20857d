/*
 * Handles editing in four grids and keeps each one in step with hex strings held on the form.
 * dataGridView2 edits scan programs, one ScanData string per row. dataGridView4 edits bank-link
 * names and data, and dataGridView3 edits link-scan names and data. Typed cells are parsed and
 * spliced into fixed character ranges of those strings, and button cells open a dialog and then
 * copy its result across a multi-row selection. ReadWrite is a shared guard: while it is above
 * zero and not 999 the CellValueChanged handlers return at once, so code that writes cells sets it
 * to 200 and back to 0. Static Get/Set helpers map a row to a slice of a packed array element, and
 * the Add/Delete methods shift the 20 link rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
namespace DJ_X100EditTool
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reacts to a typed start frequency (column 1), end frequency (column 2) or name (column
        /// 3) of a scan program row and rewrites the matching slice of ScanData[row]. As the slices
        /// below use them, chars 0-7 hold the start, 8-15 the end, 16-17 the mode index, 18-19 the
        /// step index, 130-131 an on/off flag and 132-189 the name.
        /// </summary>
        private void dataGridView2_CellValueChanged(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Returns while another routine is writing cells (ReadWrite above zero), so cell
            // writes made under that guard are not handled as user edits. The value 999 is let
            // through.
            if (ReadWrite > 0 && ReadWrite != 999)
            {
                return;
            }
            // Only text box cells are handled here; the button columns of this grid go through
            // dataGridView2_CellContentClick.
            if (!(dataGridView2.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn))
            {
                return;
            }

            // Header cells, which have index -1, are ignored.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // ScanBuffAdd runs before any part of ScanData changes. ReadWrite then goes to
                // 200, so the change events raised by the cell writes below return at the guard.
                ScanBuffAdd();
                ReadWrite = 200;
                // Column 1 is the start frequency.
                if (e.ColumnIndex == 1)
                {
                    // A cleared cell empties the whole row: ScanDataEdit blanks all eight display
                    // cells, and the row data becomes BlankScanData.
                    if (dataGridView2[e.ColumnIndex, e.RowIndex].Value == null)
                    {
                        if (ReadWrite != 999)
                        {
                            ReadWrite = 200;
                        }
                        ScanDataEdit(e.RowIndex, "", "", "", "", "", "", "", "");
                        ScanData[e.RowIndex] = BlankScanData;
                        if (ReadWrite != 999)
                        {
                            ReadWrite = 0;
                        }
                    }
                    else
                    {
                        string work1 = dataGridView2[e.ColumnIndex, e.RowIndex].Value.ToString();
                        // FreqRangeCheck normalizes the typed text, with OldVal passed alongside.
                        // A result of "0.000000" or "" empties the row in both branches below.
                        work1 = FreqRangeCheck(work1, OldVal, true);
                        // With OldVal empty the row is set up as a new program. With OldVal set,
                        // only the start frequency is replaced.
                        if (OldVal == "")
                        {
                            if (work1 == "0.000000")
                            {
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 200;
                                }
                                ScanDataEdit(e.RowIndex, "", "", "", "", "", "", "", "");
                                ScanData[e.RowIndex] = BlankScanData;
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 0;
                                }
                            }
                            else if (work1 == "")
                            {
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 200;
                                }
                                ScanDataEdit(e.RowIndex, "", "", "", "", "", "", "", "");
                                ScanData[e.RowIndex] = BlankScanData;
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 0;
                                }
                            }
                            else
                            {
                                // A new program starts from DefaultScanData, so every field past
                                // char 15 takes its default value.
                                ScanData[e.RowIndex] = DefaultScanData;
                                // StrFreqHex gives the frequency as hex, and its first four bytes
                                // are stored low byte first. For example, "12345678" is stored as
                                // "78563412".
                                string work2 = StrFreqHex(work1);
                                // Start (chars 0-7) and end (chars 8-15) both take the new
                                // frequency, so a new program begins with equal start and end.
                                ScanData[e.RowIndex] = work2.Substring(6, 2) + work2.Substring(4, 2) + work2.Substring(2, 2) + work2.Substring(0, 2) + work2.Substring(6, 2) + work2.Substring(4, 2) + work2.Substring(2, 2) + work2.Substring(0, 2) + ScanData[e.RowIndex].Substring(16, ScanData[e.RowIndex].Length - 16);
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 200;
                                }
                                // Fills the row's cells with the frequency as both start and end,
                                // mode FM, step 20.00k, flag "-" and the 設定 button text.
                                ScanDataEdit(e.RowIndex, work1, work1, "", "FM", "20.00k", "-", "設定", "");
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 0;
                                }
                            }
                        }
                        else
                        {
                            // For a program that already existed, a zero or rejected frequency
                            // empties the row in the same way as for a new one.
                            if (work1 == "0.000000")
                            {
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 200;
                                }
                                ScanDataEdit(e.RowIndex, "", "", "", "", "", "", "", "");
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 0;
                                }
                                ScanData[e.RowIndex] = BlankScanData;
                            }
                            else if (work1 == "")
                            {
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 200;
                                }
                                ScanDataEdit(e.RowIndex, "", "", "", "", "", "", "", "");
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 0;
                                }
                                ScanData[e.RowIndex] = BlankScanData;
                            }
                            else
                            {
                                string work2 = StrFreqHex(work1);
                                // Drops the old start (chars 0-7) and puts the new one in front,
                                // which keeps the end and every later field unchanged.
                                ScanData[e.RowIndex] = ScanData[e.RowIndex].Substring(8, ScanData[e.RowIndex].Length - 8);
                                ScanData[e.RowIndex] = work2.Substring(6, 2) + work2.Substring(4, 2) + work2.Substring(2, 2) + work2.Substring(0, 2) + ScanData[e.RowIndex];
                                // Writes the normalized text back while ReadWrite is still 200, so
                                // the change event this raises returns at the guard.
                                dataGridView2[e.ColumnIndex, e.RowIndex].Value = work1;
                            }
                        }
                    }
                }
                else if (e.ColumnIndex == 2)
                {
                    // An empty, zero or rejected end frequency is replaced on screen by the start
                    // frequency; a zero end of a program takes the start in ScanData too.
                    if (dataGridView2[e.ColumnIndex, e.RowIndex].Value == null)
                    {
                        if (ReadWrite != 999)
                        {
                            ReadWrite = 200;
                        }
                        dataGridView2[e.ColumnIndex, e.RowIndex].Value = dataGridView2[e.ColumnIndex - 1, e.RowIndex].Value;
                        if (ReadWrite != 999)
                        {
                            ReadWrite = 0;
                        }
                    }
                    else
                    {
                        string work1 = dataGridView2[e.ColumnIndex, e.RowIndex].Value.ToString();
                        work1 = FreqRangeCheck(work1, OldVal, true);
                        if (OldVal == "")
                        {
                            if (work1 == "0.000000")
                            {
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 200;
                                }
                                dataGridView2[e.ColumnIndex, e.RowIndex].Value = dataGridView2[e.ColumnIndex - 1, e.RowIndex].Value;
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 0;
                                }
                            }
                            else if (work1 == "")
                            {
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 200;
                                }
                                dataGridView2[e.ColumnIndex, e.RowIndex].Value = dataGridView2[e.ColumnIndex - 1, e.RowIndex].Value;
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 0;
                                }
                            }
                            else
                            {
                                ScanData[e.RowIndex] = DefaultScanData;
                                // The end frequency uses the same StrFreqHex conversion and the
                                // same low-byte-first order as the start.
                                string work2 = StrFreqHex(work1);
                                // The end frequency lives in chars 8-15, in the same byte-reversed
                                // form as the start. On a blank row it fills the start as well, and
                                // the rest comes from DefaultScanData, as the cells below show.
                                ScanData[e.RowIndex] = work2.Substring(6, 2) + work2.Substring(4, 2) + work2.Substring(2, 2) + work2.Substring(0, 2) + work2.Substring(6, 2) + work2.Substring(4, 2) + work2.Substring(2, 2) + work2.Substring(0, 2) + ScanData[e.RowIndex].Substring(16, ScanData[e.RowIndex].Length - 16);
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 200;
                                }
                                ScanDataEdit(e.RowIndex, work1, work1, "", "FM", "20.00k", "-", "設定", "");
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 0;
                                }
                            }
                        }
                        else
                        {
                            if (work1 == "0.000000")
                            {
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 200;
                                }
                                dataGridView2[e.ColumnIndex, e.RowIndex].Value = dataGridView2[e.ColumnIndex - 1, e.RowIndex].Value;
                                ScanData[e.RowIndex] = ScanData[e.RowIndex].Substring(0, 8) + ScanData[e.RowIndex].Substring(0, 8) + ScanData[e.RowIndex].Substring(16, ScanData[e.RowIndex].Length - 16);
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 0;
                                }
                            }
                            else if (work1 == "")
                            {
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 200;
                                }
                                dataGridView2[e.ColumnIndex, e.RowIndex].Value = dataGridView2[e.ColumnIndex - 1, e.RowIndex].Value;
                                if (ReadWrite != 999)
                                {
                                    ReadWrite = 0;
                                }
                            }
                            else
                            {
                                string work2 = StrFreqHex(work1);
                                // Only chars 8-15 change; the start and all later fields are kept.
                                ScanData[e.RowIndex] = ScanData[e.RowIndex].Substring(0, 8) + work2.Substring(6, 2) + work2.Substring(4, 2) + work2.Substring(2, 2) + work2.Substring(0, 2) + ScanData[e.RowIndex].Substring(16, ScanData[e.RowIndex].Length - 16);
                                dataGridView2[e.ColumnIndex, e.RowIndex].Value = work1;
                            }
                        }
                    }
                }
                else if (e.ColumnIndex == 3)
                {
                    // Column 3 is the program name.
                    string work1;
                    if (dataGridView2[e.ColumnIndex, e.RowIndex].Value == null)
                    {
                        work1 = "";
                    }
                    else
                    {
                        work1 = dataGridView2[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }
                    // The default name is ﾌﾟﾛｸﾞﾗﾑ- followed by the row number counted from 1 in
                    // two digits, so row 0 gives ﾌﾟﾛｸﾞﾗﾑ-01. Both an empty cell and the default
                    // name store 58 zero characters in chars 132-189.
                    if (work1 == "" || work1 == ("ﾌﾟﾛｸﾞﾗﾑ-" + (e.RowIndex + 1).ToString("D2")))
                    {
                        ScanData[e.RowIndex] = ScanData[e.RowIndex].Substring(0, 132) + "0000000000000000000000000000000000000000000000000000000000" + ScanData[e.RowIndex].Substring(190, ScanData[e.RowIndex].Length - 190);
                        // Only an empty cell is refilled with the default name. A cell where the
                        // default name was typed is left as typed.
                        if (work1 == "")
                        {
                            dataGridView2[e.ColumnIndex, e.RowIndex].Value = "ﾌﾟﾛｸﾞﾗﾑ-" + (e.RowIndex + 1).ToString("D2");
                        }
                    }
                    else
                    {
                        // TextLimit with limit 28 returns 58 characters of name data followed by
                        // the text to show. The first part goes into chars 132-189, and the rest
                        // goes back into the cell.
                        string str2 = TextLimit(work1, 28);
                        dataGridView2[e.ColumnIndex, e.RowIndex].Value = str2.Substring(58, str2.Length - 58);
                        str2 = str2.Substring(0, 58);
                        ScanData[e.RowIndex] = ScanData[e.RowIndex].Substring(0, 132) + str2 + ScanData[e.RowIndex].Substring(190, ScanData[e.RowIndex].Length - 190);
                    }
                    // All 20 link-scan rows are rebuilt after any name change, whichever branch
                    // ran.
                    for (int i = 0; i < 20; i++)
                    {
                        SetScanLinkSet(i);
                    }
                }
                // Every handled edit ends with ReadWrite at 0, even one that entered at 999.
                ReadWrite = 0;
            }
        }

        /// <summary>
        /// Handles the button columns of the scan program grid: 4 is mode, 5 is step, 6 is an
        /// on/off flag and 7 is settings. Each button's cell text is checked first, so clicks on
        /// blank rows do nothing. After a change, if the grid's current row lies in
        /// MultiSelectStart to MultiSelectStart+MultiSelectWidth-1, that row's new value is copied
        /// into each row of the range, and each row is redrawn with SetScanData.
        /// </summary>
        private void dataGridView2_CellContentClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {

                if (e.ColumnIndex == 4)
                {
                    if (dataGridView2[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
                    {
                        // Form8 gets the row and RxModType. After it closes, the cell text comes
                        // from the hex mode index in ScanData chars 16-17, so "03" shows
                        // ModeList[3].
                        Form8 Form8 = new Form8();
                        Form8.ModeSet(e.RowIndex, true);
                        Form8.RxModSet(RxModType);
                        Form8.ShowDialog(this);
                        Form8.Dispose();
                        dataGridView2[e.ColumnIndex, e.RowIndex].Value = ModeList[Convert.ToInt16(ScanData[e.RowIndex].Substring(16, 2), 16)];
                        // The mode byte is copied to the whole selection only when more than one
                        // row is selected and the current row is one of them.
                        if (MultiSelectWidth > 1)
                        {
                            if (dataGridView2.CurrentRow.Index >= MultiSelectStart && dataGridView2.CurrentRow.Index < MultiSelectStart + MultiSelectWidth)
                            {
                                string work1 = ScanData[dataGridView2.CurrentRow.Index].Substring(16, 2);
                                for (int i = 0; i < MultiSelectWidth; i++)
                                {
                                    int row = i + MultiSelectStart;
                                    ScanData[row] = ScanData[row].Substring(0, 16) + work1 + ScanData[row].Substring(18, ScanData[row].Length - 18);
                                    SetScanData(row);
                                }
                            }
                        }
                    }
                }
                else if (e.ColumnIndex == 5)
                {
                    if (dataGridView2[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
                    {
                        // After Form9 closes, the cell shows StepList at the hex index in chars
                        // 18-19.
                        Form9 Form9 = new Form9();
                        Form9.StepSet(e.RowIndex, true);
                        Form9.ShowDialog(this);
                        Form9.Dispose();
                        dataGridView2[e.ColumnIndex, e.RowIndex].Value = StepList[Convert.ToInt16(ScanData[e.RowIndex].Substring(18, 2), 16)];
                        if (MultiSelectWidth > 1)
                        {
                            if (dataGridView2.CurrentRow.Index >= MultiSelectStart && dataGridView2.CurrentRow.Index < MultiSelectStart + MultiSelectWidth)
                            {
                                string work1 = ScanData[dataGridView2.CurrentRow.Index].Substring(18, 2);
                                for (int i = 0; i < MultiSelectWidth; i++)
                                {
                                    int row = i + MultiSelectStart;
                                    ScanData[row] = ScanData[row].Substring(0, 18) + work1 + ScanData[row].Substring(20, ScanData[row].Length - 20);
                                    SetScanData(row);
                                }
                            }
                        }
                    }
                }
                else if (e.ColumnIndex == 6)
                {
                    if (dataGridView2[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
                    {
                        // ScanBuffAdd runs before the flag changes. The toggle then turns "00"
                        // into "01" and any other value into "00". The cell shows
                        // OffsetStepOffChar for "00" and OffsetStepOnChar otherwise.
                        ScanBuffAdd();
                        if (ScanData[e.RowIndex].Substring(130, 2) == "00")
                        {
                            ScanData[e.RowIndex] = ScanData[e.RowIndex].Substring(0, 130) + "01" + ScanData[e.RowIndex].Substring(132, ScanData[e.RowIndex].Length - 132);
                        }
                        else
                        {
                            ScanData[e.RowIndex] = ScanData[e.RowIndex].Substring(0, 130) + "00" + ScanData[e.RowIndex].Substring(132, ScanData[e.RowIndex].Length - 132);
                        }
                        dataGridView2[e.ColumnIndex, e.RowIndex].Value = ScanData[e.RowIndex].Substring(130, 2) == "00" ? OffsetStepOffChar : OffsetStepOnChar;
                        if (MultiSelectWidth > 1)
                        {
                            if (dataGridView2.CurrentRow.Index >= MultiSelectStart && dataGridView2.CurrentRow.Index < MultiSelectStart + MultiSelectWidth)
                            {
                                // The current row's flag, not a fresh toggle, is what each
                                // selected row receives, so all rows of the range end up with the
                                // same value.
                                string work1 = ScanData[dataGridView2.CurrentRow.Index].Substring(130, 2);
                                for (int i = 0; i < MultiSelectWidth; i++)
                                {
                                    int row = i + MultiSelectStart;
                                    ScanData[row] = ScanData[row].Substring(0, 130) + work1 + ScanData[row].Substring(132, ScanData[row].Length - 132);
                                    SetScanData(row);
                                }
                            }
                        }
                    }
                }
                else if (e.ColumnIndex == 7)
                {
                    if (dataGridView2[e.ColumnIndex, e.RowIndex].Value.ToString() == "設定")
                    {
                        // Finds the mode index by matching column 4's text against ModeList. If
                        // several entries match, the last one wins. With no match, the click does
                        // nothing.
                        int Mode = -1;
                        for (int i = 0; i < ModeNum; i++)
                        {
                            if (ModeList[i] == dataGridView2[4, e.RowIndex].Value.ToString())
                            {
                                Mode = i;
                            }
                        }
                        if (Mode >= 0)
                        {
                            // Chars 20-131 (112 characters) are given to Form2, and the row is
                            // passed as row+1000, so row 3 is passed as 1003.
                            string work1 = ScanData[e.RowIndex].Substring(20, 112);
                            Form2 Form2 = new Form2();
                            // RxModType 0 or 1 uses ConfigTab0, 2 uses ConfigTab1 and 3 uses
                            // ConfigTab. For any other value TabSet is not called, but the dialog
                            // is still shown.
                            if (RxModType == 0 || RxModType == 1)
                            {
                                Form2.TabSet(ConfigTab0[Mode], work1, e.RowIndex + 1000,RxModType);
                            }
                            else if (RxModType == 2)
                            {
                                Form2.TabSet(ConfigTab1[Mode], work1, e.RowIndex + 1000, RxModType);
                            }
                            else if (RxModType == 3)
                            {
                                Form2.TabSet(ConfigTab[Mode], work1, e.RowIndex + 1000, RxModType);
                            }
                            Form2.ShowDialog(this);
                            Form2.Dispose();
                            if (MultiSelectWidth > 1)
                            {
                                if (dataGridView2.CurrentRow.Index >= MultiSelectStart && dataGridView2.CurrentRow.Index < MultiSelectStart + MultiSelectWidth)
                                {
                                    // Only chars 20-129 (110 characters) are copied across the
                                    // selection, so the flag at 130-131 stays per row.
                                    string work2 = ScanData[dataGridView2.CurrentRow.Index].Substring(20, 110);
                                    for (int i = 0; i < MultiSelectWidth; i++)
                                    {
                                        int row = i + MultiSelectStart;
                                        ScanData[row] = ScanData[row].Substring(0, 20) + work2 + ScanData[row].Substring(130, ScanData[row].Length - 130);
                                        SetScanData(row);
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports a row as blank when its start or end cell text is empty. Both cells must hold
        /// non-null values, since ToString is called on them.
        /// </summary>
        private bool ScanBlankCheck(int RowPos)
        {
            bool work1 = false;
            if (dataGridView2.Rows[RowPos].Cells[1].Value.ToString() == "" || dataGridView2.Rows[RowPos].Cells[2].Value.ToString() == "")
            {
                work1 = true;
            }
            return work1;
        }

        /// <summary>
        /// Each of the four grids routes its mouse-down to DataGridSelectControl.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {

            DataGridSelectControl(dataGridView1, e);
        }

        private void dataGridView2_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            DataGridSelectControl(dataGridView2, e);
        }

        private void dataGridView4_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            DataGridSelectControl(dataGridView4, e);
        }

        private void dataGridView3_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            DataGridSelectControl(dataGridView3, e);
        }


        private void DataGridSelectControl(DataGridView Dgv, DataGridViewCellMouseEventArgs e)
        {
            // The selection as it stands before the click is the range that a button of a selected
            // row applies to.
            MultiSelectGet(Dgv);
            // With several rows selected, the selection is copied into old and left as it is, so a
            // button clicked inside it still sees the range. With one row or none selected, a left
            // or right click on a data row selects that row through RowSelect.
            if (Dgv.SelectedRows.Count > 1)
            {
                old = new DataGridViewRow[Dgv.SelectedRows.Count];
                Dgv.SelectedRows.CopyTo(old, 0);
            }
            else
            {
                if (e.RowIndex > -1)
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Right || e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        RowSelect(Dgv, e.RowIndex);
                    }
                }
            }
        }
        private void dataGridView4_SizeChanged(object sender, System.EventArgs e)
        {
            // This column takes the grid's width minus 243 pixels, so it grows and shrinks with
            // the grid.
            dataGridViewTextBoxColumn11.Width = dataGridView4.Size.Width - 243;
        }

        private void dataGridView3_SizeChanged(object sender, System.EventArgs e)
        {
            // The same sizing as for dataGridView4, applied to the link-scan grid's column.
            dataGridViewTextBoxColumn8.Width = dataGridView3.Size.Width - 243;
        }

        /// <summary>
        /// Column 2's 設定 button opens Form3 for the clicked bank-link row, and the bank names are
        /// loaded into the dialog before it is shown.
        /// </summary>
        private void dataGridView4_CellContentClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {

                if (e.ColumnIndex == 2)
                {
                    if (dataGridView4[e.ColumnIndex, e.RowIndex].Value.ToString() == "設定")
                    {
                        Form3 Form3 = new Form3();
                        Form3.BankLinkSet(e.RowIndex);
                        Form3.BankNameSet();
                        Form3.ShowDialog(this);
                        Form3.Dispose();
                        // If the current row is inside a multi-row selection, its 8-character link
                        // data is copied to every row of the range with BankLinkDataSet.
                        if (MultiSelectWidth > 1)
                        {
                            if (dataGridView4.CurrentRow.Index >= MultiSelectStart && dataGridView4.CurrentRow.Index < MultiSelectStart + MultiSelectWidth)
                            {
                                string work1 = BankLinkDataGet(dataGridView4.CurrentRow.Index);
                                for (int i = 0; i < MultiSelectWidth; i++)
                                {
                                    BankLinkDataSet(i + MultiSelectStart, work1);
                                }
                            }
                        }
                        // When BankChange is true after the dialog, the MaxMemoryCh memory rows
                        // and the 20 bank-link rows are redrawn under ReadWrite 200. The flag is
                        // then cleared for the next dialog.
                        if (BankChange == true)
                        {
                            ReadWrite = 200;
                            for (int i = 0; i < MaxMemoryCh; i++)
                            {
                                SetListData(i);
                            }
                            for (int i = 0; i < 20; i++)
                            {
                                SetBankLinkSet(i);
                            }
                            ReadWrite = 0;
                            BankChange = false;
                        }
                    }
                }
            }
        }

        private void dataGridView3_CellContentClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {

                if (e.ColumnIndex == 2)
                {
                    if (dataGridView3[e.ColumnIndex, e.RowIndex].Value.ToString() == "設定")
                    {
                        // ScanEnableSet runs before Form5 opens for the clicked link-scan row.
                        // Afterwards, link data is copied across a selection at 16 characters per
                        // row.
                        Form5 Form5 = new Form5();
                        ScanEnableSet();
                        Form5.NameCheckSet(e.RowIndex);
                        Form5.ShowDialog(this);
                        Form5.Dispose();
                        if (MultiSelectWidth > 1)
                        {
                            if (dataGridView3.CurrentRow.Index >= MultiSelectStart && dataGridView3.CurrentRow.Index < MultiSelectStart + MultiSelectWidth)
                            {
                                string work1 = ScanLinkDataGet(dataGridView3.CurrentRow.Index);
                                for (int i = 0; i < MultiSelectWidth; i++)
                                {
                                    ScanLinkDataSet(i + MultiSelectStart, work1);
                                }
                            }
                        }
                        // When BankChange is true, the 20 link rows and the 50 scan programs are
                        // redrawn, and the flag is cleared.
                        if (BankChange == true)
                        {
                            ReadWrite = 200;
                            for (int i = 0; i < 20; i++)
                            {
                                SetScanLinkSet(i);
                            }
                            for (int i = 0; i < 50; i++)
                            {
                                SetScanData(i);
                            }
                            ReadWrite = 0;
                            BankChange = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Form6.Change is cleared before the dialog is shown and read after Dispose. Dispose does
        /// not reset ordinary fields, so the value set while the dialog was open is still there.
        /// When Change is true, the title and all four grids are redrawn under ReadWrite 200.
        /// </summary>
        private void バージョンToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Form6 Form6 = new Form6();
            Form6.Change = false;
            Form6.ShowDialog(this);
            Form6.Dispose();

            if (Form6.Change == true)
            {
                TitleSet();
                ReadWrite = 200;
                for (int i = 0; i < MaxMemoryCh; i++)
                {
                    SetListData(i);
                }
                for (int i = 0; i < 50; i++)
                {
                    SetScanData(i);
                }
                for (int i = 0; i < 20; i++)
                {
                    SetBankLinkSet(i);
                }
                for (int i = 0; i < 20; i++)
                {
                    SetScanLinkSet(i);
                }
                ReadWrite = 0;
            }
        }

        /// <summary>
        /// Handles edits to bank-link names in column 1. BankLinkBuffAdd runs before the change,
        /// and the same ReadWrite guard applies as for the scan grid.
        /// </summary>
        private void dataGridView4_CellValueChanged(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (ReadWrite > 0 && ReadWrite != 999)
            {
                return;
            }
            if (!(dataGridView4.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn))
            {
                return;
            }

            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                BankLinkBuffAdd();
                ReadWrite = 200;
                if (e.ColumnIndex == 1)
                {
                    string work1;
                    string strHex = "";
                    if (dataGridView4[e.ColumnIndex, e.RowIndex].Value == null)
                    {
                        work1 = "";
                    }
                    else
                    {
                        work1 = dataGridView4[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }
                    // An empty cell or the default name ﾊﾞﾝｸﾘﾝｸ-NN stores 32 zero characters, and
                    // the cell shows the default name again.
                    if (work1 == "" || work1 == ("ﾊﾞﾝｸﾘﾝｸ-" + (e.RowIndex + 1).ToString("D2")))
                    {
                        strHex = "00000000000000000000000000000000";
                        dataGridView4[e.ColumnIndex, e.RowIndex].Value = "ﾊﾞﾝｸﾘﾝｸ-" + (e.RowIndex + 1).ToString("D2");
                    }
                    else
                    {
                        // Only the first 32 characters of TextLimit's result are stored. The text
                        // from char 58 on is shown in the cell.
                        strHex = TextLimit(work1, StepNum);
                        dataGridView4[e.ColumnIndex, e.RowIndex].Value = strHex.Substring(58, strHex.Length - 58);
                        strHex = strHex.Substring(0, 32);
                    }
                    // Four names share one BankLinkName element, at 32 characters each. Row 6 goes
                    // to element 1 at char 64: 6>>2 is 1, 6-4 is 2, and 2<<5 is 64.
                    int work5 = e.RowIndex >> 2;
                    int work6 = e.RowIndex - (work5 << 2);
                    if (work6 == 0)
                    {
                        BankLinkName[work5] = strHex + BankLinkName[work5].Substring(32, BankLinkName[work5].Length - 32);
                    }
                    else if (work6 == 7)
                    {
                        BankLinkName[work5] = BankLinkName[work5].Substring(0, BankLinkName[work5].Length - 32) + strHex;
                    }
                    else
                    {
                        BankLinkName[work5] = BankLinkName[work5].Substring(0, work6 << 5) + strHex + BankLinkName[work5].Substring((work6 + 1) << 5, BankLinkName[work5].Length - ((work6 + 1) << 5));
                    }
                }
                ReadWrite = 0;
            }
        }

        /// <summary>
        /// Handles edits to link-scan names in column 1, in the same way as bank-link names but
        /// stored in ScanLinkName after ScanLinkBuffAdd.
        /// </summary>
        private void dataGridView3_CellValueChanged(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (ReadWrite > 0 && ReadWrite != 999)
            {
                return;
            }
            if (!(dataGridView3.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn))
            {
                return;
            }

            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                ScanLinkBuffAdd();
                ReadWrite = 200;
                if (e.ColumnIndex == 1)
                {
                    string work1;
                    string strHex = "";
                    if (dataGridView3[e.ColumnIndex, e.RowIndex].Value == null)
                    {
                        work1 = "";
                    }
                    else
                    {
                        work1 = dataGridView3[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }
                    // An empty cell or the default name ﾘﾝｸｽｷｬﾝ-NN stores 32 zero characters.
                    if (work1 == "" || work1 == ("ﾘﾝｸｽｷｬﾝ-" + (e.RowIndex + 1).ToString("D2")))
                    {
                        strHex = "00000000000000000000000000000000";
                        dataGridView3[e.ColumnIndex, e.RowIndex].Value = "ﾘﾝｸｽｷｬﾝ-" + (e.RowIndex + 1).ToString("D2");
                    }
                    else
                    {
                        strHex = TextLimit(work1, StepNum);
                        dataGridView3[e.ColumnIndex, e.RowIndex].Value = strHex.Substring(58, strHex.Length - 58);
                        strHex = strHex.Substring(0, 32);
                    }
                    // Row 9 goes to ScanLinkName element 2 at char 32: 9>>2 is 2, 9-8 is 1, and
                    // 1<<5 is 32.
                    int work5 = e.RowIndex >> 2;
                    int work6 = e.RowIndex - (work5 << 2);
                    if (work6 == 0)
                    {
                        ScanLinkName[work5] = strHex + ScanLinkName[work5].Substring(32, ScanLinkName[work5].Length - 32);
                    }
                    else if (work6 == 7)
                    {
                        ScanLinkName[work5] = ScanLinkName[work5].Substring(0, ScanLinkName[work5].Length - 32) + strHex;
                    }
                    else
                    {
                        ScanLinkName[work5] = ScanLinkName[work5].Substring(0, work6 << 5) + strHex + ScanLinkName[work5].Substring((work6 + 1) << 5, ScanLinkName[work5].Length - ((work6 + 1) << 5));
                    }

                }
                ReadWrite = 0;
            }
        }

        /// <summary>
        /// Loads the file given as the first command-line argument when its extension is exactly
        /// ".dat" or ".dan". The comparison is case-sensitive, so other spellings are skipped.
        /// DataFileLoad gets the path through openFileDialog1.FileName.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            string[] file = Environment.GetCommandLineArgs();
            if (file.Length > 1)
            {
                if (Path.GetExtension(file[1]) == ".dat")
                {
                    openFileDialog1.FileName = file[1];
                    DataFileLoad();
                }
                else if (Path.GetExtension(file[1]) == ".dan")
                {
                    openFileDialog1.FileName = file[1];
                    DataFileLoad();
                }
            }

        }

        /// <summary>
        /// Moves bank-link rows after DeleteRow up by one, data first and names second, over rows
        /// 0-19. Row 19 is read as a source but not written. All 20 rows are then redrawn.
        /// </summary>
        public void BankLinkDelete(int DeleteRow)
        {

            for (int i = DeleteRow; i < 19; i++)
            {
                BankLinkDataSet(i, BankLinkDataGet(i + 1));
            }
            for (int i = DeleteRow; i < 19; i++)
            {
                BankLinkNameSet(i, BankLinkNameGet(i + 1));
            }
            for (int i = 0; i < 20; i++)
            {
                SetBankLinkSet(i);
            }
        }
        /// <summary>
        /// Shifts rows AddRow to 18 down by one, working from the bottom up so each row is read
        /// before it is overwritten, and the old row 19 is lost. The new row gets FFFFFFFF as its
        /// data and 32 zeros as its name.
        /// </summary>
        public void BankLinkAdd(int AddRow)
        {
            for (int i = 19; i > AddRow; i--)
            {
                BankLinkDataSet(i, BankLinkDataGet(i - 1));
            }
            for (int i = 19; i > AddRow; i--)
            {
                BankLinkNameSet(i, BankLinkNameGet(i - 1));
            }
            BankLinkDataSet(AddRow, "FFFFFFFF");
            BankLinkNameSet(AddRow, "00000000000000000000000000000000");
            for (int i = 0; i < 20; i++)
            {
                SetBankLinkSet(i);
            }
        }

        /// <summary>
        /// Sixteen 8-character entries share one BankLinkData element, so row 17 reads element 1,
        /// chars 8-15. A negative row gives an empty string.
        /// </summary>
        public static string BankLinkDataGet(int Row)
        {
            int work2;
            int work3;
            if (Row > -1)
            {
                work2 = Row >> 4;
                work3 = Row - (work2 << 4);
                return BankLinkData[work2].Substring(work3 << 3, 8);
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Writes with the same mapping as BankLinkDataGet. Slot 0 and slot 15 are spliced at the
        /// start and end of the element, and other slots in the middle. DataStr must be 8
        /// characters, or the element's length changes and later slots shift.
        /// </summary>
        public static void BankLinkDataSet(int Row, string DataStr)
        {
            int work2 = Row >> 4;
            int work3 = Row - (work2 << 4);
            string work1 = BankLinkData[work2];
            if (work3 == 0)
            {
                work1 = DataStr + work1.Substring(8, work1.Length - 8);
            }
            else if (work3 == 15)
            {
                work1 = work1.Substring(0, work1.Length - 8) + DataStr;
            }
            else
            {
                work1 = work1.Substring(0, work3 << 3) + DataStr + work1.Substring((work3 + 1) << 3, work1.Length - ((work3 + 1) << 3));
            }
            BankLinkData[work2] = work1;
        }

        /// <summary>
        /// Four 32-character names share one BankLinkName element, so row 5 reads element 1, chars
        /// 32-63. A negative row gives an empty string.
        /// </summary>
        public static string BankLinkNameGet(int Row)
        {
            int work1;
            int work2;
            if (Row > -1)
            {
                work1 = Row >> 2;
                work2 = Row - (work1 << 2);
                return BankLinkName[work1].Substring(work2 << 5, 32);
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Writes with the same mapping as BankLinkNameGet. DataStr must be 32 characters to keep
        /// the other names in place.
        /// </summary>
        public static void BankLinkNameSet(int Row, string DataStr)
        {
            int work1 = Row >> 2;
            int work2 = Row - (work1 << 2);
            string work3 = BankLinkName[work1];
            if (work2 == 0)
            {
                work3 = DataStr + work3.Substring(32, work3.Length - 32);
            }
            else if (work2 == 3)
            {
                work3 = work3.Substring(0, work3.Length - 32) + DataStr;
            }
            else
            {
                work3 = work3.Substring(0, work2 << 5) + DataStr + work3.Substring((work2 + 1) << 5, work3.Length - ((work2 + 1) << 5));
            }
            BankLinkName[work1] = work3;
        }

        /// <summary>
        /// Moves link-scan rows after DeleteRow up by one, data then names. Row 19 is not written,
        /// and all 20 rows are redrawn.
        /// </summary>
        public void ScanLinkDelete(int DeleteRow)
        {

            for (int i = DeleteRow; i < 19; i++)
            {
                ScanLinkDataSet(i, ScanLinkDataGet(i + 1));
            }
            for (int i = DeleteRow; i < 19; i++)
            {
                ScanLinkNameSet(i, ScanLinkNameGet(i + 1));
            }
            for (int i = 0; i < 20; i++)
            {
                SetScanLinkSet(i);
            }
        }
        /// <summary>
        /// Shifts rows down from the bottom up, so the old row 19 is lost. The new row gets
        /// FFFFFFFFFFFFFFFF as its data and 32 zeros as its name.
        /// </summary>
        public void ScanLinkAdd(int AddRow)
        {
            for (int i = 19; i > AddRow; i--)
            {
                ScanLinkDataSet(i, ScanLinkDataGet(i - 1));
            }
            for (int i = 19; i > AddRow; i--)
            {
                ScanLinkNameSet(i, ScanLinkNameGet(i - 1));
            }
            ScanLinkDataSet(AddRow, "FFFFFFFFFFFFFFFF");
            ScanLinkNameSet(AddRow, "00000000000000000000000000000000");
            for (int i = 0; i < 20; i++)
            {
                SetScanLinkSet(i);
            }
        }

        /// <summary>
        /// Fills ScanLinkDataWrite from ScanLinkData for all 20 links and leaves ScanLinkData
        /// itself unchanged. A link whose chars 14-15 are FF stays all FF. Otherwise each program
        /// bit is kept only for programs enabled in ScanEnableList, which ScanEnableSet fills
        /// first. A link left with no bits becomes all FF as well.
        /// </summary>
        private void ScanLinkDataCheck()
        {
            string work1;
            int work2, work3, work4;
            int[] bit = new int[8];
            ScanEnableSet();
            for (int i = 0; i < 20; i++)
            {
                work1 = ScanLinkDataGet(i);
                if (work1.Substring(14, 2) == "FF")
                {
                    work1 = "FFFFFFFFFFFFFFFF";
                }
                else
                {
                    // The bit array is reused for every link, so it is cleared first.
                    for (int j = 0; j < 8; j++)
                    {
                        bit[j] = 0;
                    }
                    for (int j = 0; j < 50; j++)
                    {
                        work3 = j >> 3;
                        work4 = j & 7;
                        work2 = Convert.ToInt16(work1.Substring(work3 << 1, 2), 16);
                        // Program j sits in byte j>>3 (hex chars (j>>3)*2) at bit j&7. For
                        // example, program 10 is bit 2 of byte 1. Each bit is kept only while
                        // ScanEnableList[j] is true, that is while program j is not empty. Bits
                        // 50-63 always end up cleared.
                        bit[work3] = bit[work3] | (((work2 >> work4) & 1 & (ScanEnableList[j] != true ? 0 : 1)) << work4);
                    }
                    work1 = "";
                    // The eight bytes are joined as two-digit uppercase hex, 16 characters in byte
                    // order 0 to 7, which is why the test against the all-zero string works.
                    for (int j = 0; j < 8; j++)
                    {
                        work1 = work1 + bit[j].ToString("X2");
                    }
                    if (work1 == "0000000000000000")
                    {
                        work1 = "FFFFFFFFFFFFFFFF";
                    }
                }
                ScanLinkDataWriteSet(i, work1);
            }
        }


        /// <summary>
        /// Eight 16-character entries share one ScanLinkData element, so row 10 reads element 1,
        /// chars 32-47. A negative row gives an empty string.
        /// </summary>
        public static string ScanLinkDataGet(int Row)
        {
            int work2;
            int work3;
            if (Row > -1)
            {
                work2 = Row >> 3;
                work3 = Row - (work2 << 3);
                return ScanLinkData[work2].Substring(work3 << 4, 16);
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Writes with the same mapping as ScanLinkDataGet. DataStr must be 16 characters to keep
        /// later slots in place.
        /// </summary>
        public static void ScanLinkDataSet(int Row, string DataStr)
        {
            int work1 = Row >> 3;
            int work2 = Row - (work1 << 3);
            if (work2 == 0)
            {
                ScanLinkData[work1] = DataStr + ScanLinkData[work1].Substring(16, ScanLinkData[work1].Length - 16);
            }
            else if (work2 == 7)
            {
                ScanLinkData[work1] = ScanLinkData[work1].Substring(0, ScanLinkData[work1].Length - 16) + DataStr;
            }
            else
            {
                ScanLinkData[work1] = ScanLinkData[work1].Substring(0, work2 << 4) + DataStr + ScanLinkData[work1].Substring((work2 + 1) << 4, ScanLinkData[work1].Length - ((work2 + 1) << 4));
            }
        }
        /// <summary>
        /// The same splice into ScanLinkDataWrite, the array filled by ScanLinkDataCheck.
        /// </summary>
        public static void ScanLinkDataWriteSet(int Row, string DataStr)
        {
            int work1 = Row >> 3;
            int work2 = Row - (work1 << 3);
            if (work2 == 0)
            {
                ScanLinkDataWrite[work1] = DataStr + ScanLinkDataWrite[work1].Substring(16, ScanLinkDataWrite[work1].Length - 16);
            }
            else if (work2 == 7)
            {
                ScanLinkDataWrite[work1] = ScanLinkDataWrite[work1].Substring(0, ScanLinkDataWrite[work1].Length - 16) + DataStr;
            }
            else
            {
                ScanLinkDataWrite[work1] = ScanLinkDataWrite[work1].Substring(0, work2 << 4) + DataStr + ScanLinkDataWrite[work1].Substring((work2 + 1) << 4, ScanLinkDataWrite[work1].Length - ((work2 + 1) << 4));
            }
        }

        /// <summary>
        /// Four 32-character names share one ScanLinkName element, so row 7 reads element 1, chars
        /// 96-127.
        /// </summary>
        public static string ScanLinkNameGet(int Row)
        {
            int work1;
            int work2;
            if (Row > -1)
            {
                work1 = Row >> 2;
                work2 = Row - (work1 << 2);
                return ScanLinkName[work1].Substring(work2 << 5, 32);
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Writes with the same mapping as ScanLinkNameGet. DataStr must be 32 characters long.
        /// </summary>
        public static void ScanLinkNameSet(int Row, string DataStr)
        {
            int work1 = Row >> 2;
            int work2 = Row - (work1 << 2);
            string work3 = ScanLinkName[work1];
            if (work2 == 0)
            {
                work3 = DataStr + work3.Substring(32, work3.Length - 32);
            }
            else if (work2 == 3)
            {
                work3 = work3.Substring(0, work3.Length - 32) + DataStr;
            }
            else
            {
                work3 = work3.Substring(0, work2 << 5) + DataStr + work3.Substring((work2 + 1) << 5, work3.Length - ((work2 + 1) << 5));
            }
            ScanLinkName[work1] = work3;
        }

        /// <summary>
        /// A single click starts editing the cell, with its text selected.
        /// </summary>
        private void dataGridView4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView4.BeginEdit(true);
        }

        private void dataGridView3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView3.BeginEdit(true);
        }
    }
}
