namespace RalveTor
{
    partial class TextEditDlg
    {
        /// <summary>
        /// Variable required by the designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Release any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources were released, false if unmanaged resources were released</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer required methods - Do not modify
        /// Use the code editor to modify the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.TextEditBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // TextEditBox
            // 
            this.TextEditBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextEditBox.Location = new System.Drawing.Point(0, 0);
            this.TextEditBox.Multiline = true;
            this.TextEditBox.Name = "TextEditBox";
            this.TextEditBox.ReadOnly = true;
            this.TextEditBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextEditBox.Size = new System.Drawing.Size(800, 400);
            this.TextEditBox.TabIndex = 0;
            this.TextEditBox.WordWrap = false;
            // 
            // TextEditDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.TextEditBox);
            this.Name = "TextEditDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Selected Lines";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TextEditDlg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TextEditBox;
    }
}
