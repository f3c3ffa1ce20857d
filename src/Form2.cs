using System.Windows.Forms;

namespace DJ_X100EditTool
{
    /// <summary>
    /// Settings of a memory channel or scan program: ATT, squelch, CTCSS tone and DCS code.
    /// </summary>
    public partial class Form2 : Form
    {
        private string Data;
        private int Row;

        public Form2()
        {
            InitializeComponent();
            comboBox1.Items.AddRange(Form1.AttList);
            comboBox2.Items.AddRange(Form1.SqlList);
            comboBox3.Items.AddRange(Form1.ToneList);
            comboBox4.Items.AddRange(Form1.DcsList);
        }

        /// <summary>
        /// Config holds one flag per item ("1" offered); Data is the 112-character settings
        /// block; Row >= 1000 is scan program Row - 1000, else memory channel Row.
        /// </summary>
        public void TabSet(string Config, string Data, int Row, int RxType)
        {
            this.Data = Data;
            this.Row = Row;
            ComboBox[] work1 = { comboBox1, comboBox2, comboBox3, comboBox4 };
            for (int k = 0; k < 4; k++)
            {
                int work2 = Form1.HexByte(Data, 8 + k * 2);
                work1[k].SelectedIndex = work2 < work1[k].Items.Count ? work2 : -1;
                work1[k].Enabled = Config[k] == '1';
            }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            if (Data != null)
            {
                ComboBox[] work1 = { comboBox1, comboBox2, comboBox3, comboBox4 };
                string work2 = Data.Substring(0, 8);
                for (int k = 0; k < 4; k++)
                {
                    work2 += work1[k].SelectedIndex < 0 ? Data.Substring(8 + k * 2, 2) : work1[k].SelectedIndex.ToString("X2");
                }
                work2 += Data.Substring(16);
                if (Row >= 1000)
                {
                    Form1.ScanData[Row - 1000] = Form1.ScanData[Row - 1000].Substring(0, 20) + work2 + Form1.ScanData[Row - 1000].Substring(132);
                }
                else
                {
                    Form1.CommData[Row] = work2;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
