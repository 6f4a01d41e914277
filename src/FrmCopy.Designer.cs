namespace VistaPlan
{
    partial class FrmCopy
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopy));
            this.MCalTo = new System.Windows.Forms.MonthCalendar();
            this.LBLTo = new System.Windows.Forms.Label();
            this.MCalFrom = new System.Windows.Forms.MonthCalendar();
            this.LBLFrom = new System.Windows.Forms.Label();
            this.BTCopy = new System.Windows.Forms.Button();
            this.LBLStatus = new System.Windows.Forms.Label();
            this.CBFrom = new System.Windows.Forms.ComboBox();
            this.CBTo = new System.Windows.Forms.ComboBox();
            this.LBLInfo = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MCalTo
            // 
            this.MCalTo.Location = new System.Drawing.Point(362, 52);
            this.MCalTo.MaxSelectionCount = 14;
            this.MCalTo.Name = "MCalTo";
            this.MCalTo.ShowTodayCircle = false;
            this.MCalTo.TabIndex = 0;
            // 
            // LBLTo
            // 
            this.LBLTo.BackColor = System.Drawing.Color.LightBlue;
            this.LBLTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLTo.Location = new System.Drawing.Point(362, 37);
            this.LBLTo.Name = "LBLTo";
            this.LBLTo.Size = new System.Drawing.Size(227, 15);
            this.LBLTo.TabIndex = 1;
            this.LBLTo.Text = "Destination";
            // 
            // MCalFrom
            // 
            this.MCalFrom.Location = new System.Drawing.Point(9, 52);
            this.MCalFrom.MaxSelectionCount = 14;
            this.MCalFrom.Name = "MCalFrom";
            this.MCalFrom.ShowTodayCircle = false;
            this.MCalFrom.TabIndex = 2;
            // 
            // LBLFrom
            // 
            this.LBLFrom.BackColor = System.Drawing.Color.LightBlue;
            this.LBLFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLFrom.Location = new System.Drawing.Point(9, 37);
            this.LBLFrom.Name = "LBLFrom";
            this.LBLFrom.Size = new System.Drawing.Size(227, 15);
            this.LBLFrom.TabIndex = 1;
            this.LBLFrom.Text = "Origine";
            // 
            // BTCopy
            // 
            this.BTCopy.BackColor = System.Drawing.Color.LightBlue;
            this.BTCopy.Location = new System.Drawing.Point(262, 115);
            this.BTCopy.Name = "BTCopy";
            this.BTCopy.Size = new System.Drawing.Size(75, 23);
            this.BTCopy.TabIndex = 3;
            this.BTCopy.Text = ">> Copier >>";
            this.BTCopy.UseVisualStyleBackColor = false;
            this.BTCopy.Click += new System.EventHandler(this.BTCopy_Click);
            // 
            // LBLStatus
            // 
            this.LBLStatus.AutoSize = true;
            this.LBLStatus.BackColor = System.Drawing.Color.LightBlue;
            this.LBLStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLStatus.Location = new System.Drawing.Point(12, 268);
            this.LBLStatus.Name = "LBLStatus";
            this.LBLStatus.Size = new System.Drawing.Size(2, 15);
            this.LBLStatus.TabIndex = 5;
            this.LBLStatus.Visible = false;
            // 
            // CBFrom
            // 
            this.CBFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBFrom.FormattingEnabled = true;
            this.CBFrom.Location = new System.Drawing.Point(9, 235);
            this.CBFrom.Name = "CBFrom";
            this.CBFrom.Size = new System.Drawing.Size(181, 21);
            this.CBFrom.TabIndex = 6;
            this.CBFrom.SelectedIndexChanged += new System.EventHandler(this.CBFrom_SelectedIndexChanged);
            // 
            // CBTo
            // 
            this.CBTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTo.FormattingEnabled = true;
            this.CBTo.Location = new System.Drawing.Point(362, 235);
            this.CBTo.Name = "CBTo";
            this.CBTo.Size = new System.Drawing.Size(181, 21);
            this.CBTo.TabIndex = 7;
            // 
            // LBLInfo
            // 
            this.LBLInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LBLInfo.AutoSize = true;
            this.LBLInfo.BackColor = System.Drawing.Color.LightGray;
            this.LBLInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLInfo.Location = new System.Drawing.Point(9, 292);
            this.LBLInfo.Name = "LBLInfo";
            this.LBLInfo.Size = new System.Drawing.Size(43, 17);
            this.LBLInfo.TabIndex = 8;
            this.LBLInfo.Text = "label1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(604, 25);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBClose
            // 
            this.TSBClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBClose.Image = ((System.Drawing.Image)(resources.GetObject("TSBClose.Image")));
            this.TSBClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Size = new System.Drawing.Size(48, 22);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // FrmCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(604, 499);
            this.ControlBox = false;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.LBLInfo);
            this.Controls.Add(this.CBTo);
            this.Controls.Add(this.CBFrom);
            this.Controls.Add(this.LBLStatus);
            this.Controls.Add(this.BTCopy);
            this.Controls.Add(this.MCalFrom);
            this.Controls.Add(this.LBLFrom);
            this.Controls.Add(this.LBLTo);
            this.Controls.Add(this.MCalTo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCopy";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Copie d\'horaire";
            this.Load += new System.EventHandler(this.FrmCopy_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MonthCalendar MCalTo;
        private System.Windows.Forms.Label LBLTo;
        private System.Windows.Forms.MonthCalendar MCalFrom;
        private System.Windows.Forms.Label LBLFrom;
        private System.Windows.Forms.Button BTCopy;
        private System.Windows.Forms.Label LBLStatus;
        private System.Windows.Forms.ComboBox CBFrom;
        private System.Windows.Forms.ComboBox CBTo;
        private System.Windows.Forms.Label LBLInfo;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBClose;
    }
}
