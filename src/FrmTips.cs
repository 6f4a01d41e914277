/*
 * Shows a fixed help text and lets the user choose whether it opens at start. The box starts from
 * myConfig.ShowHelpAtStartup. A click by the user copies the box's new state into that shared
 * config and rewrites the preferences file through the parent's FnSaveCFG. Closing saves nothing,
 * since nothing else on the form changes.
 */
using System;
using System.Windows.Forms;

namespace VistaPlan
{
    /// <summary>
    /// The help on how to use the planning. MainWindow shows it at start while its box
    /// "Afficher au démarrage" (myConfig.ShowHelpAtStartup) is ticked; the "Help" menu (F1) too.
    /// </summary>
    public class FrmTips : Form
    {
        /// <summary>
        /// Gives access to myConfig and FnSaveCFG. This form reads and writes the start-up choice
        /// only through it.
        /// </summary>
        private MainWindow frmParent;

        private TextBox TBTips;
        private CheckBox CKBShowAtStartup;
        private Button BTClose;

        public FrmTips(MainWindow frmParent)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            // Reflects the stored choice, so a box the user leaves alone changes neither myConfig
            // nor the file.
            this.CKBShowAtStartup.Checked = this.frmParent.myConfig.ShowHelpAtStartup;
            // Each line ends with "\r\n", the pair on which a multiline TextBox breaks its lines.
            this.TBTips.Text =
                "Bienvenue dans le planning du personnel." + "\r\n" +
                "\r\n" +
                "1. Le personnel" + "\r\n" +
                "   Cliquez sur le bouton \"Personnel\" (ou le menu Personnel > Gestion du personnel) pour ajouter" + "\r\n" +
                "   une personne : nom, prénom, surnom, couleur, dates d'entrée et de sortie..." + "\r\n" +
                "   Chaque personne reçoit un bouton à son surnom sous \"Personnel\", et un bouton \"i\" pour ses détails." + "\r\n" +
                "\r\n" +
                "2. Les plages horaires" + "\r\n" +
                "   Cliquez sur le bouton d'une personne : un bloc à sa couleur apparaît en attente." + "\r\n" +
                "   Glissez ce bloc sur un jour de la semaine, à l'heure de début voulue." + "\r\n" +
                "   Étirez le bord inférieur du bloc pour fixer l'heure de fin." + "\r\n" +
                "   Le bouton \"c\" au-dessus d'un jour copie sa journée vers d'autres jours, le bouton \"x\" l'efface." + "\r\n" +
                "\r\n" +
                "3. Les heures et les listings" + "\r\n" +
                "   Le bouton \"H\" sous un jour donne le listing de la journée, le bouton \"S\" celui de la semaine." + "\r\n" +
                "   Les boutons de chaque personne montrent ses heures de la semaine et de chaque jour." + "\r\n" +
                "   Le bouton \"A\" / \"I\" choisit si les listings sont affichés (A) ou imprimés directement (I)." + "\r\n" +
                "\r\n" +
                "4. Les contrôles" + "\r\n" +
                "   \"Valide\" passe au rouge quand une personne a deux plages qui se chevauchent ; cliquez pour le détail." + "\r\n" +
                "   \"Heures OK\" passe au rouge quand un maximum d'heures (jour, semaine, mois) est dépassé." + "\r\n" +
                "\r\n" +
                "5. Le calendrier et les absences" + "\r\n" +
                "   Cliquez sur la case sous la date d'un jour pour le marquer férié, congé scolaire ou autre." + "\r\n" +
                "   Personnel > Gestion des présences et absences : maladie, congé, chômage... par jour." + "\r\n" +
                "   Personnel > Statistiques et Rapport mensuel les comptent." + "\r\n" +
                "\r\n" +
                "6. Navigation et préférences" + "\r\n" +
                "   \"<--\" et \"-->\" changent de semaine, \"<----\" et \"---->\" de mois, \"o\" revient à aujourd'hui." + "\r\n" +
                "   Fichier > Préférences (F8) : premier jour de la semaine, heures de la journée, alertes," + "\r\n" +
                "   et le point de vente (aussi par un clic sur l'en-tête)." + "\r\n" +
                "   Cette aide s'ouvre à tout moment par la touche F1.";
        }

        /// <summary>
        /// Click fires only on user interaction, after the box has changed; the option is saved at
        /// once so that the next start sees it.
        /// </summary>
        private void CKBShowAtStartup_Click(object sender, EventArgs e)
        {
            this.frmParent.myConfig.ShowHelpAtStartup = this.CKBShowAtStartup.Checked;
            // FnSaveCFG writes every field of myConfig, so any other change already made there is
            // saved as well.
            this.frmParent.FnSaveCFG();
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Close is both AcceptButton and CancelButton and has TabIndex 0, so Enter or Escape
        /// closes the form and focus does not start in the read-only text.
        /// </summary>
        private void InitializeComponent()
        {
            this.TBTips = new System.Windows.Forms.TextBox();
            this.CKBShowAtStartup = new System.Windows.Forms.CheckBox();
            this.BTClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // TBTips
            //
            this.TBTips.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBTips.Location = new System.Drawing.Point(12, 12);
            this.TBTips.Multiline = true;
            this.TBTips.Name = "TBTips";
            this.TBTips.ReadOnly = true;
            this.TBTips.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBTips.Size = new System.Drawing.Size(660, 420);
            this.TBTips.TabIndex = 2;
            //
            // CKBShowAtStartup
            //
            this.CKBShowAtStartup.AutoSize = true;
            this.CKBShowAtStartup.Location = new System.Drawing.Point(12, 446);
            this.CKBShowAtStartup.Name = "CKBShowAtStartup";
            this.CKBShowAtStartup.Size = new System.Drawing.Size(140, 17);
            this.CKBShowAtStartup.TabIndex = 1;
            this.CKBShowAtStartup.Text = "Afficher au démarrage";
            this.CKBShowAtStartup.Click += new System.EventHandler(this.CKBShowAtStartup_Click);
            //
            // BTClose
            //
            this.BTClose.Location = new System.Drawing.Point(572, 440);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(100, 28);
            this.BTClose.TabIndex = 0;
            this.BTClose.Text = "Fermer";
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            //
            // FrmTips
            //
            this.AcceptButton = this.BTClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTClose;
            this.ClientSize = new System.Drawing.Size(684, 480);
            this.Controls.Add(this.TBTips);
            this.Controls.Add(this.CKBShowAtStartup);
            this.Controls.Add(this.BTClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTips";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aide";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
