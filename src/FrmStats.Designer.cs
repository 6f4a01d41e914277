namespace VistaPlan
{
    partial class FrmStats
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStats));
            this.LBLEnd = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LBLStart = new System.Windows.Forms.Label();
            this.BTGen = new System.Windows.Forms.Button();
            this.CBPPL = new System.Windows.Forms.ComboBox();
            this.DTPStop = new System.Windows.Forms.DateTimePicker();
            this.DTPStart = new System.Windows.Forms.DateTimePicker();
            this.TBListing = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBOpenExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBPrintExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CKBFullDayOnly = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // LBLEnd
            // 
            this.LBLEnd.AutoSize = true;
            this.LBLEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLEnd.Location = new System.Drawing.Point(41, 66);
            this.LBLEnd.Name = "LBLEnd";
            this.LBLEnd.Size = new System.Drawing.Size(26, 15);
            this.LBLEnd.TabIndex = 1005;
            this.LBLEnd.Text = "Fin:";
            this.LBLEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(8, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 15);
            this.label3.TabIndex = 1004;
            this.label3.Text = "Personnes:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBLStart
            // 
            this.LBLStart.AutoSize = true;
            this.LBLStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLStart.Location = new System.Drawing.Point(26, 40);
            this.LBLStart.Name = "LBLStart";
            this.LBLStart.Size = new System.Drawing.Size(41, 15);
            this.LBLStart.TabIndex = 1003;
            this.LBLStart.Text = "Début:";
            this.LBLStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BTGen
            // 
            this.BTGen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTGen.Location = new System.Drawing.Point(282, 9);
            this.BTGen.Name = "BTGen";
            this.BTGen.Size = new System.Drawing.Size(78, 21);
            this.BTGen.TabIndex = 1007;
            this.BTGen.Text = "Générer";
            this.BTGen.UseVisualStyleBackColor = true;
            this.BTGen.Click += new System.EventHandler(this.BTGen_Click);
            // 
            // CBPPL
            // 
            this.CBPPL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPPL.FormattingEnabled = true;
            this.CBPPL.Location = new System.Drawing.Point(76, 9);
            this.CBPPL.Name = "CBPPL";
            this.CBPPL.Size = new System.Drawing.Size(200, 21);
            this.CBPPL.TabIndex = 1001;
            this.CBPPL.SelectedIndexChanged += new System.EventHandler(this.CBPPL_SelectedIndexChanged);
            // 
            // DTPStop
            // 
            this.DTPStop.Location = new System.Drawing.Point(76, 62);
            this.DTPStop.Name = "DTPStop";
            this.DTPStop.Size = new System.Drawing.Size(200, 20);
            this.DTPStop.TabIndex = 1006;
            // 
            // DTPStart
            // 
            this.DTPStart.Location = new System.Drawing.Point(76, 36);
            this.DTPStart.Name = "DTPStart";
            this.DTPStart.Size = new System.Drawing.Size(200, 20);
            this.DTPStart.TabIndex = 1002;
            // 
            // TBListing
            // 
            this.TBListing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBListing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TBListing.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TBListing.Cursor = System.Windows.Forms.Cursors.Default;
            this.TBListing.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBListing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TBListing.Location = new System.Drawing.Point(12, 119);
            this.TBListing.Multiline = true;
            this.TBListing.Name = "TBListing";
            this.TBListing.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBListing.Size = new System.Drawing.Size(689, 539);
            this.TBListing.TabIndex = 1012;
            this.TBListing.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBOpenExcel,
            this.toolStripSeparator2,
            this.TSBPrintExcel,
            this.toolStripSeparator3,
            this.TSBPrint,
            this.toolStripSeparator1,
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(713, 25);
            this.toolStrip1.TabIndex = 1014;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBOpenExcel
            // 
            this.TSBOpenExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBOpenExcel.Image = ((System.Drawing.Image)(resources.GetObject("TSBOpenExcel.Image")));
            this.TSBOpenExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBOpenExcel.Name = "TSBOpenExcel";
            this.TSBOpenExcel.Size = new System.Drawing.Size(101, 22);
            this.TSBOpenExcel.Text = "Ouvrir dans Excel";
            this.TSBOpenExcel.Click += new System.EventHandler(this.TSBOpenExcel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // TSBPrintExcel
            // 
            this.TSBPrintExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBPrintExcel.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrintExcel.Image")));
            this.TSBPrintExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrintExcel.Name = "TSBPrintExcel";
            this.TSBPrintExcel.Size = new System.Drawing.Size(115, 22);
            this.TSBPrintExcel.Text = "Imprimer (via Excel)";
            this.TSBPrintExcel.Click += new System.EventHandler(this.TSBPrintExcel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // TSBPrint
            // 
            this.TSBPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBPrint.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrint.Image")));
            this.TSBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrint.Name = "TSBPrint";
            this.TSBPrint.Size = new System.Drawing.Size(60, 22);
            this.TSBPrint.Text = "Imprimer";
            this.TSBPrint.Click += new System.EventHandler(this.TSBPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.CKBFullDayOnly);
            this.groupBox2.Controls.Add(this.BTGen);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.DTPStart);
            this.groupBox2.Controls.Add(this.DTPStop);
            this.groupBox2.Controls.Add(this.LBLEnd);
            this.groupBox2.Controls.Add(this.CBPPL);
            this.groupBox2.Controls.Add(this.LBLStart);
            this.groupBox2.Location = new System.Drawing.Point(12, 23);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(689, 90);
            this.groupBox2.TabIndex = 1018;
            this.groupBox2.TabStop = false;
            // 
            // CKBFullDayOnly
            // 
            this.CKBFullDayOnly.AutoSize = true;
            this.CKBFullDayOnly.Location = new System.Drawing.Point(522, 64);
            this.CKBFullDayOnly.Name = "CKBFullDayOnly";
            this.CKBFullDayOnly.Size = new System.Drawing.Size(142, 17);
            this.CKBFullDayOnly.TabIndex = 1017;
            this.CKBFullDayOnly.Text = "Uniquement jours entiers";
            this.CKBFullDayOnly.UseVisualStyleBackColor = true;
            this.CKBFullDayOnly.Visible = false;
            // 
            // FrmStats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 670);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.TBListing);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStats";
            this.ShowInTaskbar = false;
            this.Text = "Statistiques et rapport mensuel";
            this.Load += new System.EventHandler(this.FrmStats_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LBLEnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LBLStart;
        private System.Windows.Forms.Button BTGen;
        private System.Windows.Forms.ComboBox CBPPL;
        private System.Windows.Forms.DateTimePicker DTPStop;
        private System.Windows.Forms.DateTimePicker DTPStart;
        private System.Windows.Forms.TextBox TBListing;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBPrint;
        private System.Windows.Forms.ToolStripButton TSBOpenExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton TSBPrintExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox CKBFullDayOnly;
    }
}
