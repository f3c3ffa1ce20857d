/*
 * Edits one bank link's A-Z membership and all 26 bank names, held in static Form1 state. The
 * constructor builds the controls, and the caller then runs BankLinkSet and BankNameSet to fill
 * them. OK writes all 26 names and the link mask back, then sets Form1.BankChange.
 */
using System.Windows.Forms;

namespace DJ_X100EditTool
{
    /// <summary>
    /// Banks A-Z of a bank link, and the 26 bank names.
    /// </summary>
    public partial class Form3 : Form
    {
        /// <summary>
        /// Stays -1 until BankLinkSet stores the link that OK will write back.
        /// </summary>
        private int Row = -1;
        private CheckBox[] BankCheck = new CheckBox[26];
        private TextBox[] BankText = new TextBox[26];

        public Form3()
        {
            InitializeComponent();
            for (int b = 0; b < 26; b++)
            {
                BankCheck[b] = new CheckBox();
                BankCheck[b].Text = ((char)('A' + b)).ToString();
                // Two columns of 13. b/13 picks the column, 264 px apart, and b%13 picks the row,
                // 30 px apart, so b=14 lands in column 1, row 1.
                BankCheck[b].SetBounds(8 + (b / 13) * 264, 6 + (b % 13) * 30, 40, 22);
                BankText[b] = new TextBox();
                BankText[b].SetBounds(52 + (b / 13) * 264, 6 + (b % 13) * 30, 200, 20);
                panel1.Controls.Add(BankCheck[b]);
                panel1.Controls.Add(BankText[b]);
            }
        }

        public void BankLinkSet(int Row)
        {
            this.Row = Row;
            for (int b = 0; b < 26; b++)
            {
                BankCheck[b].Checked = Form1.MaskBit(Form1.BankLinkDataGet(Row), b);
            }
        }

        public void BankNameSet()
        {
            for (int b = 0; b < 26; b++)
            {
                // Each BankName entry packs four 32-character names, so b=6 reads entry 6>>2 = 1
                // at offset (6&3)<<5 = 64.
                BankText[b].Text = Form1.HexText(Form1.BankName[b >> 2].Substring((b & 3) << 5, 32));
            }
        }

        /// <summary>
        /// Stores the link's mask (FFFFFFFF when no bank is checked) and the names, 14 bytes each.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            bool[] work1 = new bool[26];
            for (int b = 0; b < 26; b++)
            {
                work1[b] = BankCheck[b].Checked;
                string work2 = Form1.BankName[b >> 2];
                // Splices name b into its 32-character slot and keeps the entry's other three
                // names as they were.
                Form1.BankName[b >> 2] = work2.Substring(0, (b & 3) << 5) + Form1.TextLimit(BankText[b].Text, 14).Substring(0, 32) + work2.Substring(((b & 3) + 1) << 5);
            }
            Form1.BankLinkDataSet(Row, Form1.MaskMake(work1, 4));
            Form1.BankChange = true;
            DialogResult = DialogResult.OK;
        }
    }
}
