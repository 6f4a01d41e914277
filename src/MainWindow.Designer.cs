using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VistaPlan
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        static int NbrDaysPerWeek = 7;
        static int NbrMaxPPL = 99;
        internal static int NbrMaxCountry = 5;
        internal static int NbrMaxPoste = 4;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.MainPanel = new DoubleBufferPanel();
            this.BTHoursBeyondMax = new System.Windows.Forms.Button();
            this.BTPlanningIsValid = new System.Windows.Forms.Button();
            this.FLPHoursPPL = new System.Windows.Forms.FlowLayoutPanel();
            this.BTHours = new System.Windows.Forms.Button();
            this.BTSwitchOption = new System.Windows.Forms.Button();
            this.BTNextMonth = new System.Windows.Forms.Button();
            this.BTPrevMonth = new System.Windows.Forms.Button();
            this.BTTodayWeek = new System.Windows.Forms.Button();
            this.LBLHeader = new System.Windows.Forms.Label();
            this.BTTest = new System.Windows.Forms.Button();
            this.FLPBasePPL = new System.Windows.Forms.FlowLayoutPanel();
            this.BTPPL = new System.Windows.Forms.Button();
            this.CBFilter = new System.Windows.Forms.ComboBox();
            this.BTPrevWeek = new System.Windows.Forms.Button();
            this.BTNextWeek = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.préférencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personnelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gérerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activitésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listingRécapitulatifToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statistiquesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rapportMensuelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horaireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listingExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableauExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dimonaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.semaineAffichéeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moisEnCoursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calendrierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calendrierToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aProposToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.MainPanel.SuspendLayout();
            this.FLPHoursPPL.SuspendLayout();
            this.FLPBasePPL.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.AllowDrop = true;
            this.MainPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.MainPanel.BackColor = System.Drawing.Color.White;
            this.MainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainPanel.Controls.Add(this.BTHoursBeyondMax);
            this.MainPanel.Controls.Add(this.BTPlanningIsValid);
            this.MainPanel.Controls.Add(this.FLPHoursPPL);
            this.MainPanel.Controls.Add(this.BTNextMonth);
            this.MainPanel.Controls.Add(this.BTPrevMonth);
            this.MainPanel.Controls.Add(this.BTTodayWeek);
            this.MainPanel.Controls.Add(this.LBLHeader);
            this.MainPanel.Controls.Add(this.BTTest);
            this.MainPanel.Controls.Add(this.FLPBasePPL);
            this.MainPanel.Controls.Add(this.BTPrevWeek);
            this.MainPanel.Controls.Add(this.BTNextWeek);
            this.MainPanel.Controls.Add(this.menuStrip1);
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(1281, 548);
            this.MainPanel.TabIndex = 0;
            // 
            // BTHoursBeyondMax
            // 
            this.BTHoursBeyondMax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BTHoursBeyondMax.BackColor = System.Drawing.Color.Green;
            this.BTHoursBeyondMax.ForeColor = System.Drawing.Color.White;
            this.BTHoursBeyondMax.Location = new System.Drawing.Point(833, 27);
            this.BTHoursBeyondMax.Name = "BTHoursBeyondMax";
            this.BTHoursBeyondMax.Size = new System.Drawing.Size(75, 23);
            this.BTHoursBeyondMax.TabIndex = 21;
            this.BTHoursBeyondMax.Text = "Heures OK";
            this.BTHoursBeyondMax.UseVisualStyleBackColor = false;
            this.BTHoursBeyondMax.Click += new System.EventHandler(this.BTHoursBeyondMax_Click);
            // 
            // BTPlanningIsValid
            // 
            this.BTPlanningIsValid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BTPlanningIsValid.BackColor = System.Drawing.Color.Green;
            this.BTPlanningIsValid.ForeColor = System.Drawing.Color.White;
            this.BTPlanningIsValid.Location = new System.Drawing.Point(914, 27);
            this.BTPlanningIsValid.Name = "BTPlanningIsValid";
            this.BTPlanningIsValid.Size = new System.Drawing.Size(75, 23);
            this.BTPlanningIsValid.TabIndex = 21;
            this.BTPlanningIsValid.Text = "Valide";
            this.BTPlanningIsValid.UseVisualStyleBackColor = false;
            this.BTPlanningIsValid.Click += new System.EventHandler(this.BTPlanningIsValid_Click);
            // 
            // FLPHoursPPL
            // 
            this.FLPHoursPPL.AutoSize = true;
            this.FLPHoursPPL.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FLPHoursPPL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FLPHoursPPL.Controls.Add(this.BTHours);
            this.FLPHoursPPL.Controls.Add(this.BTSwitchOption);
            this.FLPHoursPPL.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FLPHoursPPL.Location = new System.Drawing.Point(115, 65);
            this.FLPHoursPPL.Name = "FLPHoursPPL";
            this.FLPHoursPPL.Size = new System.Drawing.Size(50, 60);
            this.FLPHoursPPL.TabIndex = 20;
            // 
            // BTHours
            // 
            this.BTHours.BackColor = System.Drawing.Color.Black;
            this.BTHours.ForeColor = System.Drawing.Color.White;
            this.BTHours.Location = new System.Drawing.Point(3, 3);
            this.BTHours.Name = "BTHours";
            this.BTHours.Size = new System.Drawing.Size(40, 23);
            this.BTHours.TabIndex = 0;
            this.BTHours.Text = "S";
            this.BTHours.UseVisualStyleBackColor = false;
            this.BTHours.Click += new System.EventHandler(this.BTHours_Click);
            // 
            // BTSwitchOption
            // 
            this.BTSwitchOption.Location = new System.Drawing.Point(3, 32);
            this.BTSwitchOption.Name = "BTSwitchOption";
            this.BTSwitchOption.Size = new System.Drawing.Size(40, 21);
            this.BTSwitchOption.TabIndex = 21;
            this.BTSwitchOption.Text = "A";
            this.BTSwitchOption.UseVisualStyleBackColor = true;
            this.BTSwitchOption.Click += new System.EventHandler(this.BTSwitchOption_Click);
            // 
            // BTNextMonth
            // 
            this.BTNextMonth.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BTNextMonth.BackColor = System.Drawing.Color.Black;
            this.BTNextMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.BTNextMonth.ForeColor = System.Drawing.Color.White;
            this.BTNextMonth.Location = new System.Drawing.Point(1209, 27);
            this.BTNextMonth.Name = "BTNextMonth";
            this.BTNextMonth.Size = new System.Drawing.Size(45, 23);
            this.BTNextMonth.TabIndex = 19;
            this.BTNextMonth.Text = "---->";
            this.BTNextMonth.UseVisualStyleBackColor = false;
            this.BTNextMonth.Click += new System.EventHandler(this.BTNextMonth_Click);
            // 
            // BTPrevMonth
            // 
            this.BTPrevMonth.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BTPrevMonth.BackColor = System.Drawing.Color.Black;
            this.BTPrevMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.BTPrevMonth.ForeColor = System.Drawing.Color.White;
            this.BTPrevMonth.Location = new System.Drawing.Point(1025, 27);
            this.BTPrevMonth.Name = "BTPrevMonth";
            this.BTPrevMonth.Size = new System.Drawing.Size(45, 23);
            this.BTPrevMonth.TabIndex = 18;
            this.BTPrevMonth.Text = "<----";
            this.BTPrevMonth.UseVisualStyleBackColor = false;
            this.BTPrevMonth.Click += new System.EventHandler(this.BTPrevMonth_Click);
            // 
            // BTTodayWeek
            // 
            this.BTTodayWeek.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BTTodayWeek.BackColor = System.Drawing.Color.Black;
            this.BTTodayWeek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.BTTodayWeek.ForeColor = System.Drawing.Color.White;
            this.BTTodayWeek.Location = new System.Drawing.Point(1125, 27);
            this.BTTodayWeek.Name = "BTTodayWeek";
            this.BTTodayWeek.Size = new System.Drawing.Size(27, 23);
            this.BTTodayWeek.TabIndex = 17;
            this.BTTodayWeek.Text = "o";
            this.BTTodayWeek.UseVisualStyleBackColor = false;
            this.BTTodayWeek.Click += new System.EventHandler(this.BTTodayWeek_Click);
            // 
            // LBLHeader
            // 
            this.LBLHeader.AutoSize = true;
            this.LBLHeader.BackColor = System.Drawing.Color.LightBlue;
            this.LBLHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.LBLHeader.Location = new System.Drawing.Point(3, 27);
            this.LBLHeader.Name = "LBLHeader";
            this.LBLHeader.Size = new System.Drawing.Size(2, 15);
            this.LBLHeader.TabIndex = 16;
            this.LBLHeader.Visible = false;
            this.LBLHeader.Click += new System.EventHandler(this.LBLHeader_Click);
            // 
            // BTTest
            // 
            this.BTTest.Location = new System.Drawing.Point(748, 27);
            this.BTTest.Name = "BTTest";
            this.BTTest.Size = new System.Drawing.Size(75, 23);
            this.BTTest.TabIndex = 13;
            this.BTTest.Text = "test";
            this.BTTest.UseVisualStyleBackColor = true;
            this.BTTest.Visible = false;
            this.BTTest.Click += new System.EventHandler(this.BTTest_Click);
            // 
            // FLPBasePPL
            // 
            this.FLPBasePPL.AutoSize = true;
            this.FLPBasePPL.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FLPBasePPL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FLPBasePPL.Controls.Add(this.BTPPL);
            this.FLPBasePPL.Controls.Add(this.CBFilter);
            this.FLPBasePPL.Location = new System.Drawing.Point(3, 65);
            this.FLPBasePPL.MaximumSize = new System.Drawing.Size(106, 900);
            this.FLPBasePPL.Name = "FLPBasePPL";
            this.FLPBasePPL.Size = new System.Drawing.Size(106, 60);
            this.FLPBasePPL.TabIndex = 12;
            // 
            // BTPPL
            // 
            this.BTPPL.BackColor = System.Drawing.Color.Black;
            this.BTPPL.ForeColor = System.Drawing.Color.White;
            this.BTPPL.Location = new System.Drawing.Point(3, 3);
            this.BTPPL.Name = "BTPPL";
            this.BTPPL.Size = new System.Drawing.Size(96, 23);
            this.BTPPL.TabIndex = 11;
            this.BTPPL.Text = "Personnel";
            this.BTPPL.UseVisualStyleBackColor = false;
            this.BTPPL.Click += new System.EventHandler(this.BTPPL_Click);
            // 
            // CBFilter
            // 
            this.CBFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBFilter.FormattingEnabled = true;
            this.CBFilter.Location = new System.Drawing.Point(3, 32);
            this.CBFilter.Name = "CBFilter";
            this.CBFilter.Size = new System.Drawing.Size(96, 21);
            this.CBFilter.TabIndex = 20;
            this.CBFilter.SelectedIndexChanged += new System.EventHandler(this.CBFilter_SelectedIndexChanged);
            // 
            // BTPrevWeek
            // 
            this.BTPrevWeek.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BTPrevWeek.BackColor = System.Drawing.Color.Black;
            this.BTPrevWeek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.BTPrevWeek.ForeColor = System.Drawing.Color.White;
            this.BTPrevWeek.Location = new System.Drawing.Point(1076, 27);
            this.BTPrevWeek.Name = "BTPrevWeek";
            this.BTPrevWeek.Size = new System.Drawing.Size(45, 23);
            this.BTPrevWeek.TabIndex = 8;
            this.BTPrevWeek.Text = "<--";
            this.BTPrevWeek.UseVisualStyleBackColor = false;
            this.BTPrevWeek.Click += new System.EventHandler(this.BTPrevWeek_Click);
            // 
            // BTNextWeek
            // 
            this.BTNextWeek.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BTNextWeek.BackColor = System.Drawing.Color.Black;
            this.BTNextWeek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.BTNextWeek.ForeColor = System.Drawing.Color.White;
            this.BTNextWeek.Location = new System.Drawing.Point(1158, 27);
            this.BTNextWeek.Name = "BTNextWeek";
            this.BTNextWeek.Size = new System.Drawing.Size(45, 23);
            this.BTNextWeek.TabIndex = 8;
            this.BTNextWeek.Text = "-->";
            this.BTNextWeek.UseVisualStyleBackColor = false;
            this.BTNextWeek.Click += new System.EventHandler(this.BTNextWeek_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fichierToolStripMenuItem,
                this.personnelToolStripMenuItem,
                this.horaireToolStripMenuItem,
                this.calendrierToolStripMenuItem,
                this.mnuBuy,
                this.aideToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1279, 24);
            this.menuStrip1.TabIndex = 15;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fichierToolStripMenuItem
            // 
            this.fichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.préférencesToolStripMenuItem,
                this.quitterToolStripMenuItem});
            this.fichierToolStripMenuItem.Name = "fichierToolStripMenuItem";
            this.fichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.fichierToolStripMenuItem.Text = "Fichier";
            // 
            // préférencesToolStripMenuItem
            // 
            this.préférencesToolStripMenuItem.Name = "préférencesToolStripMenuItem";
            this.préférencesToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.préférencesToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.préférencesToolStripMenuItem.Text = "Préférences";
            this.préférencesToolStripMenuItem.Click += new System.EventHandler(this.préférencesToolStripMenuItem_Click);
            // 
            // quitterToolStripMenuItem
            // 
            this.quitterToolStripMenuItem.Name = "quitterToolStripMenuItem";
            this.quitterToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
            this.quitterToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.quitterToolStripMenuItem.Text = "Quitter";
            this.quitterToolStripMenuItem.Click += new System.EventHandler(this.quitterToolStripMenuItem_Click);
            // 
            // personnelToolStripMenuItem
            // 
            this.personnelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.gérerToolStripMenuItem,
                this.activitésToolStripMenuItem,
                this.listingRécapitulatifToolStripMenuItem,
                this.statistiquesToolStripMenuItem,
                this.rapportMensuelToolStripMenuItem});
            this.personnelToolStripMenuItem.Name = "personnelToolStripMenuItem";
            this.personnelToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.personnelToolStripMenuItem.Text = "Personnel";
            // 
            // gérerToolStripMenuItem
            // 
            this.gérerToolStripMenuItem.Name = "gérerToolStripMenuItem";
            this.gérerToolStripMenuItem.Size = new System.Drawing.Size(254, 22);
            this.gérerToolStripMenuItem.Text = "Gestion du personnel";
            this.gérerToolStripMenuItem.Click += new System.EventHandler(this.gérerToolStripMenuItem_Click);
            // 
            // activitésToolStripMenuItem
            // 
            this.activitésToolStripMenuItem.Name = "activitésToolStripMenuItem";
            this.activitésToolStripMenuItem.Size = new System.Drawing.Size(254, 22);
            this.activitésToolStripMenuItem.Text = "Gestion des présences et absences";
            this.activitésToolStripMenuItem.Click += new System.EventHandler(this.activitésToolStripMenuItem_Click);
            // 
            // listingRécapitulatifToolStripMenuItem
            // 
            this.listingRécapitulatifToolStripMenuItem.Name = "listingRécapitulatifToolStripMenuItem";
            this.listingRécapitulatifToolStripMenuItem.Size = new System.Drawing.Size(254, 22);
            this.listingRécapitulatifToolStripMenuItem.Text = "Listing récapitulatif";
            this.listingRécapitulatifToolStripMenuItem.Click += new System.EventHandler(this.listingRécapitulatifToolStripMenuItem_Click);
            // 
            // statistiquesToolStripMenuItem
            // 
            this.statistiquesToolStripMenuItem.Name = "statistiquesToolStripMenuItem";
            this.statistiquesToolStripMenuItem.Size = new System.Drawing.Size(254, 22);
            this.statistiquesToolStripMenuItem.Text = "Statistiques";
            this.statistiquesToolStripMenuItem.Click += new System.EventHandler(this.statistiquesToolStripMenuItem_Click);
            // 
            // rapportMensuelToolStripMenuItem
            // 
            this.rapportMensuelToolStripMenuItem.Name = "rapportMensuelToolStripMenuItem";
            this.rapportMensuelToolStripMenuItem.Size = new System.Drawing.Size(254, 22);
            this.rapportMensuelToolStripMenuItem.Text = "Rapport mensuel";
            this.rapportMensuelToolStripMenuItem.Click += new System.EventHandler(this.rapportMensuelToolStripMenuItem_Click);
            // 
            // horaireToolStripMenuItem
            // 
            this.horaireToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.listingExcelToolStripMenuItem,
                this.imprimerToolStripMenuItem,
                this.dimonaToolStripMenuItem,
                this.copieToolStripMenuItem});
            this.horaireToolStripMenuItem.Name = "horaireToolStripMenuItem";
            this.horaireToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.horaireToolStripMenuItem.Text = "Horaire";
            // 
            // listingExcelToolStripMenuItem
            // 
            this.listingExcelToolStripMenuItem.Name = "listingExcelToolStripMenuItem";
            this.listingExcelToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.listingExcelToolStripMenuItem.Text = "Listing Excel";
            this.listingExcelToolStripMenuItem.Click += new System.EventHandler(this.listingExcelToolStripMenuItem_Click);
            // 
            // imprimerToolStripMenuItem
            // 
            this.imprimerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tableauExcelToolStripMenuItem,
                this.imageToolStripMenuItem});
            this.imprimerToolStripMenuItem.Name = "imprimerToolStripMenuItem";
            this.imprimerToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.imprimerToolStripMenuItem.Text = "Imprimer";
            // 
            // tableauExcelToolStripMenuItem
            // 
            this.tableauExcelToolStripMenuItem.Name = "tableauExcelToolStripMenuItem";
            this.tableauExcelToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.tableauExcelToolStripMenuItem.Text = "Tableau Excel";
            this.tableauExcelToolStripMenuItem.Click += new System.EventHandler(this.tableauExcelToolStripMenuItem_Click);
            // 
            // imageToolStripMenuItem
            // 
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.imageToolStripMenuItem.Text = "Capture d'écran";
            this.imageToolStripMenuItem.Click += new System.EventHandler(this.imageToolStripMenuItem_Click);
            // 
            // dimonaToolStripMenuItem
            // 
            this.dimonaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.semaineAffichéeToolStripMenuItem,
                this.moisEnCoursToolStripMenuItem});
            this.dimonaToolStripMenuItem.Name = "dimonaToolStripMenuItem";
            this.dimonaToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.dimonaToolStripMenuItem.Text = "Dimona";
            // 
            // semaineAffichéeToolStripMenuItem
            // 
            this.semaineAffichéeToolStripMenuItem.Name = "semaineAffichéeToolStripMenuItem";
            this.semaineAffichéeToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.semaineAffichéeToolStripMenuItem.Text = "Semaine affichée";
            this.semaineAffichéeToolStripMenuItem.Click += new System.EventHandler(this.semaineAffichéeToolStripMenuItem_Click);
            // 
            // moisEnCoursToolStripMenuItem
            // 
            this.moisEnCoursToolStripMenuItem.Name = "moisEnCoursToolStripMenuItem";
            this.moisEnCoursToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.moisEnCoursToolStripMenuItem.Text = "Mois en cours";
            this.moisEnCoursToolStripMenuItem.Click += new System.EventHandler(this.moisEnCoursToolStripMenuItem_Click);
            // 
            // copieToolStripMenuItem
            // 
            this.copieToolStripMenuItem.Name = "copieToolStripMenuItem";
            this.copieToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.copieToolStripMenuItem.Text = "Copie";
            this.copieToolStripMenuItem.Click += new System.EventHandler(this.copieToolStripMenuItem_Click);
            // 
            // calendrierToolStripMenuItem
            // 
            this.calendrierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.calendrierToolStripMenuItem1});
            this.calendrierToolStripMenuItem.Name = "calendrierToolStripMenuItem";
            this.calendrierToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.calendrierToolStripMenuItem.Text = "Calendrier";
            // 
            // calendrierToolStripMenuItem1
            // 
            this.calendrierToolStripMenuItem1.Name = "calendrierToolStripMenuItem1";
            this.calendrierToolStripMenuItem1.Size = new System.Drawing.Size(128, 22);
            this.calendrierToolStripMenuItem1.Text = "Calendrier";
            this.calendrierToolStripMenuItem1.Click += new System.EventHandler(this.calendrierToolStripMenuItem1_Click);
            // 
            // aideToolStripMenuItem
            // 
            this.aideToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.helpToolStripMenuItem,
                this.aProposToolStripMenuItem,
                this.licenceToolStripMenuItem});
            this.aideToolStripMenuItem.Name = "aideToolStripMenuItem";
            this.aideToolStripMenuItem.Size = new System.Drawing.Size(24, 20);
            this.aideToolStripMenuItem.Text = "?";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aProposToolStripMenuItem
            // 
            this.aProposToolStripMenuItem.Name = "aProposToolStripMenuItem";
            this.aProposToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aProposToolStripMenuItem.Text = "A propos";
            this.aProposToolStripMenuItem.Click += new System.EventHandler(this.aProposToolStripMenuItem_Click);
            // 
            // licenceToolStripMenuItem
            // 
            this.licenceToolStripMenuItem.Name = "licenceToolStripMenuItem";
            this.licenceToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.licenceToolStripMenuItem.Text = "Licence";
            this.licenceToolStripMenuItem.Visible = false;
            this.licenceToolStripMenuItem.Click += new System.EventHandler(this.licenceToolStripMenuItem_Click);
            // 
            // mnuBuy
            // 
            this.mnuBuy.Name = "mnuBuy";
            this.mnuBuy.Size = new System.Drawing.Size(166, 20);
            this.mnuBuy.Text = "Acheter la version complète";
            this.mnuBuy.Visible = false;
            this.mnuBuy.Click += new System.EventHandler(this.acheterToolStripMenuItem_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 546);
            this.Controls.Add(this.MainPanel);
            this.DoubleBuffered = true;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainWindow";
            this.Text = "VistaPlan";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainWindow_Closing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.ResizeEnd += new System.EventHandler(this.MainWindow_Resize);
            this.SizeChanged += new System.EventHandler(this.MainWindow_Resize);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.FLPHoursPPL.ResumeLayout(false);
            this.FLPBasePPL.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Also wired to SizeChanged, because ResizeEnd is not raised on maximize or restore.
        /// </summary>
        private void MainWindow_Resize(object sender, EventArgs e)
        {
            FnResizeDailyPanel();
        }

        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            // When ForceClose is set, closing skips saving data, settings, positions and calendar.
            if (!ForceClose)
            {
                FnSaveData();
                FnSaveCFG();
                FnSavePOS();
                FnSaveCalendar();
            }
        }
    }
}
