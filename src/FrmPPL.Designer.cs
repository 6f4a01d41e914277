namespace VistaPlan
{
    partial class FrmPPL
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPPL));
            this.CBPPL = new System.Windows.Forms.ComboBox();
            this.FLPGen = new System.Windows.Forms.FlowLayoutPanel();
            this.ColorDialog = new System.Windows.Forms.ColorDialog();
            this.BTAdd = new System.Windows.Forms.Button();
            this.BTDel = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.DTPStart = new System.Windows.Forms.DateTimePicker();
            this.BTMonthlyReport = new System.Windows.Forms.Button();
            this.BTActivity = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CBPPL
            // 
            this.CBPPL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPPL.FormattingEnabled = true;
            this.CBPPL.Location = new System.Drawing.Point(12, 28);
            this.CBPPL.Name = "CBPPL";
            this.CBPPL.Size = new System.Drawing.Size(306, 21);
            this.CBPPL.TabIndex = 1;
            this.CBPPL.SelectedIndexChanged += new System.EventHandler(this.CBPPL_SelectedIndexChanged);
            // 
            // FLPGen
            // 
            this.FLPGen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Bottom)));
            this.FLPGen.Location = new System.Drawing.Point(12, 56);
            this.FLPGen.Name = "FLPGen";
            this.FLPGen.Size = new System.Drawing.Size(757, 481);
            this.FLPGen.TabIndex = 2;
            // 
            // ColorDialog
            // 
            this.ColorDialog.Color = System.Drawing.Color.Red;
            // 
            // BTAdd
            // 
            this.BTAdd.Enabled = false;
            this.BTAdd.Location = new System.Drawing.Point(324, 28);
            this.BTAdd.Name = "BTAdd";
            this.BTAdd.Size = new System.Drawing.Size(27, 21);
            this.BTAdd.TabIndex = 4;
            this.BTAdd.UseVisualStyleBackColor = true;
            this.BTAdd.Click += new System.EventHandler(this.BTAdd_Click);
            // 
            // BTDel
            // 
            this.BTDel.Enabled = false;
            this.BTDel.Location = new System.Drawing.Point(357, 28);
            this.BTDel.Name = "BTDel";
            this.BTDel.Size = new System.Drawing.Size(27, 21);
            this.BTDel.TabIndex = 6;
            this.BTDel.Text = "X";
            this.BTDel.UseVisualStyleBackColor = true;
            this.BTDel.Click += new System.EventHandler(this.BTDel_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBPrint,
            this.toolStripSeparator1,
            this.TSBList,
            this.toolStripSeparator2,
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(781, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBPrint
            // 
            this.TSBPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBPrint.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrint.Image")));
            this.TSBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrint.Name = "TSBPrint";
            this.TSBPrint.Size = new System.Drawing.Size(114, 22);
            this.TSBPrint.Text = "Imprimer les détails";
            this.TSBPrint.Click += new System.EventHandler(this.TSBPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // TSBList
            // 
            this.TSBList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBList.Image = ((System.Drawing.Image)(resources.GetObject("TSBList.Image")));
            this.TSBList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBList.Name = "TSBList";
            this.TSBList.Size = new System.Drawing.Size(46, 22);
            this.TSBList.Text = "Listing";
            this.TSBList.Click += new System.EventHandler(this.TSBList_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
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
            // DTPStart
            // 
            this.DTPStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DTPStart.CustomFormat = "MMMM yyyy";
            this.DTPStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTPStart.Location = new System.Drawing.Point(538, 29);
            this.DTPStart.Name = "DTPStart";
            this.DTPStart.Size = new System.Drawing.Size(115, 20);
            this.DTPStart.TabIndex = 1003;
            // 
            // BTMonthlyReport
            // 
            this.BTMonthlyReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTMonthlyReport.Location = new System.Drawing.Point(659, 27);
            this.BTMonthlyReport.Name = "BTMonthlyReport";
            this.BTMonthlyReport.Size = new System.Drawing.Size(110, 23);
            this.BTMonthlyReport.TabIndex = 1017;
            this.BTMonthlyReport.Text = "Rapport Mensuel";
            this.BTMonthlyReport.UseVisualStyleBackColor = true;
            this.BTMonthlyReport.Click += new System.EventHandler(this.BTMonthlyReport_Click);
            // 
            // BTActivity
            // 
            this.BTActivity.Location = new System.Drawing.Point(390, 28);
            this.BTActivity.Name = "BTActivity";
            this.BTActivity.Size = new System.Drawing.Size(68, 21);
            this.BTActivity.TabIndex = 1018;
            this.BTActivity.Text = "Prés./Abs.";
            this.BTActivity.UseVisualStyleBackColor = true;
            this.BTActivity.Click += new System.EventHandler(this.BTActivity_Click);
            // 
            // FrmPPL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 549);
            this.ControlBox = false;
            this.Controls.Add(this.BTActivity);
            this.Controls.Add(this.BTMonthlyReport);
            this.Controls.Add(this.DTPStart);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.BTDel);
            this.Controls.Add(this.BTAdd);
            this.Controls.Add(this.FLPGen);
            this.Controls.Add(this.CBPPL);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPPL";
            this.ShowInTaskbar = false;
            this.Text = "Gestion du personnel";
            this.Load += new System.EventHandler(this.FrmPPL_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.ComboBox CBPPL;
        private System.Windows.Forms.FlowLayoutPanel FLPGen;
        private System.Windows.Forms.ColorDialog ColorDialog;
        private System.Windows.Forms.Button BTAdd;
        private System.Windows.Forms.Button BTDel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.ToolStripButton TSBPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DateTimePicker DTPStart;
        private System.Windows.Forms.Button BTMonthlyReport;
        private System.Windows.Forms.ToolStripButton TSBList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Button BTActivity;

    }
}
