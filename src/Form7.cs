/*
 * Reports the chosen write scope through the static Form1.MemWriteType rather than a return value.
 */
using System.Windows.Forms;

namespace DJ_X100EditTool
{
    /// <summary>
    /// What to write: 全データ (MemWriteType 1), メモリーチャンネルのみ (2); キャンセル leaves 0.
    /// </summary>
    public partial class Form7 : Form
    {
        public Form7()
        {
            InitializeComponent();
            // Reset on each construction so that a value left by an earlier dialog cannot outlast
            // a cancel.
            Form1.MemWriteType = 0;
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            Form1.MemWriteType = 1;
            DialogResult = DialogResult.OK;
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            Form1.MemWriteType = 2;
            DialogResult = DialogResult.OK;
        }
    }
}
