/*
 * Loads a data file into the memory, scan, bank and link arrays, and turns grid edits and button
 * clicks on memory channels into changes of those hex strings, redrawing each changed row. Each
 * memory edit first takes an undo snapshot with MemBuffAdd. ReadWrite is then set to 200 while
 * rows are redrawn, so CellValueChanged does not run on the cells SetListData writes, and is set
 * back to 0 afterwards. A memory channel is four hex strings (frequency, bank flags, name and
 * settings), which are split and joined at fixed character positions.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DJ_X100EditTool
{
    public partial class Form1 : Form
    {
        private void 開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                DataFileLoad();
            }
        }

        private void 上書き保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileSaveAppend();
        }

        /// <summary>
        /// Turns each hex digit at position i into another by XOR with ((i % 15) + 1); applied
        /// again it gives the line back. Other characters are kept.
        /// </summary>
        public static string StringEncryp(string Str)
        {
            StringBuilder work1 = new StringBuilder(Str.Length);
            for (int i = 0; i < Str.Length; i++)
            {
                // Each hex digit becomes one digit 0-F again, so the length stays the same; for
                // example "00" turns into "12", since position 0 uses key 1 and position 1 uses
                // key 2.
                work1.Append(Uri.IsHexDigit(Str[i]) ? (Convert.ToInt32(Str[i].ToString(), 16) ^ ((i % 15) + 1)).ToString("X") : Str[i].ToString());
            }
            return work1.ToString();
        }

        /// <summary>
        /// Reads openFileDialog1.FileName back in DataFileWrite's line order. A file whose line
        /// count, line lengths or characters do not fit shows a message and changes nothing.
        /// </summary>
        private void DataFileLoad()
        {
            string[] work1;
            try
            {
                work1 = File.ReadAllLines(openFileDialog1.FileName, Encoding.GetEncoding("SHIFT_JIS"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "開く", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The file has one line per memory channel and 63 more: 50 scan programs, 4 lines of
            // bank names, 3 of bank link names, 3 of scan link names, 1 of bank link data and 2 of
            // scan link data.
            bool work2 = work1.Length == MaxMemoryCh + 63;
            for (int i = 0; work2 && i < work1.Length; i++)
            {
                // Lines are decoded before they are checked, so an encoded file is checked in its
                // plain form; the loop stops at the first bad line.
                work1[i] = FileEncryp == true ? StringEncryp(work1[i]) : work1[i];
                work2 = work1[i].Length == 256;
                for (int c = 0; work2 && c < 256; c++)
                {
                    work2 = Uri.IsHexDigit(work1[i][c]);
                }
            }
            if (!work2)
            {
                MessageBox.Show("データファイルの形式が違います。", "開く", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            for (int i = 0; i < MaxMemoryCh; i++)
            {
                // A channel line splits as 34+52+58+112 = 256 characters: frequency, bank flags,
                // name and settings.
                FreqData[i] = work1[i].Substring(0, 34);
                BankData[i] = work1[i].Substring(34, 52);
                NameData[i] = work1[i].Substring(86, 58);
                CommData[i] = work1[i].Substring(144, 112);
            }
            Array.Copy(work1, MaxMemoryCh, ScanData, 0, 50);
            for (int k = 0; k < 8; k++)
            {
                // Each line holds two 128-character names: k>>1 picks the line and (k&1)<<7 the
                // half, so k = 3 reads the second half of line MaxMemoryCh + 51.
                BankName[k] = work1[MaxMemoryCh + 50 + (k >> 1)].Substring((k & 1) << 7, 128);
            }
            for (int k = 0; k < 6; k++)
            {
                BankLinkName[k] = work1[MaxMemoryCh + 54 + (k >> 1)].Substring((k & 1) << 7, 128);
                ScanLinkName[k] = work1[MaxMemoryCh + 57 + (k >> 1)].Substring((k & 1) << 7, 128);
            }
            for (int k = 0; k < 4; k++)
            {
                ScanLinkData[k] = work1[MaxMemoryCh + 61 + (k >> 1)].Substring((k & 1) << 7, 128);
            }
            BankLinkData[0] = work1[MaxMemoryCh + 60].Substring(0, 128);
            BankLinkData[1] = work1[MaxMemoryCh + 60].Substring(128, 128);
            // ListAllSet takes the undo snapshots, which marks the data edited, so DispEdited is
            // cleared after it to show a freshly loaded file as unchanged.
            ListAllSet();
            FileName = openFileDialog1.FileName;
            DispFileName = Path.GetFileNameWithoutExtension(FileName);
            DispEdited = "";
            TitleSet();
            ListFocus();
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Kept so that FreqRangeCheck in CellValueChanged can put back the old text when a new
            // frequency is rejected.
            OldVal = Convert.ToString(dataGridView1[e.ColumnIndex, e.RowIndex].Value);
        }

        private void dataGridView2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            OldVal = Convert.ToString(dataGridView2[e.ColumnIndex, e.RowIndex].Value);
        }

        /// <summary>
        /// 周波数 and 名前 of a memory channel, with the scan handler's rules: 0, an empty or a
        /// rejected frequency on an empty channel empties it; an empty channel takes SetBlankMem's
        /// defaults with the new frequency; names are cut by TextLimit(text, 28).
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Runs only for user edits of 周波数 (column 1) or 名前 (column 2) on a real row; with any
            // other ReadWrite value the change comes from code redrawing a row.
            if ((ReadWrite > 0 && ReadWrite != 999) || e.RowIndex < 0 || (e.ColumnIndex != 1 && e.ColumnIndex != 2))
            {
                return;
            }
            // The snapshot is taken before the change, so 元に戻す returns to the value from before
            // this edit.
            MemBuffAdd();
            ReadWrite = 200;
            string work1 = Convert.ToString(dataGridView1[e.ColumnIndex, e.RowIndex].Value);
            if (e.ColumnIndex == 1)
            {
                // An empty cell stays empty, and a rejected value comes back as OldVal, which is
                // empty on an empty channel and so leaves it empty.
                work1 = work1 == "" ? "" : FreqRangeCheck(work1, OldVal, true);
                if (work1 == "" || work1 == "0.000000")
                {
                    SetBlankMem(e.RowIndex);
                }
                else
                {
                    // 145.000000 gives 08A48640, stored byte-reversed as 4086A408; characters 8
                    // onward keep mode, step and the rest, which on an empty channel are still
                    // SetBlankMem's values.
                    string work2 = StrFreqHex(work1);
                    FreqData[e.RowIndex] = work2.Substring(6, 2) + work2.Substring(4, 2) + work2.Substring(2, 2) + work2.Substring(0, 2) + FreqData[e.RowIndex].Substring(8);
                }
            }
            else
            {
                // TextLimit returns 58 hex characters followed by the kept text, and only the hex
                // is stored; a 28-byte limit within 29 bytes leaves at least one zero byte, where
                // HexText stops.
                NameData[e.RowIndex] = TextLimit(work1, 28).Substring(0, 58);
            }
            SetListData(e.RowIndex);
            ReadWrite = 0;
        }

        /// <summary>
        /// モード (Form8), ステップ (Form9), オフセット (toggles FreqData 12-13) and 設定 (Form2 with
        /// CommData) of a memory channel; with several rows selected the change goes to each.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only on columns 3 to 6, and not on an empty channel, whose cells are all empty.
            if (e.RowIndex < 0 || e.ColumnIndex < 3 || e.ColumnIndex > 6 || Convert.ToString(dataGridView1[e.ColumnIndex, e.RowIndex].Value) == "")
            {
                return;
            }
            MemBuffAdd();
            // work1 refers to the array itself, so the copies below change FreqData or CommData
            // directly. The field starts at column*2+2: column 3 gives 8 (mode byte), column 4
            // gives 10 (step) and column 5 gives 12 (offset), each 2 characters long.
            string[] work1 = FreqData;
            int work2 = e.ColumnIndex * 2 + 2;
            int work3 = 2;
            if (e.ColumnIndex == 3)
            {
                using (Form8 Form8 = new Form8())
                {
                    Form8.ModeSet(e.RowIndex, false);
                    Form8.RxModSet(RxModType);
                    Form8.ShowDialog(this);
                }
            }
            else if (e.ColumnIndex == 4)
            {
                using (Form9 Form9 = new Form9())
                {
                    Form9.StepSet(e.RowIndex, false);
                    Form9.ShowDialog(this);
                }
            }
            else if (e.ColumnIndex == 5)
            {
                FreqData[e.RowIndex] = FreqData[e.RowIndex].Substring(0, 12) + (FreqData[e.RowIndex].Substring(12, 2) == "00" ? "01" : "00") + FreqData[e.RowIndex].Substring(14);
            }
            else
            {
                work1 = CommData;
                work2 = 0;
                work3 = 112;
                using (Form2 Form2 = new Form2())
                {
                    int Mode = HexByte(FreqData[e.RowIndex], 8);
                    // The table is picked by RxModType (below 2, equal to 2, above 2) and indexed
                    // by the channel's mode byte.
                    Form2.TabSet((RxModType < 2 ? ConfigTab0 : RxModType == 2 ? ConfigTab1 : ConfigTab)[Mode], CommData[e.RowIndex], e.RowIndex, RxModType);
                    Form2.ShowDialog(this);
                }
            }
            ReadWrite = 200;
            SetListData(e.RowIndex);
            // When the clicked row lies inside the selection, its field as it now stands is copied
            // to each selected row, the clicked row included.
            if (MultiSelectWidth > 1 && e.RowIndex >= MultiSelectStart && e.RowIndex < MultiSelectStart + MultiSelectWidth)
            {
                string work4 = work1[e.RowIndex].Substring(work2, work3);
                for (int i = MultiSelectStart; i < MultiSelectStart + MultiSelectWidth; i++)
                {
                    work1[i] = work1[i].Substring(0, work2) + work4 + work1[i].Substring(work2 + work3);
                    SetListData(i);
                }
            }
            ReadWrite = 0;
        }

        /// <summary>
        /// ScanEnableList[j] is true where scan program j is not empty.
        /// </summary>
        private void ScanEnableSet()
        {
            for (int j = 0; j < 50; j++)
            {
                // An empty program starts with FFFFFFFF, as an empty channel does.
                ScanEnableList[j] = ScanData[j].Substring(0, 8) != "FFFFFFFF";
            }
        }
    }
}
