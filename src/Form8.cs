/*
 * Lets the user pick a mode for one memory channel or scan program and writes its number as two
 * hex digits into the record in Form1's shared arrays. ModeSet must run first, because RxModSet
 * reads Row and Scan to find the current value, and button1_Click writes back to the same record.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DJ_X100EditTool
{
    /// <summary>
    /// Mode of a memory channel (FreqData 8-9) or scan program (ScanData 16-17), from the modes
    /// that the receiver type offers.
    /// </summary>
    public partial class Form8 : Form
    {
        private int Row;
        private bool Scan;
        /// <summary>
        /// Maps list position to mode number, since empty ModeList entries are left out of the
        /// list. For example, if entries 0 and 2 are named and entry 1 is empty, it holds 0 and 2,
        /// and choosing position 1 writes "02".
        /// </summary>
        private List<int> ModeIndex = new List<int>();

        public Form8()
        {
            InitializeComponent();
        }

        public void ModeSet(int Row, bool Scan)
        {
            this.Row = Row;
            this.Scan = Scan;
        }

        public void RxModSet(int Type)
        {
            int work1 = Form1.HexByte(Scan ? Form1.ScanData[Row] : Form1.FreqData[Row], Scan ? 16 : 8);
            for (int i = 0; i < Form1.ModeCount[Type]; i++)
            {
                if (Form1.ModeList[i] != "")
                {
                    ModeIndex.Add(i);
                    listBox1.Items.Add(Form1.ModeList[i]);
                }
            }
            // A stored mode that is not in ModeIndex gives IndexOf -1, which leaves nothing
            // selected.
            listBox1.SelectedIndex = ModeIndex.IndexOf(work1);
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            // With nothing selected the record is left as it was, yet the dialog still closes with
            // OK.
            if (listBox1.SelectedIndex >= 0)
            {
                string work1 = ModeIndex[listBox1.SelectedIndex].ToString("X2");
                if (Scan)
                {
                    Form1.ScanData[Row] = Form1.ScanData[Row].Substring(0, 16) + work1 + Form1.ScanData[Row].Substring(18);
                }
                else
                {
                    Form1.FreqData[Row] = Form1.FreqData[Row].Substring(0, 8) + work1 + Form1.FreqData[Row].Substring(10);
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
