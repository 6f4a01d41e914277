namespace VistaPlan
{
   partial class FrmConfig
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfig));
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.CKBReorgToShowHours = new System.Windows.Forms.CheckBox();
         this.CKBTextOnLabel = new System.Windows.Forms.CheckBox();
         this.CKBReorg = new System.Windows.Forms.CheckBox();
         this.NumPPLLabelWidth = new System.Windows.Forms.NumericUpDown();
         this.CKBFixedWidth = new System.Windows.Forms.CheckBox();
         this.label1 = new System.Windows.Forms.Label();
         this.CBFirstDayOfWorkingWeek = new System.Windows.Forms.ComboBox();
         this.toolStrip1 = new System.Windows.Forms.ToolStrip();
         this.TSBOK = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.TSBPrint = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.TSBClose = new System.Windows.Forms.ToolStripButton();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.label2 = new System.Windows.Forms.Label();
         this.CBCountry = new System.Windows.Forms.ComboBox();
         this.TabGlobale = new System.Windows.Forms.TabControl();
         this.TabOption = new System.Windows.Forms.TabPage();
         this.groupBox3 = new System.Windows.Forms.GroupBox();
         this.label5 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.CBInterval = new System.Windows.Forms.ComboBox();
         this.CBEnd = new System.Windows.Forms.ComboBox();
         this.CBStart = new System.Windows.Forms.ComboBox();
         this.TabAlertes = new System.Windows.Forms.TabPage();
         this.groupBox4 = new System.Windows.Forms.GroupBox();
         this.CKMaxPPLMonth = new System.Windows.Forms.CheckBox();
         this.CKMaxPPLWeek = new System.Windows.Forms.CheckBox();
         this.NumMaxDay = new System.Windows.Forms.NumericUpDown();
         this.NumMaxMonth = new System.Windows.Forms.NumericUpDown();
         this.NumMaxWeek = new System.Windows.Forms.NumericUpDown();
         this.CKMaxMonth = new System.Windows.Forms.CheckBox();
         this.CKMaxDay = new System.Windows.Forms.CheckBox();
         this.CKMaxWeek = new System.Windows.Forms.CheckBox();
         this.TabPOS = new System.Windows.Forms.TabPage();
         this.FLPDetail = new System.Windows.Forms.FlowLayoutPanel();
         this.LBLWarningParam = new System.Windows.Forms.Label();
         this.groupBox1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.NumPPLLabelWidth)).BeginInit();
         this.toolStrip1.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.TabGlobale.SuspendLayout();
         this.TabOption.SuspendLayout();
         this.groupBox3.SuspendLayout();
         this.TabAlertes.SuspendLayout();
         this.groupBox4.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.NumMaxDay)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.NumMaxMonth)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.NumMaxWeek)).BeginInit();
         this.TabPOS.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.CKBReorgToShowHours);
         this.groupBox1.Controls.Add(this.CKBTextOnLabel);
         this.groupBox1.Controls.Add(this.CKBReorg);
         this.groupBox1.Controls.Add(this.NumPPLLabelWidth);
         this.groupBox1.Controls.Add(this.CKBFixedWidth);
         this.groupBox1.Controls.Add(this.label1);
         this.groupBox1.Controls.Add(this.CBFirstDayOfWorkingWeek);
         this.groupBox1.Location = new System.Drawing.Point(6, 24);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(264, 199);
         this.groupBox1.TabIndex = 0;
         this.groupBox1.TabStop = false;
         // 
         // CKBReorgToShowHours
         // 
         this.CKBReorgToShowHours.AutoSize = true;
         this.CKBReorgToShowHours.Location = new System.Drawing.Point(6, 143);
         this.CKBReorgToShowHours.Name = "CKBReorgToShowHours";
         this.CKBReorgToShowHours.Size = new System.Drawing.Size(233, 17);
         this.CKBReorgToShowHours.TabIndex = 4;
         this.CKBReorgToShowHours.Text = "Empêcher les plage de masquer les horaires";
         this.CKBReorgToShowHours.UseVisualStyleBackColor = true;
         // 
         // CKBTextOnLabel
         // 
         this.CKBTextOnLabel.AutoSize = true;
         this.CKBTextOnLabel.Location = new System.Drawing.Point(6, 165);
         this.CKBTextOnLabel.Name = "CKBTextOnLabel";
         this.CKBTextOnLabel.Size = new System.Drawing.Size(256, 17);
         this.CKBTextOnLabel.TabIndex = 5;
         this.CKBTextOnLabel.Text = "Afficher le texte sur les plages (surnom et horaire)";
         this.CKBTextOnLabel.UseVisualStyleBackColor = true;
         // 
         // CKBReorg
         // 
         this.CKBReorg.AutoSize = true;
         this.CKBReorg.Location = new System.Drawing.Point(6, 128);
         this.CKBReorg.Name = "CKBReorg";
         this.CKBReorg.Size = new System.Drawing.Size(217, 17);
         this.CKBReorg.TabIndex = 3;
         this.CKBReorg.Text = "Réorganiser automatiquement les plages";
         this.CKBReorg.UseVisualStyleBackColor = true;
         // 
         // NumPPLLabelWidth
         // 
         this.NumPPLLabelWidth.Enabled = false;
         this.NumPPLLabelWidth.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
         this.NumPPLLabelWidth.Location = new System.Drawing.Point(27, 92);
         this.NumPPLLabelWidth.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
         this.NumPPLLabelWidth.Name = "NumPPLLabelWidth";
         this.NumPPLLabelWidth.Size = new System.Drawing.Size(89, 20);
         this.NumPPLLabelWidth.TabIndex = 2;
         this.NumPPLLabelWidth.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
         // 
         // CKBFixedWidth
         // 
         this.CKBFixedWidth.AutoSize = true;
         this.CKBFixedWidth.Location = new System.Drawing.Point(6, 70);
         this.CKBFixedWidth.Name = "CKBFixedWidth";
         this.CKBFixedWidth.Size = new System.Drawing.Size(206, 17);
         this.CKBFixedWidth.TabIndex = 1;
         this.CKBFixedWidth.Text = "Utiliser une largeur fixe pour les plages";
         this.CKBFixedWidth.UseVisualStyleBackColor = true;
         this.CKBFixedWidth.CheckedChanged += new System.EventHandler(this.CKBFixedWidth_CheckedChanged);
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(6, 16);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(110, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "1er jour de la semaine";
         // 
         // CBFirstDayOfWorkingWeek
         // 
         this.CBFirstDayOfWorkingWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.CBFirstDayOfWorkingWeek.FormattingEnabled = true;
         this.CBFirstDayOfWorkingWeek.Location = new System.Drawing.Point(6, 32);
         this.CBFirstDayOfWorkingWeek.Name = "CBFirstDayOfWorkingWeek";
         this.CBFirstDayOfWorkingWeek.Size = new System.Drawing.Size(218, 21);
         this.CBFirstDayOfWorkingWeek.TabIndex = 0;
         // 
         // toolStrip1
         // 
         this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBOK,
            this.toolStripSeparator1,
            this.TSBPrint,
            this.toolStripSeparator2,
            this.TSBClose});
         this.toolStrip1.Location = new System.Drawing.Point(0, 0);
         this.toolStrip1.Name = "toolStrip1";
         this.toolStrip1.Size = new System.Drawing.Size(672, 25);
         this.toolStrip1.TabIndex = 3;
         this.toolStrip1.Text = "toolStrip1";
         // 
         // TSBOK
         // 
         this.TSBOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         this.TSBOK.Image = ((System.Drawing.Image)(resources.GetObject("TSBOK.Image")));
         this.TSBOK.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.TSBOK.Name = "TSBOK";
         this.TSBOK.Size = new System.Drawing.Size(63, 22);
         this.TSBOK.Text = "Appliquer";
         this.TSBOK.Click += new System.EventHandler(this.TSBOK_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
         // 
         // TSBPrint
         // 
         this.TSBPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         this.TSBPrint.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrint.Image")));
         this.TSBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.TSBPrint.Name = "TSBPrint";
         this.TSBPrint.Size = new System.Drawing.Size(210, 22);
         this.TSBPrint.Text = "Imprimer les détails du point de vente";
         this.TSBPrint.Click += new System.EventHandler(this.TSBPrint_Click);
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
         // groupBox2
         // 
         this.groupBox2.Controls.Add(this.label2);
         this.groupBox2.Controls.Add(this.CBCountry);
         this.groupBox2.Location = new System.Drawing.Point(292, 274);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(264, 73);
         this.groupBox2.TabIndex = 4;
         this.groupBox2.TabStop = false;
         this.groupBox2.Visible = false;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(6, 16);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(142, 13);
         this.label2.TabIndex = 0;
         this.label2.Text = "Utiliser les jours férié du pays";
         // 
         // CBCountry
         // 
         this.CBCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.CBCountry.FormattingEnabled = true;
         this.CBCountry.Location = new System.Drawing.Point(9, 32);
         this.CBCountry.Name = "CBCountry";
         this.CBCountry.Size = new System.Drawing.Size(218, 21);
         this.CBCountry.TabIndex = 1;
         // 
         // TabGlobale
         // 
         this.TabGlobale.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.TabGlobale.Controls.Add(this.TabOption);
         this.TabGlobale.Controls.Add(this.TabAlertes);
         this.TabGlobale.Controls.Add(this.TabPOS);
         this.TabGlobale.Location = new System.Drawing.Point(0, 28);
         this.TabGlobale.Name = "TabGlobale";
         this.TabGlobale.SelectedIndex = 0;
         this.TabGlobale.Size = new System.Drawing.Size(672, 523);
         this.TabGlobale.TabIndex = 1;
         // 
         // TabOption
         // 
         this.TabOption.Controls.Add(this.groupBox3);
         this.TabOption.Controls.Add(this.groupBox1);
         this.TabOption.Controls.Add(this.groupBox2);
         this.TabOption.Location = new System.Drawing.Point(4, 22);
         this.TabOption.Name = "TabOption";
         this.TabOption.Padding = new System.Windows.Forms.Padding(3);
         this.TabOption.Size = new System.Drawing.Size(664, 497);
         this.TabOption.TabIndex = 0;
         this.TabOption.Text = "Options";
         this.TabOption.UseVisualStyleBackColor = true;
         // 
         // groupBox3
         // 
         this.groupBox3.Controls.Add(this.LBLWarningParam);
         this.groupBox3.Controls.Add(this.label5);
         this.groupBox3.Controls.Add(this.label4);
         this.groupBox3.Controls.Add(this.label3);
         this.groupBox3.Controls.Add(this.CBInterval);
         this.groupBox3.Controls.Add(this.CBEnd);
         this.groupBox3.Controls.Add(this.CBStart);
         this.groupBox3.Location = new System.Drawing.Point(292, 24);
         this.groupBox3.Name = "groupBox3";
         this.groupBox3.Size = new System.Drawing.Size(311, 244);
         this.groupBox3.TabIndex = 5;
         this.groupBox3.TabStop = false;
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(25, 123);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(77, 13);
         this.label5.TabIndex = 4;
         this.label5.Text = "Interval horaire";
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(25, 75);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(74, 13);
         this.label4.TabIndex = 2;
         this.label4.Text = "Fin de journée";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(25, 22);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(89, 13);
         this.label3.TabIndex = 0;
         this.label3.Text = "Début de journée";
         // 
         // CBInterval
         // 
         this.CBInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.CBInterval.FormattingEnabled = true;
         this.CBInterval.Location = new System.Drawing.Point(28, 139);
         this.CBInterval.Name = "CBInterval";
         this.CBInterval.Size = new System.Drawing.Size(121, 21);
         this.CBInterval.TabIndex = 5;
         this.CBInterval.SelectedIndexChanged += new System.EventHandler(this.CBInterval_SelectedIndexChanged);
         // 
         // CBEnd
         // 
         this.CBEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.CBEnd.FormattingEnabled = true;
         this.CBEnd.Location = new System.Drawing.Point(28, 91);
         this.CBEnd.Name = "CBEnd";
         this.CBEnd.Size = new System.Drawing.Size(121, 21);
         this.CBEnd.TabIndex = 3;
         this.CBEnd.SelectedIndexChanged += new System.EventHandler(this.CBEnd_SelectedIndexChanged);
         // 
         // CBStart
         // 
         this.CBStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.CBStart.FormattingEnabled = true;
         this.CBStart.Location = new System.Drawing.Point(28, 38);
         this.CBStart.Name = "CBStart";
         this.CBStart.Size = new System.Drawing.Size(121, 21);
         this.CBStart.TabIndex = 1;
         this.CBStart.SelectedIndexChanged += new System.EventHandler(this.CBStart_SelectedIndexChanged);
         // 
         // TabAlertes
         // 
         this.TabAlertes.Controls.Add(this.groupBox4);
         this.TabAlertes.Location = new System.Drawing.Point(4, 22);
         this.TabAlertes.Name = "TabAlertes";
         this.TabAlertes.Padding = new System.Windows.Forms.Padding(3);
         this.TabAlertes.Size = new System.Drawing.Size(664, 497);
         this.TabAlertes.TabIndex = 2;
         this.TabAlertes.Text = "Alertes";
         this.TabAlertes.UseVisualStyleBackColor = true;
         // 
         // groupBox4
         // 
         this.groupBox4.Controls.Add(this.CKMaxPPLMonth);
         this.groupBox4.Controls.Add(this.CKMaxPPLWeek);
         this.groupBox4.Controls.Add(this.NumMaxDay);
         this.groupBox4.Controls.Add(this.NumMaxMonth);
         this.groupBox4.Controls.Add(this.NumMaxWeek);
         this.groupBox4.Controls.Add(this.CKMaxMonth);
         this.groupBox4.Controls.Add(this.CKMaxDay);
         this.groupBox4.Controls.Add(this.CKMaxWeek);
         this.groupBox4.Location = new System.Drawing.Point(8, 19);
         this.groupBox4.Name = "groupBox4";
         this.groupBox4.Size = new System.Drawing.Size(360, 316);
         this.groupBox4.TabIndex = 0;
         this.groupBox4.TabStop = false;
         // 
         // CKMaxPPLMonth
         // 
         this.CKMaxPPLMonth.AutoSize = true;
         this.CKMaxPPLMonth.Location = new System.Drawing.Point(21, 138);
         this.CKMaxPPLMonth.Name = "CKMaxPPLMonth";
         this.CKMaxPPLMonth.Size = new System.Drawing.Size(220, 17);
         this.CKMaxPPLMonth.TabIndex = 0;
         this.CKMaxPPLMonth.Text = "Maximum d\'heures par mois par personne";
         this.CKMaxPPLMonth.UseVisualStyleBackColor = true;
         // 
         // CKMaxPPLWeek
         // 
         this.CKMaxPPLWeek.AutoSize = true;
         this.CKMaxPPLWeek.Location = new System.Drawing.Point(21, 115);
         this.CKMaxPPLWeek.Name = "CKMaxPPLWeek";
         this.CKMaxPPLWeek.Size = new System.Drawing.Size(238, 17);
         this.CKMaxPPLWeek.TabIndex = 6;
         this.CKMaxPPLWeek.Text = "Maximum d\'heures par semaine par personne";
         this.CKMaxPPLWeek.UseVisualStyleBackColor = true;
         // 
         // NumMaxDay
         // 
         this.NumMaxDay.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
         this.NumMaxDay.Location = new System.Drawing.Point(191, 11);
         this.NumMaxDay.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
         this.NumMaxDay.Name = "NumMaxDay";
         this.NumMaxDay.Size = new System.Drawing.Size(50, 20);
         this.NumMaxDay.TabIndex = 1;
         this.NumMaxDay.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
         // 
         // NumMaxMonth
         // 
         this.NumMaxMonth.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
         this.NumMaxMonth.Location = new System.Drawing.Point(191, 60);
         this.NumMaxMonth.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
         this.NumMaxMonth.Name = "NumMaxMonth";
         this.NumMaxMonth.Size = new System.Drawing.Size(50, 20);
         this.NumMaxMonth.TabIndex = 5;
         this.NumMaxMonth.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
         // 
         // NumMaxWeek
         // 
         this.NumMaxWeek.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
         this.NumMaxWeek.Location = new System.Drawing.Point(191, 34);
         this.NumMaxWeek.Maximum = new decimal(new int[] {
            168,
            0,
            0,
            0});
         this.NumMaxWeek.Name = "NumMaxWeek";
         this.NumMaxWeek.Size = new System.Drawing.Size(50, 20);
         this.NumMaxWeek.TabIndex = 3;
         this.NumMaxWeek.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
         // 
         // CKMaxMonth
         // 
         this.CKMaxMonth.AutoSize = true;
         this.CKMaxMonth.Location = new System.Drawing.Point(21, 61);
         this.CKMaxMonth.Name = "CKMaxMonth";
         this.CKMaxMonth.Size = new System.Drawing.Size(155, 17);
         this.CKMaxMonth.TabIndex = 4;
         this.CKMaxMonth.Text = "Maximum d\'heures par mois";
         this.CKMaxMonth.UseVisualStyleBackColor = true;
         this.CKMaxMonth.CheckedChanged += new System.EventHandler(this.CKMaxMonth_CheckedChanged);
         // 
         // CKMaxDay
         // 
         this.CKMaxDay.AutoSize = true;
         this.CKMaxDay.Location = new System.Drawing.Point(21, 12);
         this.CKMaxDay.Name = "CKMaxDay";
         this.CKMaxDay.Size = new System.Drawing.Size(154, 17);
         this.CKMaxDay.TabIndex = 0;
         this.CKMaxDay.Text = "Maximum d\'heures par Jour";
         this.CKMaxDay.UseVisualStyleBackColor = true;
         this.CKMaxDay.CheckedChanged += new System.EventHandler(this.CKMaxDay_CheckedChanged);
         // 
         // CKMaxWeek
         // 
         this.CKMaxWeek.AutoSize = true;
         this.CKMaxWeek.Location = new System.Drawing.Point(21, 35);
         this.CKMaxWeek.Name = "CKMaxWeek";
         this.CKMaxWeek.Size = new System.Drawing.Size(173, 17);
         this.CKMaxWeek.TabIndex = 2;
         this.CKMaxWeek.Text = "Maximum d\'heures par semaine";
         this.CKMaxWeek.UseVisualStyleBackColor = true;
         this.CKMaxWeek.CheckedChanged += new System.EventHandler(this.CKMaxWeek_CheckedChanged);
         // 
         // TabPOS
         // 
         this.TabPOS.Controls.Add(this.FLPDetail);
         this.TabPOS.Location = new System.Drawing.Point(4, 22);
         this.TabPOS.Name = "TabPOS";
         this.TabPOS.Padding = new System.Windows.Forms.Padding(3);
         this.TabPOS.Size = new System.Drawing.Size(664, 497);
         this.TabPOS.TabIndex = 1;
         this.TabPOS.Text = "Point de vente";
         this.TabPOS.UseVisualStyleBackColor = true;
         this.TabPOS.Click += new System.EventHandler(this.TabPOS_Click);
         // 
         // FLPDetail
         // 
         this.FLPDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.FLPDetail.Location = new System.Drawing.Point(8, 6);
         this.FLPDetail.Name = "FLPDetail";
         this.FLPDetail.Size = new System.Drawing.Size(653, 485);
         this.FLPDetail.TabIndex = 0;
         // 
         // LBLWarningParam
         // 
         this.LBLWarningParam.Location = new System.Drawing.Point(25, 166);
         this.LBLWarningParam.Name = "LBLWarningParam";
         this.LBLWarningParam.Size = new System.Drawing.Size(202, 64);
         this.LBLWarningParam.TabIndex = 6;
         this.LBLWarningParam.Text = "Attention : Changer ces paramètres peut avoir des effets non désirés";
         // 
         // FrmConfig
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(672, 553);
         this.ControlBox = false;
         this.Controls.Add(this.TabGlobale);
         this.Controls.Add(this.toolStrip1);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FrmConfig";
         this.ShowInTaskbar = false;
         this.Text = "Préférences";
         this.Load += new System.EventHandler(this.FrmConfig_Load);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.NumPPLLabelWidth)).EndInit();
         this.toolStrip1.ResumeLayout(false);
         this.toolStrip1.PerformLayout();
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.TabGlobale.ResumeLayout(false);
         this.TabOption.ResumeLayout(false);
         this.groupBox3.ResumeLayout(false);
         this.groupBox3.PerformLayout();
         this.TabAlertes.ResumeLayout(false);
         this.groupBox4.ResumeLayout(false);
         this.groupBox4.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.NumMaxDay)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.NumMaxMonth)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.NumMaxWeek)).EndInit();
         this.TabPOS.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.ComboBox CBFirstDayOfWorkingWeek;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label[] LblDetail = new System.Windows.Forms.Label[20];
      private System.Windows.Forms.TextBox[] TBDetail = new System.Windows.Forms.TextBox[20];
      private System.Windows.Forms.DateTimePicker DTPOpen;
      private System.Windows.Forms.ToolStrip toolStrip1;
      private System.Windows.Forms.ToolStripButton TSBOK;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripButton TSBClose;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.ComboBox CBCountry;
      private System.Windows.Forms.TabControl TabGlobale;
      private System.Windows.Forms.TabPage TabOption;
      private System.Windows.Forms.TabPage TabPOS;
      private System.Windows.Forms.FlowLayoutPanel FLPDetail;
      private System.Windows.Forms.ToolStripButton TSBPrint;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.CheckBox CKBFixedWidth;
      private System.Windows.Forms.NumericUpDown NumPPLLabelWidth;
      private System.Windows.Forms.CheckBox CKBReorg;
      private System.Windows.Forms.GroupBox groupBox3;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.ComboBox CBInterval;
      private System.Windows.Forms.ComboBox CBEnd;
      private System.Windows.Forms.ComboBox CBStart;
      private System.Windows.Forms.CheckBox CKBTextOnLabel;
      private System.Windows.Forms.CheckBox CKBReorgToShowHours;
      private System.Windows.Forms.TabPage TabAlertes;
      private System.Windows.Forms.GroupBox groupBox4;
      private System.Windows.Forms.NumericUpDown NumMaxDay;
      private System.Windows.Forms.NumericUpDown NumMaxMonth;
      private System.Windows.Forms.NumericUpDown NumMaxWeek;
      private System.Windows.Forms.CheckBox CKMaxMonth;
      private System.Windows.Forms.CheckBox CKMaxDay;
      private System.Windows.Forms.CheckBox CKMaxWeek;
      private System.Windows.Forms.CheckBox CKMaxPPLMonth;
      private System.Windows.Forms.CheckBox CKMaxPPLWeek;
      private System.Windows.Forms.Label LBLWarningParam;
   }
}
