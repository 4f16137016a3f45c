namespace DebugAnalyzer
{
    partial class FilterMsgForm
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
            this.FilterMsglistView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SaveFilterLogButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // FilterMsglistView
            // 
            this.FilterMsglistView.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.FilterMsglistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.FilterMsglistView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilterMsglistView.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FilterMsglistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.FilterMsglistView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("")});
            this.FilterMsglistView.Location = new System.Drawing.Point(0, 0);
            this.FilterMsglistView.Name = "listView_Filter_Msg";
            this.FilterMsglistView.Size = new System.Drawing.Size(902, 594);
            this.FilterMsglistView.TabIndex = 0;
            this.FilterMsglistView.UseCompatibleStateImageBehavior = false;
            this.FilterMsglistView.View = System.Windows.Forms.View.Details;
            this.FilterMsglistView.SelectedIndexChanged += new System.EventHandler(this.listView_Filter_Msg_SelectedIndexChanged);
            this.FilterMsglistView.DoubleClick += new System.EventHandler(this.listView_Filter_Msg_DoubleClick);
            this.FilterMsglistView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_Filter_Msg_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "log";
            this.columnHeader1.Width = 2000;
            // 
            // SaveFilterLogButton
            // 
            this.SaveFilterLogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveFilterLogButton.Location = new System.Drawing.Point(805, 3);
            this.SaveFilterLogButton.Name = "SaveFilterLogButton";
            this.SaveFilterLogButton.Size = new System.Drawing.Size(53, 23);
            this.SaveFilterLogButton.TabIndex = 1;
            this.SaveFilterLogButton.Text = "Save";
            this.SaveFilterLogButton.UseVisualStyleBackColor = true;
            this.SaveFilterLogButton.Click += new System.EventHandler(this.SaveFilterLogButton_Click);
            // 
            // FilterMsgForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 594);
            this.Controls.Add(this.SaveFilterLogButton);
            this.Controls.Add(this.FilterMsglistView);
            this.Name = "FilterMsgForm";
            this.Text = "Log Filter";
            this.Load += new System.EventHandler(this.FilterMsgForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView FilterMsglistView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button SaveFilterLogButton;
    }
}
