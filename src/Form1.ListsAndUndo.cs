using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DJ_X100EditTool
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // Start-up data is all blank: every channel and program empty, every link empty and
            // every name zero.
            for (int i = 0; i < 1000; i++)
            {
                SetBlankMem(i);
            }
            for (int j = 0; j < 50; j++)
            {
                ScanData[j] = BlankScanData;
            }
            for (int k = 0; k < 8; k++)
            {
                BankName[k] = new string('0', 128);
            }
            for (int k = 0; k < 6; k++)
            {
                BankLinkName[k] = new string('0', 128);
                ScanLinkName[k] = new string('0', 128);
            }
            for (int k = 0; k < 4; k++)
            {
                ScanLinkData[k] = new string('F', 128);
                ScanLinkDataWrite[k] = new string('F', 128);
            }
            BankLinkData[0] = new string('F', 128);
            BankLinkData[1] = new string('F', 128);
            dataGridView1.Rows.Add(MaxMemoryCh);
            dataGridView2.Rows.Add(50);
            dataGridView3.Rows.Add(20);
            dataGridView4.Rows.Add(20);
            ListAllSet();
            DispEdited = "";
            TitleSet();
        }

        /// <summary>
        /// Numbers and redraws every row of the four lists from the arrays, and takes the undo
        /// snapshots of the data as it now stands.
        /// </summary>
        private void ListAllSet()
        {
            ListRenumber(dataGridView1);
            ListRenumber(dataGridView2);
            ListRenumber(dataGridView3);
            ListRenumber(dataGridView4);
            ReadWrite = 200;
            for (int i = 0; i < MaxMemoryCh; i++)
            {
                SetListData(i);
            }
            ReadWrite = 0;
            MemBuffAdd();
            ScanBuffAdd();
            BankLinkBuffAdd();
            ScanLinkBuffAdd();
        }

        public static void SetBlankMem(int Row)
        {
            FreqData[Row] = "FFFFFFFF0007" + new string('0', 22);
            BankData[Row] = new string('0', 52);
            NameData[Row] = new string('0', 58);
            CommData[Row] = new string('0', 112);
        }

        private void GridDataEdit(int Row, string c1, string c2, string c3, string c4, string c5, string c6, string c7, string c8, string c9, string c10)
        {
            RowEdit(dataGridView1, Row, c1, c2, c3, c4, c5, c6, c7, c8, c9, c10);
        }

        private void ScanDataEdit(int Row, string c1, string c2, string c3, string c4, string c5, string c6, string c7, string c8)
        {
            RowEdit(dataGridView2, Row, c1, c2, c3, c4, c5, c6, c7, c8);
        }

        /// <summary>
        /// Writes the cells of a row from column 1 on. Mono raises CellValueChanged for every cell
        /// write, so the grid handlers are held off here whatever the caller has set.
        /// </summary>
        private void RowEdit(DataGridView Dgv, int Row, params string[] Cells)
        {
            int work0 = ReadWrite;
            ReadWrite = 200;
            for (int c = 0; c < Cells.Length; c++)
            {
                Dgv[c + 1, Row].Value = Cells[c];
            }
            ReadWrite = work0;
        }

        /// <summary>
        /// Redraws memory row i from FreqData, NameData, BankData and CommData. An empty channel
        /// (frequency FFFFFFFF) shows "" in every column.
        /// </summary>
        private void SetListData(int i)
        {
            if (FreqData[i].Substring(0, 8) == "FFFFFFFF")
            {
                GridDataEdit(i, "", "", "", "", "", "", "", "", "", "");
                return;
            }
            string work1 = "";
            for (int b = 0; b < 26; b++)
            {
                if (BankData[i].Substring(b << 1, 2) == "01")
                {
                    work1 += (char)('A' + b);
                }
            }
            int work2 = HexByte(CommData[i], 10);
            string work3 = "";
            if (work2 == 1 || work2 == 3)
            {
                work3 = ToneList[HexByte(CommData[i], 12)];
            }
            else if (work2 == 2 || work2 == 4)
            {
                work3 = DcsList[HexByte(CommData[i], 14)];
            }
            GridDataEdit(i, HexFreqStr(FreqData[i]), HexText(NameData[i]), ModeList[HexByte(FreqData[i], 8)], StepList[HexByte(FreqData[i], 10)],
                HexByte(FreqData[i], 12) == 0 ? OffsetStepOffChar : OffsetStepOnChar, "設定", work1, AttList[HexByte(CommData[i], 8)], SqlList[work2], work3);
        }

        /// <summary>
        /// Redraws scan program j. A zero name shows ﾌﾟﾛｸﾞﾗﾑ-NN; リンク lists the scan links that
        /// hold the program.
        /// </summary>
        private void SetScanData(int j)
        {
            string work1 = ScanData[j];
            if (work1.Substring(0, 8) == "FFFFFFFF")
            {
                ScanDataEdit(j, "", "", "", "", "", "", "", "");
                return;
            }
            string work2 = "";
            for (int k = 0; k < 20; k++)
            {
                if (MaskBit(ScanLinkDataGet(k), j))
                {
                    work2 += (work2 == "" ? "" : ",") + (k + 1).ToString("D2");
                }
            }
            ScanDataEdit(j, HexFreqStr(work1), HexFreqStr(work1.Substring(8)), ScanNameGet(j), ModeList[HexByte(work1, 16)], StepList[HexByte(work1, 18)],
                HexByte(work1, 130) == 0 ? OffsetStepOffChar : OffsetStepOnChar, "設定", work2);
        }

        public static string ScanNameGet(int j)
        {
            string work1 = HexText(ScanData[j].Substring(132, 58));
            return work1 == "" ? "ﾌﾟﾛｸﾞﾗﾑ-" + (j + 1).ToString("D2") : work1;
        }

        /// <summary>
        /// Redraws bank link k: its name (ﾊﾞﾝｸﾘﾝｸ-NN when zero), the 設定 button and the letters
        /// of the banks it holds.
        /// </summary>
        private void SetBankLinkSet(int k)
        {
            string work1 = HexText(BankLinkNameGet(k));
            string work2 = "";
            string work3 = BankLinkDataGet(k);
            for (int b = 0; b < 26; b++)
            {
                if (MaskBit(work3, b))
                {
                    work2 += (char)('A' + b);
                }
            }
            RowEdit(dataGridView4, k, work1 == "" ? "ﾊﾞﾝｸﾘﾝｸ-" + (k + 1).ToString("D2") : work1, "設定", work2);
        }

        /// <summary>
        /// Redraws scan link k: its name (ﾘﾝｸｽｷｬﾝ-NN when zero), the 設定 button and the names of
        /// the programs it holds.
        /// </summary>
        private void SetScanLinkSet(int k)
        {
            string work1 = HexText(ScanLinkNameGet(k));
            string work2 = "";
            string work3 = ScanLinkDataGet(k);
            for (int j = 0; j < 50; j++)
            {
                if (MaskBit(work3, j))
                {
                    work2 += (work2 == "" ? "" : ",") + ScanNameGet(j);
                }
            }
            RowEdit(dataGridView3, k, work1 == "" ? "ﾘﾝｸｽｷｬﾝ-" + (k + 1).ToString("D2") : work1, "設定", work2);
        }

        /// <summary>
        /// True when Mask (hex, byte n at characters 2n) has bit Bit set: byte Bit>>3, bit Bit&7.
        /// A mask of all F is an empty link and holds nothing.
        /// </summary>
        public static bool MaskBit(string Mask, int Bit)
        {
            return Mask.Replace("F", "") != "" && ((HexByte(Mask, (Bit >> 3) << 1) >> (Bit & 7)) & 1) == 1;
        }

        /// <summary>
        /// Builds a mask of Bytes bytes from the flags, bit b in byte b>>3; with no flag set the mask
        /// is all F, the empty link.
        /// </summary>
        public static string MaskMake(bool[] Bits, int Bytes)
        {
            byte[] work1 = new byte[Bytes];
            bool work2 = false;
            for (int b = 0; b < Bits.Length; b++)
            {
                if (Bits[b])
                {
                    work1[b >> 3] |= (byte)(1 << (b & 7));
                    work2 = true;
                }
            }
            return work2 ? BitConverter.ToString(work1).Replace("-", "") : new string('F', Bytes * 2);
        }

        public static int HexByte(string Hex, int Pos)
        {
            return Convert.ToInt32(Hex.Substring(Pos, 2), 16);
        }

        /// <summary>
        /// The frequency in the first 8 characters (4 bytes, little-endian Hz) as MHz text with six
        /// decimals.
        /// </summary>
        public static string HexFreqStr(string Hex)
        {
            uint work1 = Convert.ToUInt32(Hex.Substring(6, 2) + Hex.Substring(4, 2) + Hex.Substring(2, 2) + Hex.Substring(0, 2), 16);
            return (work1 / 1000000m).ToString("F6", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "145.000000" (MHz) gives the frequency in Hz as 8 hex characters, big-endian.
        /// </summary>
        public static string StrFreqHex(string Freq)
        {
            return ((uint)Math.Round(decimal.Parse(Freq, CultureInfo.InvariantCulture) * 1000000m)).ToString("X8");
        }

        /// <summary>
        /// A number in MHz from 0.1 to 1300 comes back as text with six decimals and zero as
        /// "0.000000"; anything else shows a message when Msg is set and gives back OldText.
        /// </summary>
        public static string FreqRangeCheck(string Text, string OldText, bool Msg)
        {
            decimal work1;
            if (decimal.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out work1))
            {
                if (work1 == 0)
                {
                    return "0.000000";
                }
                if (work1 >= 0.1m && work1 <= 1300m)
                {
                    return Math.Round(work1, 6).ToString("F6", CultureInfo.InvariantCulture);
                }
            }
            if (Msg)
            {
                MessageBox.Show("周波数は 0.1～1300MHz の範囲で入力してください。", "周波数", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return OldText;
        }

        /// <summary>
        /// Returns 58 hex characters, the text in Shift_JIS cut to MaxBytes without splitting a
        /// double-byte character and zero padded to 29 bytes, followed by the text that was kept.
        /// </summary>
        public static string TextLimit(string Text, int MaxBytes)
        {
            Encoding work1 = Encoding.GetEncoding("SHIFT_JIS");
            string work2 = Text;
            while (work1.GetByteCount(work2) > MaxBytes)
            {
                work2 = work2.Substring(0, work2.Length - 1);
            }
            byte[] work3 = new byte[29];
            work1.GetBytes(work2, 0, work2.Length, work3, 0);
            return BitConverter.ToString(work3).Replace("-", "") + work2;
        }

        /// <summary>
        /// Reads a name back from its Shift_JIS hex, stopping at the first zero byte.
        /// </summary>
        public static string HexText(string Hex)
        {
            byte[] work1 = new byte[Hex.Length >> 1];
            int work2 = 0;
            while (work2 < work1.Length && (work1[work2] = (byte)HexByte(Hex, work2 << 1)) != 0)
            {
                work2++;
            }
            return Encoding.GetEncoding("SHIFT_JIS").GetString(work1, 0, work2);
        }

        private void TitleSet()
        {
            Text = Application.ProductName + " - " + DispFileName + DispEdited + " [受信機タイプ " + RxModType + "]";
        }

        private void ListFocus()
        {
            TabGrid().Focus();
        }

        /// <summary>
        /// The grid of the current tab: tab 2 holds dataGridView4 and tab 3 dataGridView3.
        /// </summary>
        private DataGridView TabGrid()
        {
            DataGridView[] work1 = { dataGridView1, dataGridView2, dataGridView4, dataGridView3 };
            return work1[tabControl1.SelectedIndex];
        }

        private void StatusPanelPosSet()
        {
            panel1.Left = (ClientSize.Width - panel1.Width) / 2;
            panel1.Top = (ClientSize.Height - panel1.Height) / 2;
            panel1.BringToFront();
        }

        /// <summary>
        /// Sets MultiSelectStart to the lowest selected row and MultiSelectWidth to the number of
        /// selected rows; false when none is selected.
        /// </summary>
        private bool MultiSelectGet(DataGridView Dgv)
        {
            MultiSelectStart = Dgv.RowCount;
            MultiSelectWidth = Dgv.SelectedRows.Count;
            foreach (DataGridViewRow Row in Dgv.SelectedRows)
            {
                MultiSelectStart = Math.Min(MultiSelectStart, Row.Index);
            }
            if (MultiSelectWidth == 0)
            {
                MultiSelectStart = 0;
            }
            return MultiSelectWidth > 0;
        }

        /// <summary>
        /// The undo snapshots: each copies its working arrays into the Buff arrays and marks the
        /// data edited.
        /// </summary>
        private void MemBuffAdd()
        {
            BuffCopy(new[] { FreqData, NameData, CommData, BankData }, new[] { BuffFreqData, BuffNameData, BuffCommData, BuffBankData });
        }

        private void ScanBuffAdd()
        {
            BuffCopy(new[] { ScanData }, new[] { BuffScanData });
        }

        private void BankLinkBuffAdd()
        {
            BuffCopy(new[] { BankLinkData, BankLinkName, BankName }, new[] { BuffBankLinkData, BuffBankLinkName, BuffBankName });
        }

        private void ScanLinkBuffAdd()
        {
            BuffCopy(new[] { ScanLinkData, ScanLinkName }, new[] { BuffScanLinkData, BuffScanLinkName });
        }

        private void BuffCopy(string[][] Data, string[][] Buff)
        {
            for (int k = 0; k < Data.Length; k++)
            {
                Array.Copy(Data[k], Buff[k], Data[k].Length);
            }
            DispEdited = DispEditedStr;
            TitleSet();
        }

        /// <summary>
        /// Puts back the current tab's arrays from the Buff arrays and keeps the replaced ones
        /// there (through the Prev arrays), so a second 元に戻す gives them back.
        /// </summary>
        private void 元に戻すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[][][] work1 =
            {
                new[] { FreqData, NameData, CommData, BankData, BuffFreqData, BuffNameData, BuffCommData, BuffBankData, PrevFreqData, PrevNameData, PrevCommData, PrevBankData },
                new[] { ScanData, BuffScanData, PrevScanData },
                new[] { BankLinkData, BankLinkName, BankName, BuffBankLinkData, BuffBankLinkName, BuffBankName, PrevBankLinkData, PrevBankLinkName, PrevBankName },
                new[] { ScanLinkData, ScanLinkName, BuffScanLinkData, BuffScanLinkName, PrevScanLinkData, PrevScanLinkName },
            };
            string[][] work2 = work1[tabControl1.SelectedIndex];
            int work3 = work2.Length / 3;
            for (int k = 0; k < work3; k++)
            {
                Array.Copy(work2[k], work2[k + work3 * 2], work2[k].Length);
                Array.Copy(work2[k + work3], work2[k], work2[k].Length);
                Array.Copy(work2[k + work3 * 2], work2[k + work3], work2[k].Length);
            }
            ListRenumber(TabGrid());
            if (tabControl1.SelectedIndex == 0)
            {
                for (int i = 0; i < MaxMemoryCh; i++)
                {
                    SetListData(i);
                }
            }
            DispEdited = DispEditedStr;
            TitleSet();
        }
    }
}
