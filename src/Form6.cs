using System.Windows.Forms;

namespace DJ_X100EditTool
{
    /// <summary>
    /// The program's name and version, and the receiver type (RxModType 0-3).
    /// </summary>
    public partial class Form6 : Form
    {
        /// <summary>
        /// Set when OK chose another receiver type.
        /// </summary>
        public bool Change = false;

        public Form6()
        {
            InitializeComponent();
            label1.Text = Application.ProductName + "\nバージョン " + Application.ProductVersion;
            comboBox1.SelectedIndex = Form1.RxModType;
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            if (comboBox1.SelectedIndex != Form1.RxModType)
            {
                Form1.RxModType = comboBox1.SelectedIndex;
                Change = true;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
