/*
 * Writes the edited data to the receiver over a serial port, one 256-character block per command,
 * while timer2 polls for replies. Text read on each tick gathers in ChanData until a full
 * echo-and-reply exchange is there. The first reply must name the model, each later OK advances
 * CmdCount, and CmdCount picks the next block and its address. TxWait is cleared on each send and
 * counted up on ticks without a full reply. Success, failure and timeout all end in WriteEnd.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace DJ_X100EditTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Timer ticks since the last command went out; a reply that has not come within three
        /// seconds ends the write.
        /// </summary>
        private int TxWait = 0;

        private void 接続ToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The list is rebuilt on every opening, so it shows the ports present now, with the
            // port in ComStr ticked.
            接続ToolStripMenuItem.DropDownItems.Clear();
            foreach (string work1 in SerialPort.GetPortNames())
            {
                ToolStripMenuItem work2 = new ToolStripMenuItem(work1);
                work2.Checked = work1 == ComStr;
                接続ToolStripMenuItem.DropDownItems.Add(work2);
            }
            if (接続ToolStripMenuItem.DropDownItems.Count == 0)
            {
                // With no ports a placeholder item is shown, and clicking it leaves ComStr
                // unchanged.
                接続ToolStripMenuItem.DropDownItems.Add(接続なしToolStripMenuItem);
            }
        }

        private void 接続ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem != 接続なしToolStripMenuItem)
            {
                ComStr = e.ClickedItem.Text;
                ((ToolStripMenuItem)e.ClickedItem).Checked = true;
            }
        }

        private bool ComPortOpen(string Port)
        {
            if (Port == "")
            {
                MessageBox.Show("受信機 > 接続 でポートを選んでください。", "接続", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                serialPort1.PortName = Port;
                serialPort1.Open();
                // Old bytes are dropped so that the first text read belongs to the first command.
                serialPort1.DiscardInBuffer();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Port + " を開けません。\n" + ex.Message, "接続", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void ComPortClose()
        {
            try
            {
                serialPort1.Close();
            }
            catch (Exception)
            {
                // A port that has gone away is closed already.
            }
        }

        /// <summary>
        /// Sends a command line. A failed send is left to the reply timeout in timer2.
        /// </summary>
        private void ComTxStr(string Str)
        {
            // The timeout counts from this send.
            TxWait = 0;
            try
            {
                serialPort1.Write(Str + "\r\n");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Polls the port (Mono never raises DataReceived). Each command is echoed and then
        /// answered by one line: first the model name, then OK for each block, and the next block
        /// goes out after each OK.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                if (serialPort1.BytesToRead > 0)
                {
                    ChanData += serialPort1.ReadExisting();
                }
            }
            catch (Exception)
            {
            }
            // A full exchange "echo\r\nOK\r\n" splits into the echo, OK and an empty last part;
            // fewer than three parts means the reply is still coming.
            string[] work1 = ChanData.Split(new[] { "\r\n" }, StringSplitOptions.None);
            if (work1.Length < 3)
            {
                // 3000 / Interval ticks make three seconds; with a 100 ms interval that is 30
                // ticks.
                if (++TxWait > 3000 / timer2.Interval)
                {
                    WriteEnd("受信機から応答がありません。書き込みを中止しました。");
                }
                return;
            }
            ChanData = "";
            if (ModelCheck)
            {
                if (work1[1] != "DJ-X100")
                {
                    WriteEnd("対応していない受信機です (" + work1[1] + ")。");
                    return;
                }
                ModelCheck = false;
                // The model reply is not a block, so CmdCount is not advanced and the block for
                // its current value goes out next.
                ScanLinkDataCheck();
                label1.Text = "書き込み中...";
            }
            else if (work1[1] != "OK")
            {
                WriteEnd("書き込みに失敗しました (" + work1[1] + ")。");
                return;
            }
            else
            {
                CmdCount++;
            }
            // MemWriteType 1 writes the channels and the 63 other blocks; any other value writes
            // channels only.
            int work2 = MemWriteType == 1 ? MaxMemoryCh + 63 : MaxMemoryCh;
            // Integer percent: block 250 of 1000 shows 25.
            progressBar1.Value = 100 * CmdCount / work2;
            label2.Text = CmdCount + " / " + work2;
            if (CmdCount >= work2)
            {
                WriteEnd("書き込みが完了しました。");
                return;
            }
            // work3 numbers the blocks after the channels from 0. Channel n goes to 0x20000 +
            // n*0x80, so channel 3 goes to 0x20180. After the channels come 4 bank name blocks
            // from 0x0A600, 3 bank link name blocks, 3 scan link name blocks, the bank link masks,
            // 2 scan link mask blocks, and the 50 scan programs from 0x0C000, with program 49 at
            // 0x0D880.
            int work3 = CmdCount - MaxMemoryCh;
            int work4;
            if (work3 < 0)
            {
                work4 = 0x20000 + (CmdCount << 7);
                TxStr = FreqData[CmdCount] + BankData[CmdCount] + NameData[CmdCount] + CommData[CmdCount];
            }
            else if (work3 < 4)
            {
                work4 = 0x0A600 + (work3 << 7);
                TxStr = BankName[work3 * 2] + BankName[work3 * 2 + 1];
            }
            else if (work3 < 7)
            {
                work4 = 0x0A800 + ((work3 - 4) << 7);
                TxStr = BankLinkName[(work3 - 4) * 2] + BankLinkName[(work3 - 4) * 2 + 1];
            }
            else if (work3 < 10)
            {
                work4 = 0x0A980 + ((work3 - 7) << 7);
                TxStr = ScanLinkName[(work3 - 7) * 2] + ScanLinkName[(work3 - 7) * 2 + 1];
            }
            else if (work3 < 11)
            {
                work4 = 0x0AB00;
                TxStr = BankLinkData[0] + BankLinkData[1];
            }
            else if (work3 < 13)
            {
                work4 = 0x0AB80 + ((work3 - 11) << 7);
                TxStr = ScanLinkDataWrite[(work3 - 11) * 2] + ScanLinkDataWrite[(work3 - 11) * 2 + 1];
            }
            else
            {
                work4 = 0x0C000 + ((work3 - 13) << 7);
                TxStr = ScanData[work3 - 13];
            }
            label3.Text = "アドレス " + work4.ToString("X5");
            // Each command is AL~F, five hex address digits, W and the data, such as AL~F20000W...
            // for channel 0.
            ComTxStr("AL~F" + work4.ToString("X5") + "W" + TxStr);
        }

        /// <summary>
        /// Ends a write however it went: port closed, timer stopped, window usable again, and a
        /// message saying how it ended.
        /// </summary>
        private void WriteEnd(string Msg)
        {
            // The timer is stopped first so that no further tick sends a block.
            timer2.Enabled = false;
            ComPortClose();
            panel1.Visible = false;
            tabControl1.Enabled = true;
            menuStrip1.Enabled = true;
            // Grid edits are handled again from here.
            ReadWrite = 0;
            MessageBox.Show(Msg, "書き込み", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
