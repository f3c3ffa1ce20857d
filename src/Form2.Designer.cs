namespace DJ_X100EditTool
{
    partial class Form2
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
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(16, 20);
            this.label1.Size = new System.Drawing.Size(70, 18);
            this.label1.Text = "ATT";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(96, 16);
            this.comboBox1.Size = new System.Drawing.Size(150, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.TabIndex = 1;
            this.label2.Location = new System.Drawing.Point(16, 54);
            this.label2.Size = new System.Drawing.Size(70, 18);
            this.label2.Text = "スケルチ";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(96, 50);
            this.comboBox2.Size = new System.Drawing.Size(150, 20);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.TabIndex = 3;
            this.label3.Location = new System.Drawing.Point(16, 88);
            this.label3.Size = new System.Drawing.Size(70, 18);
            this.label3.Text = "トーン";
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new System.Drawing.Point(96, 84);
            this.comboBox3.Size = new System.Drawing.Size(150, 20);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.TabIndex = 5;
            this.label4.Location = new System.Drawing.Point(16, 122);
            this.label4.Size = new System.Drawing.Size(70, 18);
            this.label4.Text = "DCS";
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.Location = new System.Drawing.Point(96, 118);
            this.comboBox4.Size = new System.Drawing.Size(150, 20);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.TabIndex = 7;
            this.button1.Location = new System.Drawing.Point(76, 156);
            this.button1.Size = new System.Drawing.Size(80, 26);
            this.button1.Text = "OK";
            this.button1.Name = "button1";
            this.button1.TabIndex = 8;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(166, 156);
            this.button2.Size = new System.Drawing.Size(80, 26);
            this.button2.Text = "キャンセル";
            this.button2.Name = "button2";
            this.button2.TabIndex = 9;
            // 
            // Form2
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 196);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
