/*
 * Lets the user pick a step for one memory channel or scan program and writes the list position as
 * two hex digits into its record in Form1's shared arrays. StepSet must run before OK is pressed.
 */
using System.Windows.Forms;

namespace DJ_X100EditTool
{
    /// <summary>
    /// Step of a memory channel (FreqData 10-11) or scan program (ScanData 18-19).
    /// </summary>
    public partial class Form9 : Form
    {
        private int Row;
        private bool Scan;

        public Form9()
        {
            InitializeComponent();
            // List position equals step number, because the StepList entries are added in order.
            listBox1.Items.AddRange(Form1.StepList);
        }

        public void StepSet(int Row, bool Scan)
        {
            this.Row = Row;
            this.Scan = Scan;
            int work1 = Form1.HexByte(Scan ? Form1.ScanData[Row] : Form1.FreqData[Row], Scan ? 18 : 10);
            // A stored step at or past StepNum leaves the list unselected instead of raising an
            // out-of-range error.
            listBox1.SelectedIndex = work1 < Form1.StepNum ? work1 : -1;
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                string work1 = listBox1.SelectedIndex.ToString("X2");
                if (Scan)
                {
                    Form1.ScanData[Row] = Form1.ScanData[Row].Substring(0, 18) + work1 + Form1.ScanData[Row].Substring(20);
                }
                else
                {
                    Form1.FreqData[Row] = Form1.FreqData[Row].Substring(0, 10) + work1 + Form1.FreqData[Row].Substring(12);
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
