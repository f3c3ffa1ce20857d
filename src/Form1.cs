/*
 * Handles the editing commands and file saving for four fixed-length grids: memory channels
 * (dataGridView1, backed by FreqData, NameData, CommData and BankData), scan entries
 * (dataGridView2, ScanData), scan links (dataGridView3) and bank links (dataGridView4). The menu
 * handlers map the selected tab to a grid and hand it to a ListRow* routine. Tab 2 maps to
 * dataGridView4 and tab 3 to dataGridView3. Those routines read the selection through
 * MultiSelectGet into MultiSelectStart and MultiSelectWidth, work on the backing arrays and the
 * Copy* buffers, and move rows with RowAdd and RowDelete so each grid keeps its row count. They
 * then renumber through ListRenumber and reset both selection fields to zero. ReadWrite is set to
 * 200 while code changes grid cells and back to 0 afterwards. DataFileWrite saves every array as
 * Shift_JIS text lines, and CrcCheck verifies a bit array against trailing check bits.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace DJ_X100EditTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills the Copy* buffers from slot 0 with the selected rows, so a later paste or insert
        /// reads slots 0 to count - 1 wherever the rows came from. When MultiSelectGet returns
        /// false nothing changes, and the previous copy stays available. For example, a selection
        /// starting at row 5 with width 3 copies rows 5, 6 and 7 into slots 0, 1 and 2 and sets the
        /// count to 3.
        /// </summary>
        private void ListRowCopy(DataGridView Dgv)
        {
            // Commits a cell still being edited before the arrays are read.
            Dgv.EndEdit();
            if (MultiSelectGet(Dgv))
            {
                if (Dgv == dataGridView1)
                {
                    for (int i = 0; i < MultiSelectWidth; i++)
                    {
                        CopyFreqData[i] = FreqData[i + MultiSelectStart];
                        CopyNameData[i] = NameData[i + MultiSelectStart];
                        CopyCommData[i] = CommData[i + MultiSelectStart];
                        CopyBankData[i] = BankData[i + MultiSelectStart];
                    }
                    // ListRowAppend and ListRowInsert loop over this count, not the buffer length,
                    // so older entries past it are left in place but ignored.
                    CopyMemCount = MultiSelectWidth;
                }
                else if (Dgv == dataGridView2)
                {
                    for (int i = 0; i < MultiSelectWidth; i++)
                    {
                        CopyScanData[i] = ScanData[i + MultiSelectStart];
                    }
                    CopyScanCount = MultiSelectWidth;
                }
                else if (Dgv == dataGridView3)
                {
                    for (int i = 0; i < MultiSelectWidth; i++)
                    {
                        // Link rows go through ScanLinkDataCopy, which also decides whether the
                        // stored name or the blank name is copied.
                        ScanLinkDataCopy(i, MultiSelectStart);
                    }
                    CopyScanLinkCount = MultiSelectWidth;
                }
                else if (Dgv == dataGridView4)
                {
                    for (int i = 0; i < MultiSelectWidth; i++)
                    {
                        BankLinkDataCopy(i, MultiSelectStart);
                    }
                    CopyBankLinkCount = MultiSelectWidth;
                }
                // The selection fields are cleared, so the next command must read the selection
                // again through MultiSelectGet.
                MultiSelectStart = 0;
                MultiSelectWidth = 0;
            }
        }


        /// <summary>
        /// MemWriteType is read after Form7 closes. Zero or less, or No at the question, means no
        /// write, so the port that was just opened is closed again.
        /// </summary>
        private void 書き込みToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when the port does not open. After it opens, each path that does not
            // start a write closes it again.
            if (ComPortOpen(ComStr))
            {
                using (Form7 Form7 = new Form7())
                {
                    Form7.ShowDialog(this);
                }
                if (MemWriteType > 0)
                {
                    // The default button is No, so pressing Enter does not start a write.
                    if (MessageBox.Show("受信機へデータを書き込みますか？", "書き込み", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Pending cell edits in all four grids are committed before the transfer
                        // begins.
                        dataGridView1.EndEdit();
                        dataGridView2.EndEdit();
                        dataGridView3.EndEdit();
                        dataGridView4.EndEdit();
                        // Transfer state is reset here: ChanData is emptied, CmdCount is zeroed,
                        // ModelCheck is set and ReadWrite becomes 100, a value distinct from the
                        // 200 used while code edits grids.
                        ChanData = "";
                        CmdCount = 0;
                        ModelCheck = true;
                        ReadWrite = 100;
                        StatusPanelPosSet();
                        label1.Text = "識別中...";
                        progressBar1.Value = 0;
                        // The status panel is 120 high with label2 and label3 shown. It is taller
                        // than the 80 used for file writes, which hides those labels.
                        panel1.Visible = true;
                        panel1.Height = 120;
                        label2.Visible = true;
                        label3.Visible = true;
                        // The port stays open and the tabs and menu are disabled. Nothing in this
                        // handler re-enables them, so they stay locked until code outside it
                        // undoes this after the first command is sent.
                        timer2.Enabled = true;
                        tabControl1.Enabled = false;
                        menuStrip1.Enabled = false;
                        ComTxStr("AL~WHOEX");
                    }
                    else
                    {
                        ComPortClose();
                    }
                }
                else
                {
                    ComPortClose();
                }
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void 接続ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void 切り取りXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A tab index outside 0 to 3 falls through and does nothing. The same holds for the
            // copy, paste, clear, insert, delete and new-row handlers below.
            if (tabControl1.SelectedIndex == 0)
            {
                ListRowCut(dataGridView1);
                return;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                ListRowCut(dataGridView2);
                return;
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                ListRowCut(dataGridView4);
                return;
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                ListRowCut(dataGridView3);
                return;
            }
        }

        private void コピーCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                ListRowCopy(dataGridView1);
                return;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                ListRowCopy(dataGridView2);
                return;
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                ListRowCopy(dataGridView4);
                return;
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                ListRowCopy(dataGridView3);
                return;
            }
        }

        private void 張り付けToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                // Paste overwrites rows in place. The insert handler below pushes rows down
                // instead.
                ListRowAppend(dataGridView1);
                return;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                ListRowAppend(dataGridView2);
                return;
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                ListRowAppend(dataGridView4);
                return;
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                ListRowAppend(dataGridView3);
                return;
            }
        }

        private void 初期化ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                ListRowClear(dataGridView1);
                return;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                ListRowClear(dataGridView2);
                return;
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                ListRowClear(dataGridView4);
                return;
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                ListRowClear(dataGridView3);
                return;
            }
        }

        private void 挿入VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                // Inserts the copied rows ahead of the selection instead of overwriting them.
                ListRowInsert(dataGridView1);
                return;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                ListRowInsert(dataGridView2);
                return;
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                ListRowInsert(dataGridView4);
                return;
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                ListRowInsert(dataGridView3);
                return;
            }
        }

        private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                ListRowDelete(dataGridView1);
                return;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                ListRowDelete(dataGridView2);
                return;
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                ListRowDelete(dataGridView4);
                return;
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                ListRowDelete(dataGridView3);
                return;
            }
        }

        private void 新規挿入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                // Inserts as many blank rows as are selected. Only the memory tab also clears
                // OldVal afterwards.
                ListRowNew(dataGridView1);
                OldVal = "";
                return;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                ListRowNew(dataGridView2);
                return;
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                ListRowNew(dataGridView4);
                return;
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                ListRowNew(dataGridView3);
                return;
            }
        }

        private void 名前を付けて保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save As offers the .dan filter only.
            saveFileDialog1.Filter = "X100データファイル (*.dan)|*.dan";

            // A name ending in .dat is offered as .dan, so ch.dat becomes ch.dan. The change is
            // kept in FileName even when the dialog is then cancelled.
            if (System.IO.Path.GetExtension(FileName) == ".dat")
            {
                FileName = System.IO.Path.ChangeExtension(FileName, ".dan");
            }
            saveFileDialog1.FileName = FileName;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // FileName and the title follow the chosen path only once DataFileWrite has
                // finished.
                DataFileWrite(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Overwrites the current FileName without asking. The save dialog appears only when no
        /// file name is set yet.
        /// </summary>
        private void FileSaveAppend()
        {
            if (FileName == "")
            {
                if (System.IO.Path.GetExtension(FileName) == ".dat")
                {
                    FileName = System.IO.Path.ChangeExtension(FileName, ".dan");
                }
                saveFileDialog1.FileName = FileName;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    DataFileWrite(saveFileDialog1.FileName);
                }
            }
            else
            {
                DataFileWrite(FileName);
            }
        }

        /// <summary>
        /// The file is replaced and written as a fixed sequence of lines. First come MaxMemoryCh
        /// memory lines, then 50 scan lines, 4 bank-name lines, 3 bank-link-name lines, 3
        /// scan-link-name lines, 1 bank-link-data line and 2 scan-link-data lines. That makes 63
        /// lines after the memory block. When FileEncryp is set, every line passes through
        /// StringEncryp before it is written.
        /// </summary>
        private void DataFileWrite(string DataFileName)
        {
            // The writer is opened before the try, so a path that cannot be opened throws before
            // the form is locked and needs no cleanup here. The false argument means an existing
            // file is overwritten, not appended to.
            StreamWriter sw = new StreamWriter(DataFileName, false, Encoding.GetEncoding("SHIFT_JIS"));

            try
            {
                dataGridView1.EndEdit();
                dataGridView2.EndEdit();
                dataGridView3.EndEdit();
                dataGridView4.EndEdit();
                // Unlike the device write, the panel is 80 high with label2, label3 and timer2
                // off.
                StatusPanelPosSet();
                label1.Text = "ファイル書き込み中...";
                progressBar1.Value = 0;
                panel1.Visible = true;
                panel1.Height = 80;
                label2.Visible = false;
                label3.Visible = false;
                timer2.Enabled = false;
                // Tabs and menu are locked for the whole write because Application.DoEvents lets
                // other UI events run between lines.
                tabControl1.Enabled = false;
                menuStrip1.Enabled = false;
                for (int i = 0; i < MaxMemoryCh; i++)
                {
                    // A memory line joins frequency, bank, name and comment in that order with no
                    // separator.
                    TxStr = FreqData[i] + BankData[i] + NameData[i] + CommData[i];
                    if (FileEncryp == true)
                    {
                        TxStr = StringEncryp(TxStr);
                    }
                    sw.WriteLine(TxStr);
                    progressBar1.Value = 100 * i / (MaxMemoryCh + 63);
                    Application.DoEvents();
                }
                for (int i = 0; i < 50; i++)
                {
                    TxStr = ScanData[i];
                    if (FileEncryp == true)
                    {
                        TxStr = StringEncryp(TxStr);
                    }
                    sw.WriteLine(TxStr);
                    progressBar1.Value = 100 * (i + MaxMemoryCh) / (MaxMemoryCh + 63);
                    Application.DoEvents();
                }
                for (int i = 0; i < 4; i++)
                {
                    // Each line pairs two consecutive names, so the four lines hold BankName 0 to
                    // 7.
                    TxStr = BankName[i * 2] + BankName[i * 2 + 1];
                    if (FileEncryp == true)
                    {
                        TxStr = StringEncryp(TxStr);
                    }
                    sw.WriteLine(TxStr);
                    progressBar1.Value = 100 * (i + MaxMemoryCh + 50) / (MaxMemoryCh + 63);
                    Application.DoEvents();
                }
                for (int i = 0; i < 3; i++)
                {
                    // Three lines hold BankLinkName 0 to 5, two names per line.
                    TxStr = BankLinkName[i * 2] + BankLinkName[i * 2 + 1];
                    if (FileEncryp == true)
                    {
                        TxStr = StringEncryp(TxStr);
                    }
                    sw.WriteLine(TxStr);
                    progressBar1.Value = 100 * (i + MaxMemoryCh + 54) / (MaxMemoryCh + 63);
                    Application.DoEvents();
                }
                for (int i = 0; i < 3; i++)
                {
                    // Three lines hold ScanLinkName 0 to 5, two names per line.
                    TxStr = ScanLinkName[i * 2] + ScanLinkName[i * 2 + 1];
                    if (FileEncryp == true)
                    {
                        TxStr = StringEncryp(TxStr);
                    }
                    sw.WriteLine(TxStr);
                    progressBar1.Value = 100 * (i + MaxMemoryCh + 57) / (MaxMemoryCh + 63);
                    Application.DoEvents();
                }
                // BankLinkData 0 and 1 share a single line.
                TxStr = BankLinkData[0] + BankLinkData[1];
                if (FileEncryp == true)
                {
                    TxStr = StringEncryp(TxStr);
                }
                sw.WriteLine(TxStr);
                progressBar1.Value = 100 * (0 + MaxMemoryCh + 60) / (MaxMemoryCh + 63);
                Application.DoEvents();
                for (int i = 0; i < 2; i++)
                {
                    // Two lines hold ScanLinkData 0 to 3, two entries per line.
                    TxStr = ScanLinkData[i * 2] + ScanLinkData[i * 2 + 1];
                    if (FileEncryp == true)
                    {
                        TxStr = StringEncryp(TxStr);
                    }
                    sw.WriteLine(TxStr);
                    progressBar1.Value = 100 * (i + MaxMemoryCh + 61) / (MaxMemoryCh + 63);
                    Application.DoEvents();
                }
            }
            finally
            {
                // Also when a write fails (a full disk): the form is usable again and the file is
                // released, and the file name below is not taken. Close comes last, since on a
                // full disk its own flush fails too.
                tabControl1.Enabled = true;
                menuStrip1.Enabled = true;
                panel1.Visible = false;
                timer2.Enabled = false;
                sw.Close();
            }
            // Reached only when every line was written without an exception. The saved path
            // becomes the current file, and clearing DispEdited removes the edited marker from the
            // title.
            FileName = DataFileName;
            DispFileName = System.IO.Path.GetFileNameWithoutExtension(FileName);
            DispEdited = "";
            TitleSet();
            ListFocus();
        }


        /// <summary>
        /// Copies the selection into the Copy* buffers the same way ListRowCopy does, then removes
        /// those rows. Later rows move up and blank rows fill the end.
        /// </summary>
        private void ListRowCut(DataGridView Dgv)
        {
            Dgv.EndEdit();
            if (MultiSelectGet(Dgv))
            {
                if (Dgv == dataGridView1)
                {
                    // Each *BuffAdd call comes before any array in its group changes.
                    MemBuffAdd();
                    for (int i = 0; i < MultiSelectWidth; i++)
                    {
                        CopyFreqData[i] = FreqData[i + MultiSelectStart];
                        CopyNameData[i] = NameData[i + MultiSelectStart];
                        CopyCommData[i] = CommData[i + MultiSelectStart];
                        CopyBankData[i] = BankData[i + MultiSelectStart];
                    }
                    CopyMemCount = MultiSelectWidth;
                }
                else if (Dgv == dataGridView2)
                {
                    ScanBuffAdd();
                    for (int i = 0; i < MultiSelectWidth; i++)
                    {
                        CopyScanData[i] = ScanData[i + MultiSelectStart];
                    }
                    CopyScanCount = MultiSelectWidth;
                }
                else if (Dgv == dataGridView3)
                {
                    ScanLinkBuffAdd();
                    for (int i = 0; i < MultiSelectWidth; i++)
                    {
                        ScanLinkDataCopy(i, MultiSelectStart);
                    }
                    CopyScanLinkCount = MultiSelectWidth;
                }
                else if (Dgv == dataGridView4)
                {
                    BankLinkBuffAdd();
                    for (int i = 0; i < MultiSelectWidth; i++)
                    {
                        BankLinkDataCopy(i, MultiSelectStart);
                    }
                    CopyBankLinkCount = MultiSelectWidth;
                }
                // Every delete is at MultiSelectStart because the rows after it move up each time.
                // With start 3 and width 2, the first call removes row 3 and the second removes
                // what was row 4.
                for (int i = 0; i < MultiSelectWidth; i++)
                {
                    RowDelete(Dgv, MultiSelectStart);
                }
                // Rows that moved up still carry their old numbers until this rewrite.
                ListRenumber(Dgv);
                MultiSelectStart = 0;
                MultiSelectWidth = 0;
            }
        }

        /// <summary>
        /// Pastes the Copy* buffer over the rows from the selection start, replacing their contents
        /// without moving rows. Copying stops at the grid's last row: MaxMemoryCh - 1 for memory,
        /// 49 for scan and 19 for either link grid.
        /// </summary>
        private void ListRowAppend(DataGridView Dgv)
        {
            int i = 0;
            MultiSelectGet(Dgv);
            if (Dgv == dataGridView1)
            {
                if (CopyMemCount > 0)
                {
                    MemBuffAdd();
                    // Held at 200 while rows are written and refreshed, then cleared once the loop
                    // ends.
                    ReadWrite = 200;
                    for (int j = 0; j < CopyMemCount; j++)
                    {
                        if (MultiSelectStart + j > MaxMemoryCh - 1)
                        {
                            break;
                        }
                        FreqData[MultiSelectStart + j] = CopyFreqData[j];
                        NameData[MultiSelectStart + j] = CopyNameData[j];
                        CommData[MultiSelectStart + j] = CopyCommData[j];
                        BankData[MultiSelectStart + j] = CopyBankData[j];
                        SetListData(MultiSelectStart + j);
                    }
                    ReadWrite = 0;
                    // i is the buffer count, not the number of rows written. Pasting 5 scan
                    // entries at row 48 writes rows 48 and 49 only, then calls RowSelect with 53,
                    // which clamps it to 49.
                    i = CopyMemCount;
                }
            }
            else if (Dgv == dataGridView2)
            {
                if (CopyScanCount > 0)
                {
                    ScanBuffAdd();
                    ReadWrite = 200;
                    for (int j = 0; j < CopyScanCount; j++)
                    {
                        if (MultiSelectStart + j > 49)
                        {
                            break;
                        }
                        ScanData[MultiSelectStart + j] = CopyScanData[j];
                        SetScanData(MultiSelectStart + j);
                    }
                    ReadWrite = 0;
                    i = CopyScanCount;
                }
            }
            else if (Dgv == dataGridView3)
            {
                if (CopyScanLinkCount > 0)
                {
                    ScanLinkBuffAdd();
                    ReadWrite = 200;
                    for (int j = 0; j < CopyScanLinkCount; j++)
                    {
                        if (MultiSelectStart + j > 19)
                        {
                            break;
                        }
                        ScanLinkDataSet(MultiSelectStart + j, CopyScanLinkData[j]);
                        ScanLinkNameSet(MultiSelectStart + j, CopyScanLinkName[j]);
                        SetScanLinkSet(MultiSelectStart + j);
                    }
                    ReadWrite = 0;
                    i = CopyScanLinkCount;
                }
            }
            else if (Dgv == dataGridView4)
            {
                if (CopyBankLinkCount > 0)
                {
                    BankLinkBuffAdd();
                    ReadWrite = 200;
                    for (int j = 0; j < CopyBankLinkCount; j++)
                    {
                        if (MultiSelectStart + j > 19)
                        {
                            break;
                        }
                        BankLinkDataSet(MultiSelectStart + j, CopyBankLinkData[j]);
                        BankLinkNameSet(MultiSelectStart + j, CopyBankLinkName[j]);
                        SetBankLinkSet(MultiSelectStart + j);
                    }
                    ReadWrite = 0;
                    i = CopyBankLinkCount;
                }
            }
            if (i > 0)
            {
                // Selects the row just after the pasted block. If the block ended at the last row,
                // the last row is selected.
                RowSelect(Dgv, MultiSelectStart + i);
            }

            MultiSelectStart = 0;
            MultiSelectWidth = 0;
        }

        /// <summary>
        /// Inserts the copied entries at the selection start and pushes existing rows down. Because
        /// each grid keeps its length, as many rows fall off the end as are inserted.
        /// </summary>
        private void ListRowInsert(DataGridView Dgv)
        {
            int i = 0;
            MultiSelectGet(Dgv);
            if (Dgv == dataGridView1)
            {
                if (CopyMemCount > 0)
                {
                    MemBuffAdd();
                    ReadWrite = 200;
                    for (int j = 0; j < CopyMemCount; j++)
                    {
                        // RowAdd blanks slot MultiSelectStart, which is then filled before the
                        // start moves on, so entries keep their order. Inserting 3 at row 2 puts
                        // them at 2, 3 and 4, and the old row 2 ends up at 5.
                        RowAdd(dataGridView1, MultiSelectStart);
                        FreqData[MultiSelectStart] = CopyFreqData[j];
                        NameData[MultiSelectStart] = CopyNameData[j];
                        CommData[MultiSelectStart] = CopyCommData[j];
                        BankData[MultiSelectStart] = CopyBankData[j];
                        SetListData(MultiSelectStart);
                        MultiSelectStart++;
                    }
                    ReadWrite = 0;
                    i = CopyMemCount;
                }
            }
            else if (Dgv == dataGridView2)
            {
                if (CopyScanCount > 0)
                {
                    ScanBuffAdd();
                    ReadWrite = 200;
                    for (int j = 0; j < CopyScanCount; j++)
                    {
                        RowAdd(dataGridView2, MultiSelectStart);
                        ScanData[MultiSelectStart] = CopyScanData[j];
                        SetListData(MultiSelectStart);
                        MultiSelectStart++;
                    }
                    ReadWrite = 0;
                    i = CopyScanCount;
                }
            }
            else if (Dgv == dataGridView3)
            {
                if (CopyScanLinkCount > 0)
                {
                    ScanLinkBuffAdd();
                    ReadWrite = 200;
                    for (int j = 0; j < CopyScanLinkCount; j++)
                    {
                        RowAdd(dataGridView3, MultiSelectStart);
                        ScanLinkDataSet(MultiSelectStart, CopyScanLinkData[j]);
                        ScanLinkNameSet(MultiSelectStart, CopyScanLinkName[j]);
                        MultiSelectStart++;
                    }
                    ReadWrite = 0;
                    i = CopyScanLinkCount;
                }
            }
            else if (Dgv == dataGridView4)
            {
                if (CopyBankLinkCount > 0)
                {
                    BankLinkBuffAdd();
                    ReadWrite = 200;
                    for (int j = 0; j < CopyBankLinkCount; j++)
                    {
                        RowAdd(dataGridView4, MultiSelectStart);
                        BankLinkDataSet(MultiSelectStart, CopyBankLinkData[j]);
                        BankLinkNameSet(MultiSelectStart, CopyBankLinkName[j]);
                        MultiSelectStart++;
                    }
                    ReadWrite = 0;
                    i = CopyBankLinkCount;
                }
            }
            if (i > 0)
            {
                // Every row after the insertion point has moved, so the number column is
                // rewritten. MultiSelectStart now points at the first row after the inserted
                // block, which gets selected.
                ListRenumber(Dgv);
                RowSelect(Dgv, MultiSelectStart);
            }

            MultiSelectStart = 0;
            MultiSelectWidth = 0;
        }

        /// <summary>
        /// Resets the selected rows to blank values in place without moving rows, then refreshes
        /// each cleared row in its grid.
        /// </summary>
        private void ListRowClear(DataGridView Dgv)
        {
            if (MultiSelectGet(Dgv))
            {
                if (Dgv == dataGridView1)
                {
                    MemBuffAdd();
                    ReadWrite = 200;
                    for (int i = 0; i < MultiSelectWidth; i++)
                    {
                        SetBlankMem(i + MultiSelectStart);
                        SetListData(i + MultiSelectStart);
                    }
                    ReadWrite = 0;
                }
                else if (Dgv == dataGridView2)
                {
                    ScanBuffAdd();
                    ReadWrite = 200;
                    for (int i = 0; i < MultiSelectWidth; i++)
                    {
                        ScanData[i + MultiSelectStart] = BlankScanData;
                        SetScanData(i + MultiSelectStart);
                    }
                    ReadWrite = 0;
                }
                else if (Dgv == dataGridView3)
                {
                    ScanLinkBuffAdd();
                    ReadWrite = 200;
                    for (int i = 0; i < MultiSelectWidth; i++)
                    {
                        // These are the same blank name and data strings RowAdd and RowDelete put
                        // into empty slots. Scan-link data is 16 characters long and bank-link
                        // data 8.
                        ScanLinkNameSet(i + MultiSelectStart, "00000000000000000000000000000000");
                        ScanLinkDataSet(i + MultiSelectStart, "FFFFFFFFFFFFFFFF");
                        SetScanLinkSet(MultiSelectStart + i);
                    }
                    ReadWrite = 0;
                }
                else if (Dgv == dataGridView4)
                {
                    BankLinkBuffAdd();
                    ReadWrite = 200;
                    for (int i = 0; i < MultiSelectWidth; i++)
                    {
                        BankLinkNameSet(i + MultiSelectStart, "00000000000000000000000000000000");
                        BankLinkDataSet(i + MultiSelectStart, "FFFFFFFF");
                        SetBankLinkSet(MultiSelectStart + i);
                    }
                    ReadWrite = 0;
                }
                MultiSelectStart = 0;
                MultiSelectWidth = 0;
            }
        }

        /// <summary>
        /// Inserts as many blank rows through RowAdd as the selection is wide, at the selection
        /// start, and rows past the end fall off. With a width of 0 nothing is inserted, but the
        /// list is still renumbered and a row selected.
        /// </summary>
        private void ListRowNew(DataGridView Dgv)
        {
            MultiSelectGet(Dgv);
            if (Dgv == dataGridView1)
            {
                MemBuffAdd();
            }
            else if (Dgv == dataGridView2)
            {
                ScanBuffAdd();
            }
            else if (Dgv == dataGridView3)
            {
                ScanLinkBuffAdd();
            }
            else if (Dgv == dataGridView4)
            {
                BankLinkBuffAdd();
            }
            ReadWrite = 200;
            for (int i = 0; i < MultiSelectWidth; i++)
            {
                RowAdd(Dgv, MultiSelectStart);
                MultiSelectStart++;
            }
            ReadWrite = 0;
            ListRenumber(Dgv);
            RowSelect(Dgv, MultiSelectStart);

            MultiSelectStart = 0;
            MultiSelectWidth = 0;
        }

        /// <summary>
        /// Removes the selected rows, letting later rows move up and blank rows fill the end.
        /// </summary>
        private void ListRowDelete(DataGridView Dgv)
        {
            if (MultiSelectGet(Dgv))
            {
                if (Dgv == dataGridView1)
                {
                    MemBuffAdd();
                }
                else if (Dgv == dataGridView2)
                {
                    ScanBuffAdd();
                }
                else if (Dgv == dataGridView3)
                {
                    ScanLinkBuffAdd();
                }
                else if (Dgv == dataGridView4)
                {
                    BankLinkBuffAdd();
                }
                // The same fixed start as in ListRowCut: each delete shifts the next selected row
                // into MultiSelectStart.
                for (int i = 0; i < MultiSelectWidth; i++)
                {
                    RowDelete(Dgv, MultiSelectStart);
                }
                ListRenumber(Dgv);
                MultiSelectStart = 0;
                MultiSelectWidth = 0;
            }
        }

        /// <summary>
        /// Removes one row by shifting every array entry after Row up by one, then removing the
        /// grid row and adding an empty row at the bottom. The last array slot is then blanked.
        /// Grid and arrays keep their lengths: MaxMemoryCh for memory, 50 for scan and 20 for each
        /// link grid.
        /// </summary>
        private void RowDelete(DataGridView Dgv, int Row)
        {
            // The rows added below fill their cells, which raises CellValueChanged; the caller's
            // ListRenumber clears this guard again.
            ReadWrite = 200;
            if (Dgv == dataGridView1)
            {
                // The loop stops at the second-to-last slot, since slot i reads slot i + 1.
                for (int i = Row; i < (MaxMemoryCh - 1); i++)
                {
                    FreqData[i] = FreqData[i + 1];
                    NameData[i] = NameData[i + 1];
                    CommData[i] = CommData[i + 1];
                    BankData[i] = BankData[i + 1];
                }
                dataGridView1.Rows.RemoveAt(Row);
                // The appended row has one value per column: 11 empty values for memory and 9 for
                // scan. The link grids get 4, with fixed text in the third column.
                dataGridView1.Rows.Add("", "", "", "", "", "", "", "", "", "", "");
                SetBlankMem(MaxMemoryCh - 1);
            }
            else if (Dgv == dataGridView2)
            {
                for (int i = Row; i < (50 - 1); i++)
                {
                    ScanData[i] = ScanData[i + 1];
                }
                dataGridView2.Rows.RemoveAt(Row);
                dataGridView2.Rows.Add("", "", "", "", "", "", "", "", "");
                ScanData[50 - 1] = BlankScanData;
            }
            else if (Dgv == dataGridView3)
            {
                for (int i = Row; i < (20 - 1); i++)
                {
                    ScanLinkNameSet(i, ScanLinkNameGet(i + 1));
                    ScanLinkDataSet(i, ScanLinkDataGet(i + 1));
                }
                dataGridView3.Rows.RemoveAt(Row);
                dataGridView3.Rows.Add("", "", "設定", "");
                ScanLinkNameSet(20 - 1, "00000000000000000000000000000000");
                ScanLinkDataSet(20 - 1, "FFFFFFFFFFFFFFFF");
            }
            else if (Dgv == dataGridView4)
            {
                for (int i = Row; i < (20 - 1); i++)
                {
                    BankLinkNameSet(i, BankLinkNameGet(i + 1));
                    BankLinkDataSet(i, BankLinkDataGet(i + 1));
                }
                dataGridView4.Rows.RemoveAt(Row);
                dataGridView4.Rows.Add("", "", "設定", "");
                BankLinkNameSet(20 - 1, "00000000000000000000000000000000");
                BankLinkDataSet(20 - 1, "FFFFFFFF");
            }
        }

        /// <summary>
        /// Inserts a blank row at Row and drops the row pushed past the end, so the grid keeps its
        /// fixed length. In the arrays the last entry is lost, and slot Row is reset to the blank
        /// value. A caller that has data for that slot overwrites it.
        /// </summary>
        private void RowAdd(DataGridView Dgv, int Row)
        {
            if (Dgv == dataGridView1)
            {
                dataGridView1.Rows.Insert(Row, 1);
                // Only the memory grid has the new row's cells filled here.
                GridDataEdit(Row, "", "", "", "", "", "", "", "", "", "");
                // After the insert the grid has one row too many, so the row pushed to index
                // MaxMemoryCh is removed.
                dataGridView1.Rows.RemoveAt(MaxMemoryCh);
                // Shifting runs from the end down to Row + 1, so each entry is read before it is
                // overwritten.
                for (int i = (MaxMemoryCh - 1); i > Row; i--)
                {
                    FreqData[i] = FreqData[i - 1];
                    NameData[i] = NameData[i - 1];
                    CommData[i] = CommData[i - 1];
                    BankData[i] = BankData[i - 1];
                }
                SetBlankMem(Row);
            }
            else if (Dgv == dataGridView2)
            {
                dataGridView2.Rows.Insert(Row, 1);
                dataGridView2.Rows.RemoveAt(50);
                for (int i = (50-1); i > Row; i--)
                {
                    ScanData[i] = ScanData[i - 1];
                }
                ScanData[Row] = BlankScanData;
            }
            else if (Dgv == dataGridView3)
            {
                dataGridView3.Rows.Insert(Row, 1);
                dataGridView3.Rows.RemoveAt(20);
                for (int i = (20 - 1); i > Row; i--)
                {
                    ScanLinkNameSet(i, ScanLinkNameGet(i - 1));
                    ScanLinkDataSet(i, ScanLinkDataGet(i - 1));
                }
                ScanLinkNameSet(Row, "00000000000000000000000000000000");
                ScanLinkDataSet(Row, "FFFFFFFFFFFFFFFF");
            }
            else if (Dgv == dataGridView4)
            {
                dataGridView4.Rows.Insert(Row, 1);
                dataGridView4.Rows.RemoveAt(20);
                for (int i = (20 - 1); i > Row; i--)
                {
                    BankLinkNameSet(i, BankLinkNameGet(i - 1));
                    BankLinkDataSet(i, BankLinkDataGet(i - 1));
                }
                BankLinkNameSet(Row, "00000000000000000000000000000000");
                BankLinkDataSet(Row, "FFFFFFFF");
            }
        }

        /// <summary>
        /// Rewrites the number column with 1-based, zero-padded values: row index 9 becomes 010 in
        /// the memory grid and 10 in the others. For the scan and link grids it also refreshes
        /// every row from the arrays, while the memory grid gets numbers only.
        /// </summary>
        private void ListRenumber(DataGridView Dgv)
        {
            // The numbers are written with the grid handlers held off as well.
            ReadWrite = 200;
            if (Dgv == dataGridView1)
            {
                for (int i = 0; i < MaxMemoryCh; i++)
                {
                    dataGridView1.Rows[i].Cells[0].Value = (i + 1).ToString("D3");
                }
            }
            else if (Dgv == dataGridView2)
            {
                for (int j = 0; j < 50; j++)
                {
                    dataGridView2.Rows[j].Cells[0].Value = (j + 1).ToString("D2");
                }
                ReadWrite = 200;
                for (int j = 0; j < 50; j++)
                {
                    SetScanData(j);
                }
                ReadWrite = 0;
            }
            else if (Dgv == dataGridView3)
            {
                for (int j = 0; j < 20; j++)
                {
                    dataGridView3.Rows[j].Cells[0].Value = (j + 1).ToString("D2");
                }
                ReadWrite = 200;
                for (int j = 0; j < 20; j++)
                {
                    SetScanLinkSet(j);
                }
                ReadWrite = 0;
            }
            else if (Dgv == dataGridView4)
            {
                for (int j = 0; j < 20; j++)
                {
                    dataGridView4.Rows[j].Cells[0].Value = (j + 1).ToString("D2");
                }
                ReadWrite = 200;
                for (int j = 0; j < 20; j++)
                {
                    SetBankLinkSet(j);
                }
            }
            // ReadWrite is cleared on every path. This also ends the 200 that RowDelete leaves
            // set.
            ReadWrite = 0;
        }

        /// <summary>
        /// A row index past the end is clamped to the last row. CurrentCell is set as well so the
        /// keyboard position follows the selection; a current cell already on that row (Mono makes
        /// the clicked cell current before CellMouseDown) keeps its column, so it can be edited.
        /// </summary>
        private void RowSelect(DataGridView Dgv, int Row)
        {
            if (Dgv.RowCount <= Row)
            {
                Row = Dgv.RowCount - 1;
            }
            // Clearing first means rows from an earlier multi-row selection do not stay selected.
            Dgv.ClearSelection();
            Dgv.Rows[Row].Selected = true;
            Dgv.CurrentCell = Dgv[Dgv.CurrentCell != null && Dgv.CurrentCell.RowIndex == Row ? Dgv.CurrentCell.ColumnIndex : 0, Row];
        }

        /// <summary>
        /// Copies link row Pos + Bias into buffer slot Pos. The name is checked against the default
        /// label built from the row's own 1-based number; for row index 4 that label ends in -05.
        /// When the shown name matches it, the blank name of 32 zeros is copied instead of the
        /// stored name.
        /// </summary>
        private void ScanLinkDataCopy(int Pos, int Bias)
        {
            CopyScanLinkData[Pos] = ScanLinkDataGet(Pos + Bias);
            if (dataGridView3[1, Pos + Bias].Value.ToString() == "ｽｷｬﾝﾘﾝｸ-" + (Pos + Bias + 1).ToString("D2"))
            {
                CopyScanLinkName[Pos] = "00000000000000000000000000000000";
            }
            else
            {
                CopyScanLinkName[Pos] = ScanLinkNameGet(Pos + Bias);
            }
        }

        /// <summary>
        /// Follows the same rule as ScanLinkDataCopy, for the bank-link grid and its own default
        /// label.
        /// </summary>
        private void BankLinkDataCopy(int Pos, int Bias)
        {
            CopyBankLinkData[Pos] = BankLinkDataGet(Pos + Bias);
            if (dataGridView4[1, Pos + Bias].Value.ToString() == "ﾊﾞﾝｸﾘﾝｸ-" + (Pos + Bias + 1).ToString("D2"))
            {
                CopyBankLinkName[Pos] = "00000000000000000000000000000000";
            }
            else
            {
                CopyBankLinkName[Pos] = BankLinkNameGet(Pos + Bias);
            }
        }

        /// <summary>
        /// Feeds the first CheckBitSize entries of BitData, one bit per byte, through a
        /// CrcBitSize-bit shift register seeded with InitVal. The register is then compared with
        /// the next CrcBitSize entries. Returns true only when every check bit matches, and BitData
        /// must hold at least CheckBitSize + CrcBitSize entries.
        /// </summary>
        private bool CrcCheck(byte[] BitData, ushort CheckBitSize, ushort CrcBitSize, ushort Poly, ushort InitVal)
        {
            ushort Reg = InitVal;
            int i;
            ushort Sb;
            ushort Pb;
            ushort BitPos;
            ushort RetData;

            // BitPos is the register's top bit, which is 15 for a 16-bit check.
            BitPos = (ushort)(CrcBitSize - 1);

            for (i = 0; i < CheckBitSize; i++)
            {
                Sb = (ushort)(BitData[i] ^ (Reg >> BitPos & Poly >> BitPos & 1));    // 引数データと、レジスタMSBと多項式MSBの論理積との排他的論理和
                Pb = Sb;
                // Spreads Sb up to bit BitPos: an Sb of 1 becomes 0xFFFF when BitPos is 15, and 0
                // stays 0. This makes Pb & Poly either the whole polynomial or nothing.
                for (int j = 0; j < BitPos; j++)
                {
                    Pb |= (ushort)(Pb << 1);
                }
                Reg = (ushort)((Reg ^ (Pb & Poly)) << 1);                                // レジスタを左シフトし、多項式と計算したビットとの排他的論理和を代入
                Reg ^= (ushort)(Sb & 1);                                                   // シフトしたことで失われたLSBを補正
            }

            RetData = 0;
            // Register bits are read from the top down, so check bit i is matched against register
            // bit CrcBitSize - 1 - i, and any mismatch leaves RetData nonzero.
            for (i = 0; i < CrcBitSize; i++)
            {
                RetData |= (ushort)(BitData[CheckBitSize + i] ^ (Reg >> ((CrcBitSize - 1) - i) & 1));  // レジスタと引数データのCRCビットを後ろから排他的論理和
            }
            if (RetData == 0)　// 問題なければ0が返ってくるはず
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
