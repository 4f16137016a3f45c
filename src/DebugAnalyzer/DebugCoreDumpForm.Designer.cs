namespace DebugAnalyzer
{
    partial class DebugCoreDumpForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.debugCmdTextBox = new System.Windows.Forms.TextBox();
            this.parseRstTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "Command:";
            // 
            // debugCmdTextBox
            // 
            this.debugCmdTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.debugCmdTextBox.Enabled = false;
            this.debugCmdTextBox.Location = new System.Drawing.Point(82, 16);
            this.debugCmdTextBox.Name = "debugCmdTextBox";
            this.debugCmdTextBox.Size = new System.Drawing.Size(781, 21);
            this.debugCmdTextBox.TabIndex = 4;
            this.debugCmdTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DebugCmdTextBox_KeyDown);
            // 
            // parseRstTextBox
            // 
            this.parseRstTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.parseRstTextBox.Location = new System.Drawing.Point(15, 51);
            this.parseRstTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.parseRstTextBox.Multiline = true;
            this.parseRstTextBox.Name = "parseRstTextBox";
            this.parseRstTextBox.ReadOnly = true;
            this.parseRstTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.parseRstTextBox.Size = new System.Drawing.Size(847, 387);
            this.parseRstTextBox.TabIndex = 5;
            // 
            // DebugCoreDumpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 462);
            this.Controls.Add(this.parseRstTextBox);
            this.Controls.Add(this.debugCmdTextBox);
            this.Controls.Add(this.label1);
            this.Name = "DebugCoreDumpForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DebugCoreDumpForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DebugCoreDumpForm_Closing);
            this.Load += new System.EventHandler(this.DebugCoreDumpForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox debugCmdTextBox;
        private System.Windows.Forms.TextBox parseRstTextBox;
    }
}
