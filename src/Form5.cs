using System.Windows.Forms;

namespace DJ_X100EditTool
{
    /// <summary>
    /// The scan programs of a scan link; a program that is empty cannot be checked.
    /// </summary>
    public partial class Form5 : Form
    {
        private int Row = -1;
        private CheckBox[] ScanCheck = new CheckBox[50];

        public Form5()
        {
            InitializeComponent();
            for (int j = 0; j < 50; j++)
            {
                ScanCheck[j] = new CheckBox();
                ScanCheck[j].SetBounds(8 + (j / 25) * 264, 6 + (j % 25) * 26, 250, 22);
                panel1.Controls.Add(ScanCheck[j]);
            }
        }

        public void NameCheckSet(int Row)
        {
            this.Row = Row;
            for (int j = 0; j < 50; j++)
            {
                ScanCheck[j].Text = (j + 1).ToString("D2") + (Form1.ScanEnableList[j] ? " " + Form1.ScanNameGet(j) : "");
                ScanCheck[j].Enabled = Form1.ScanEnableList[j];
                ScanCheck[j].Checked = Form1.MaskBit(Form1.ScanLinkDataGet(Row), j);
            }
        }

        /// <summary>
        /// Stores the link's mask, all F when no program is checked.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            bool[] work1 = new bool[50];
            for (int j = 0; j < 50; j++)
            {
                work1[j] = ScanCheck[j].Checked;
            }
            Form1.ScanLinkDataSet(Row, Form1.MaskMake(work1, 8));
            Form1.BankChange = true;
            DialogResult = DialogResult.OK;
        }
    }
}
