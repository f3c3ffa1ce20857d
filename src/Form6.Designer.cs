namespace DJ_X100EditTool
{
    partial class Form6
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Size = new System.Drawing.Size(270, 36);
            this.label1.Text = "";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label2.Location = new System.Drawing.Point(16, 66);
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label2.Text = "受信機タイプ";
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.comboBox1.Location = new System.Drawing.Point(106, 62);
            this.comboBox1.Size = new System.Drawing.Size(80, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.TabIndex = 2;
            this.button1.Location = new System.Drawing.Point(116, 110);
            this.button1.Size = new System.Drawing.Size(80, 26);
            this.button1.Text = "OK";
            this.button1.Name = "button1";
            this.button1.TabIndex = 3;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(206, 110);
            this.button2.Size = new System.Drawing.Size(80, 26);
            this.button2.Text = "キャンセル";
            this.button2.Name = "button2";
            this.button2.TabIndex = 4;
            // 
            // Form6
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form6";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
