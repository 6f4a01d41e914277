/*
 * Edits the personnel records held in the main window's myPPL array. On load it builds a
 * two-column grid of label/value controls at runtime, then fills the person picker with "NOUVEAU"
 * followed by one entry per record in myPPL order, so picker index k maps to myPPL[k-1]. Picking
 * an entry either clears the grid for a new person or copies that record into it. BTAdd writes the
 * grid back, creating a record through FnCreatePPL or updating the one found by ID, and then
 * pushes colour and active-state changes into the main window's controls. Dates travel between
 * records and pickers as yyyyMMdd strings, with 1950-01-01 and 2950-01-01 used as placeholders.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VistaPlan
{
    public partial class FrmPPL : Form
    {
        /// <summary>
        /// The main window whose myPPL records and NbrPPL count this form reads and writes
        /// directly, and whose refresh methods it calls after saving or deleting.
        /// </summary>
        internal MainWindow frmParent;

        /// <summary>
        /// Each grid is indexed [panel, row]: panel 0 is the left column and panel 1 the right.
        /// FnInitLayout fills only the slots its row rules pick, so most entries stay null. This
        /// one holds only [0,8], [1,0] and [1,1].
        /// </summary>
        private DateTimePicker[,] DTP = new DateTimePicker[2, 20];
        /// <summary>
        /// Holds only [0,16], [1,9] and [1,10].
        /// </summary>
        private NumericUpDown[,] NumUD = new NumericUpDown[2, 20];
        /// <summary>
        /// Panel 0 gets a label on rows 0 to 16 and panel 1 on rows 0 to 10.
        /// </summary>
        private Label[,] LblDetail = new Label[2, 20];
        /// <summary>
        /// Holds a text box on every labelled row that no other control type claims. In panel 1
        /// these stop at row 8.
        /// </summary>
        private TextBox[,] TBDetail = new TextBox[2, 20];
        /// <summary>
        /// The two column panels, both placed inside FLPGen.
        /// </summary>
        private FlowLayoutPanel[] FLPDetail = new FlowLayoutPanel[2];
        /// <summary>
        /// These four controls sit at fixed grid slots: CKBActive at [0,5], CBType at [0,7], CBSex
        /// at [1,3] and BTColor at [0,4]. They are created in FnInitLayout, so they stay null until
        /// Load has run.
        /// </summary>
        private CheckBox CKBActive;
        private ComboBox CBType;
        private ComboBox CBSex;
        private Button BTColor;

        private int Option;
        private int PPLNR;
        /// <summary>
        /// Channels of the colour shown on BTColor, stored by BTAdd_Click. Its edit branch reads
        /// them back to rebuild the colour.
        /// </summary>
        private int a;
        private int r;
        private int g;
        private int b;
        private string myColor;
        /// <summary>
        /// Picker index to select on load. 999 means no index was given.
        /// </summary>
        private int InitPPLIndice;
        /// <summary>
        /// Set by BTColor_Click, then read and reset by BTAdd_Click. Colour changes reach an
        /// existing record only while it is set.
        /// </summary>
        private bool BTColorClicked;
        public FrmPPL(MainWindow frmParent) {
            this.InitializeComponent();
            this.frmParent = frmParent;
            // 999 makes Load select index 0, "NOUVEAU".
            this.InitPPLIndice = 999;
        }

        public FrmPPL(MainWindow frmParent, int PPLIndice) {
            this.InitializeComponent();
            this.frmParent = frmParent;
            // PPLIndice is a myPPL index, and the +1 skips "NOUVEAU". For example, 0 becomes
            // picker index 1.
            this.InitPPLIndice = PPLIndice + 1;
        }

        /// <summary>
        /// The picker is filled first and the grid built second. Only then is an index selected,
        /// because the SelectedIndexChanged handler writes into grid controls that exist only after
        /// FnInitLayout.
        /// </summary>
        private void FrmPPL_Load(object sender, EventArgs e) {
            this.FnFillCB(this.CBPPL);
            this.FnInitLayout();
            if (this.InitPPLIndice == 999) {
                this.CBPPL.SelectedIndex = 0;
            }
            else {
                this.CBPPL.SelectedIndex = this.InitPPLIndice;
            }
        }

        /// <summary>
        /// Rebuilds the picker as "NOUVEAU" plus "first name last name" for each of the NbrPPL
        /// records, so it holds only "NOUVEAU" when NbrPPL is 0. It also puts the buttons back into
        /// new-person state.
        /// </summary>
        private void FnFillCB(ComboBox CB) {
            CB.Items.Clear();
            CB.Items.Add("NOUVEAU");
            for (int i = 0; i < this.frmParent.NbrPPL; i++) {
                CB.Items.Add(this.frmParent.myPPL[i].FName + " " + this.frmParent.myPPL[i].LName);
            }
            this.BTAdd.Text = "+";
            this.BTDel.Enabled = false;
            this.BTActivity.Enabled = false;
            this.BTMonthlyReport.Enabled = false;
            this.DTPStart.Enabled = false;
        }

        private void CBPPL_SelectedIndexChanged(object sender, EventArgs e) {
            // BTAdd starts disabled in the designer, so any selection turns it on, whether the new
            // entry or an existing one.
            this.BTAdd.Enabled = true;
            if (this.CBPPL.SelectedIndex == 0) {
                this.FnClearData();
                this.BTAdd.Text = "+";
                this.BTDel.Enabled = false;
                this.BTActivity.Enabled = false;
                this.BTMonthlyReport.Enabled = false;
                this.DTPStart.Enabled = false;
            }
            else {
                // Picker index 3, for example, loads myPPL[2]. The "V" label marks that BTAdd will
                // update rather than create.
                this.FnFillData(this.CBPPL.SelectedIndex - 1);
                this.BTAdd.Text = "V";
                this.BTDel.Enabled = true;
                this.BTActivity.Enabled = true;
                this.BTMonthlyReport.Enabled = true;
                this.DTPStart.Enabled = true;
            }
            
        }

        /// <summary>
        /// Resets the grid for a new person. It needs the controls built by FnInitLayout and a main
        /// window able to hand out a new ID.
        /// </summary>
        private void FnClearData() {
            this.BTColor.BackColor = Color.Red;
            for (int i = 0; i < 2; i++) {
                // Rows 0 to 15 cover every text box, since panel 0's last one is on row 15. The
                // null check skips slots that hold another control type or nothing.
                for (int j = 0; j < 16; j++) {
                    if (this.TBDetail[i, j] != null) {
                        this.TBDetail[i, j].Text = "";
                    }
                }
            }
            // The new ID goes into the read-only box, and BTAdd_Click passes this text to
            // FnCreatePPL.
            this.TBDetail[0, 0].Text = this.frmParent.FnReturnNewID(0).ToString();
            this.CKBActive.Checked = true;
            this.CBType.SelectedIndex = 0;
            this.CBSex.SelectedIndex = 0;

            // The birth and entry dates use 1950-01-01 and the exit date uses 2950-01-01. TSBPrint
            // prints exactly these two values as blanks.
            this.DTP[0, 8].Value = new DateTime(1950, 1, 1);
            this.DTP[1, 0].Value = new DateTime(1950, 1, 1);
            this.DTP[1, 1].Value = new DateTime(2950, 1, 1);

            this.NumUD[0, 16].Value = 0;

            this.NumUD[1, 9].Value = 0;
            this.NumUD[1, 10].Value = 0;
        }

        /// <summary>
        /// Builds both column panels row by row and then sets the label texts and combo items.
        /// </summary>
        private void FnInitLayout() {
            for (int i = 0; i < 2; i++) {
                this.FLPDetail[i] = new FlowLayoutPanel();
                // Each panel is half of FLPGen's width less 10, so the two fit side by side.
                this.FLPDetail[i].Size = new Size(this.FLPGen.Width/2 -10, this.FLPGen.Height - 10);
                this.FLPGen.Controls.Add(this.FLPDetail[i]);

                // Each row adds a label and then its value control, each half the panel width less
                // 10. With the default margins two fit per line, so the flow panel wraps after
                // every label/value pair.
                for (int j = 0; j < 17; j++) {
                    //Label invoeren
                    if ((i == 0 && j < 17) || (i == 1 && j < 11)) {
                        this.LblDetail[i, j] = new Label();
                        this.LblDetail[i, j].TextAlign = ContentAlignment.MiddleRight;
                        this.LblDetail[i, j].Size = new Size(this.FLPDetail[i].Width/2 - 10, 20);
                        this.FLPDetail[i].Controls.Add(this.LblDetail[i, j]);
                    }

                    //combo kleur, 
                    if (i == 0 && j == 4 ) {
                        // Slot [0,4] holds a button, not a text box, and its back colour is the
                        // colour that gets saved.
                        this.BTColor = new Button();
                        // Names follow the pattern "panel|row", for example "0|4".
                        this.BTColor.Name = i + "|" + j;
                        this.BTColor.Size = new Size(this.FLPDetail[i].Width / 2 - 10, 20);
                        this.BTColor.Click += new EventHandler(this.BTColor_Click);
                        this.FLPDetail[i].Controls.Add(this.BTColor);
                    }
                    else if ( i == 0 && j == 7 ) {
                        this.CBType = new ComboBox();
                        this.CBType.DropDownStyle = ComboBoxStyle.DropDownList;
                        this.CBType.Name = i + "|" + j;
                        this.CBType.Size = new Size(this.FLPDetail[i].Width / 2 - 10, 20);
                        this.FLPDetail[i].Controls.Add(this.CBType);
                    }
                    else if ( i == 1 && j == 3){
                        this.CBSex = new ComboBox();
                        this.CBSex.DropDownStyle = ComboBoxStyle.DropDownList;
                        this.CBSex.Name = i + "|" + j;
                        this.CBSex.Size = new Size(this.FLPDetail[i].Width / 2 - 10, 20);
                        this.FLPDetail[i].Controls.Add(this.CBSex);
                    }
                    //checkbox actif
                    else if (i == 0 && j == 5) {
                        this.CKBActive = new CheckBox();
                        this.CKBActive.Name = i + "|" + j;
                        this.CKBActive.Size = new Size(this.FLPDetail[i].Width / 2 - 10, 20);
                        this.CKBActive.Checked = true;
                        // The handler is on Click, not CheckedChanged. Setting Checked in code, as
                        // FnFillData and FnClearData do, therefore leaves the exit date alone.
                        this.CKBActive.Click += new EventHandler(this.CKBActive_Click);
                        this.FLPDetail[i].Controls.Add(this.CKBActive);
                    }

                    //DateTimePicker
                    else if ((i == 0 && j == 8) || (i == 1 && j == 0) || (i == 1 && j == 1)) {
                        // Only rows [0,8], [1,0] and [1,1] reach this branch.
                        this.DTP[i, j] = new DateTimePicker();
                        if (i == 0 && j == 4) {
                            this.DTP[i, j].Value = new DateTime(1950, 1, 1);
                        }
                        if (i == 1 && j == 1) {
                            // The exit date starts at the 2950 placeholder, meaning no exit.
                            this.DTP[i, j].Value = new DateTime(2950, 1, 1);
                        }
                        this.DTP[i, j].CustomFormat = "dd MMMM yyyy";
                        this.DTP[i, j].Format = DateTimePickerFormat.Custom;
                        this.DTP[i, j].Size = new Size(this.FLPDetail[i].Width / 2 - 10, 20);
                        this.FLPDetail[i].Controls.Add(this.DTP[i, j]);
                    }

                    //NumericUpDown
                    else if ((i == 0 && j == 16) || (i == 1 && j == 9) || (i == 1 && j == 10)) {
                        this.NumUD[i, j] = new NumericUpDown();
                        this.NumUD[i, j].DecimalPlaces = 1;
                        // These decimal bits give 5 with scale 1, which is 0.5. Together with
                        // DecimalPlaces 1, the value steps 0, 0.5, 1.0 and so on.
                        this.NumUD[i, j].Increment = new decimal(new int[] {5,0,0,65536});
                        this.NumUD[i, j].Size = new Size(this.FLPDetail[i].Width / 2 - 10, 20);
                        this.FLPDetail[i].Controls.Add(this.NumUD[i, j]);
                    }

                    //text
                    else if ((i == 0 && j < 17) || (i == 1 && j < 9)) {
                        this.TBDetail[i, j] = new TextBox();
                        this.TBDetail[i, j].Name = i + "|" + j;
                        this.TBDetail[i, j].Size = new Size(this.FLPDetail[i].Width/2 - 10, 20);
                        this.FLPDetail[i].Controls.Add(this.TBDetail[i, j]);
                    }

                    
                }
            }

            // The ID is the lookup key for saving and deleting, so it is shown but not edited.
            this.TBDetail[0, 0].ReadOnly = true;

            this.LblDetail[0, 0].Text = "Identifiant";
            this.LblDetail[0, 1].Text = "Nom";
            this.LblDetail[0, 2].Text = "Prénom";
            this.LblDetail[0, 3].Text = "GSM";
            this.LblDetail[0, 4].Text = "Couleur";
            this.LblDetail[0, 5].Text = "Personne active";
            this.LblDetail[0, 6].Text = "\"Surnom\" affiché dans l'horaire";

            this.LblDetail[0, 7].Text = "Type";
            this.LblDetail[0, 8].Text = "Date de Naissance";
            this.LblDetail[0, 9].Text = "Lieu de Naissance";

            this.LblDetail[0, 10].Text = "Téléphone";
            this.LblDetail[0, 11].Text = "Email";
            this.LblDetail[0, 12].Text = "Adresse";
            this.LblDetail[0, 13].Text = "Numéro";
            this.LblDetail[0, 14].Text = "Localité";
            this.LblDetail[0, 15].Text = "Code Postal";
            this.LblDetail[0, 16].Text = "Distance(KM)";
            this.LblDetail[1, 0].Text = "Date d'entrée";
            this.LblDetail[1, 1].Text = "Date de sortie";

            this.LblDetail[1, 2].Text = "Nationalité";
            this.LblDetail[1, 3].Text = "Sexe";
            this.LblDetail[1, 4].Text = "Numéro National";
            this.LblDetail[1, 5].Text = "Numéro Carte identité";
            this.LblDetail[1, 6].Text = "Numéro Carte SIS";
            this.LblDetail[1, 7].Text = "Numéro de compte";
            this.LblDetail[1, 8].Text = "Remarque";
            this.LblDetail[1, 9].Text = "Heures maximales par semaine";
            this.LblDetail[1, 10].Text = "Heures maximales par mois";

            //vul controlebox
            this.CBType.Items.Add("Ouvrier");
            this.CBType.Items.Add("Employé");
            this.CBType.Items.Add("Etudiant");
            this.CBType.Items.Add("Extra");
            // Item positions are the TypePPL values stored in records: 0 Ouvrier, 1 Employé, 2
            // Etudiant, 3 Extra. FnFillData selects by that number directly.
            this.CBType.SelectedIndex = 0;

            // The Sex value stored in records is the position here: 0 Masculin, 1 Féminin.
            this.CBSex.Items.Add("Masculin");
            this.CBSex.Items.Add("Féminin");
            this.CBSex.SelectedIndex = 0;

            // 744 is 31 × 24 and 168 is 7 × 24, the hours in a 31-day month and in a week. Without
            // these the default maximum of 100 would apply.
            this.NumUD[1, 10].Maximum = 744;
            this.NumUD[1, 9].Maximum = 168;

            // During Load this runs before any index is selected, because FnFillCB only adds
            // items, so the branch is skipped there.
            if (this.CBPPL.SelectedIndex > 0) {
                this.FnFillData(this.CBPPL.SelectedIndex);
            }
        }

        /// <summary>
        /// Unticking sets the exit date to the main window's reference date, and ticking restores
        /// the 2950 placeholder.
        /// </summary>
        private void CKBActive_Click(object sender, EventArgs e) {
            if (this.CKBActive.Checked == false) {
                this.DTP[1, 1].Value = this.frmParent.ACTUALDATEREFERENCE;
            }
            else {
                this.DTP[1, 1].Value = new DateTime(2950, 1, 1);
            }
        }

        private void BTClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Runs in BTAdd_Click before any text is copied, so saved text holds no ':'. The read-only
        /// ID box is included.
        /// </summary>
        private void FnRemoveDoublePoint() {
            for (int i = 0; i < 2; i++) {
                foreach (Control c in this.FLPDetail[i].Controls) {
                    // This compares the exact runtime type name, which matches the plain TextBox
                    // controls FnInitLayout creates.
                    if (c.GetType().Name == "TextBox") {
                        ((TextBox)c).Text = ((TextBox)c).Text.Replace(':', ' ');
                    }
                }
            }
        }

        /// <summary>
        /// Copies record PPLNR, a myPPL index rather than a picker index, into the grid.
        /// </summary>
        private void FnFillData(int PPLNR) {

            // This text is what BTAdd_Click and BTDel_Click later use to find the record.
            this.TBDetail[0, 0].Text = this.frmParent.myPPL[PPLNR].ID;
            this.TBDetail[0, 1].Text = this.frmParent.myPPL[PPLNR].LName;
            this.TBDetail[0, 2].Text = this.frmParent.myPPL[PPLNR].FName;
            this.TBDetail[0, 3].Text = this.frmParent.myPPL[PPLNR].GSM;
            this.BTColor.BackColor = this.frmParent.myPPL[PPLNR].PPLColor;
            this.CKBActive.Checked = this.frmParent.myPPL[PPLNR].Active;
            this.TBDetail[0, 6].Text = this.frmParent.myPPL[PPLNR].NickName;
            // The stored value must be a valid position in CBType, 0 to 3, or the assignment
            // throws.
            this.CBType.SelectedIndex = this.frmParent.myPPL[PPLNR].TypePPL;
            // Dates are yyyyMMdd strings cut at 0/4, 4/2 and 6/2. For example, "19850317" becomes
            // 1985, 3, 17. A shorter or non-numeric string throws here.
            this.DTP[0, 8].Value = new DateTime(int.Parse(this.frmParent.myPPL[PPLNR].BirthDay.Substring(0, 4)),
                                                int.Parse(this.frmParent.myPPL[PPLNR].BirthDay.Substring(4, 2)),
                                                int.Parse(this.frmParent.myPPL[PPLNR].BirthDay.Substring(6, 2)));
            this.TBDetail[0, 9].Text = this.frmParent.myPPL[PPLNR].BirthPlace;
            this.TBDetail[0, 12].Text = this.frmParent.myPPL[PPLNR].Address;
            this.TBDetail[0, 13].Text = this.frmParent.myPPL[PPLNR].AddressNR;
            this.TBDetail[0, 14].Text = this.frmParent.myPPL[PPLNR].City;
            this.TBDetail[0, 15].Text = this.frmParent.myPPL[PPLNR].PostCode;
            // The value must lie between the control's Minimum and Maximum or the assignment
            // throws. For this field those are the defaults, 0 and 100.
            this.NumUD[0, 16].Value = (decimal)this.frmParent.myPPL[PPLNR].KM;
            this.TBDetail[0, 10].Text = this.frmParent.myPPL[PPLNR].Phone;
            this.TBDetail[0, 11].Text = this.frmParent.myPPL[PPLNR].Email;

            this.TBDetail[1, 2].Text = this.frmParent.myPPL[PPLNR].Nationality;
            this.TBDetail[1, 4].Text = this.frmParent.myPPL[PPLNR].NNat;
            this.TBDetail[1, 5].Text = this.frmParent.myPPL[PPLNR].NID;
            this.TBDetail[1, 6].Text = this.frmParent.myPPL[PPLNR].NSIS;
            this.TBDetail[1, 7].Text = this.frmParent.myPPL[PPLNR].NCpt;
            this.CBSex.SelectedIndex = this.frmParent.myPPL[PPLNR].Sex;
            this.TBDetail[1, 8].Text = this.frmParent.myPPL[PPLNR].Remark;
            this.DTP[1, 0].Value = new DateTime(int.Parse(this.frmParent.myPPL[PPLNR].DateIN.Substring(0, 4)),
                                                int.Parse(this.frmParent.myPPL[PPLNR].DateIN.Substring(4, 2)),
                                                int.Parse(this.frmParent.myPPL[PPLNR].DateIN.Substring(6, 2)));
            this.DTP[1, 1].Value = new DateTime(int.Parse(this.frmParent.myPPL[PPLNR].DateOUT.Substring(0, 4)),
                                                int.Parse(this.frmParent.myPPL[PPLNR].DateOUT.Substring(4, 2)),
                                                int.Parse(this.frmParent.myPPL[PPLNR].DateOUT.Substring(6, 2)));
            // Limited to 168 here and to 744 for the monthly value, as set in FnInitLayout.
            this.NumUD[1, 9].Value = (decimal)this.frmParent.myPPL[PPLNR].MaxHourWeek;
            this.NumUD[1, 10].Value = (decimal)this.frmParent.myPPL[PPLNR].MaxHourMonth;
        }

        private void BTColor_Click(object sender, EventArgs e) {
            // The flag is set before the dialog opens, so it stays set even when the dialog is
            // cancelled. In that case the colour shown, which is saved, stays as it was.
            this.BTColorClicked = true;
            if (this.ColorDialog.ShowDialog() == DialogResult.OK) {
                this.BTColor.BackColor = this.ColorDialog.Color;
            }
        }

        /// <summary>
        /// Saves the grid. Picker index 0 creates a person, and any other index updates the record
        /// whose ID is shown. On success it rebuilds the picker and returns to the empty new-person
        /// state.
        /// </summary>
        private void BTAdd_Click(object sender, EventArgs e) {
            // Both last name (row 1) and first name (row 2) are required.
            if (this.TBDetail[0, 1].Text == "" || this.TBDetail[0, 2].Text == "") {
                MessageBox.Show("Veuillez introduire un nom et prénom", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // The editor keeps what was typed, so the user can complete it.
                return;
            }
            else {
                // Colons are stripped first so every text copied below is already cleaned.
                this.FnRemoveDoublePoint();
                // The colour is the one BTColor shows. For example, red gives a=255, r=255, g=0,
                // b=0 and the string "255:255:0:0".
                this.a = this.BTColor.BackColor.A;
                this.r = this.BTColor.BackColor.R;
                this.g = this.BTColor.BackColor.G;
                this.b = this.BTColor.BackColor.B;
                // This local string is what FnCreatePPL receives. The fields a, r, g, b stay set
                // for the edit branch.
                string myColor = this.a + ":" + this.r + ":" + this.g + ":" + this.b;


                // Index 0 is "NOUVEAU", so this branch creates.
                if (this.CBPPL.SelectedIndex == 0) {
                    // An empty nickname falls back to the first name. The text box is filled too,
                    // so the value saved and the value shown agree.
                    if (this.TBDetail[0, 6].Text == "") {
                        this.TBDetail[0, 6].Text = this.TBDetail[0, 2].Text;
                    }
                    this.frmParent.FnCreatePPL(this.TBDetail[0, 0].Text, this.TBDetail[0, 1].Text, this.TBDetail[0, 2].Text, myColor, this.CKBActive.Checked, this.TBDetail[0, 6].Text);

                    // The code relies on FnCreatePPL having appended the new record at index
                    // NbrPPL - 1, and it fills the remaining fields there.
                    int LastNR = this.frmParent.NbrPPL - 1;
                    
                    this.frmParent.myPPL[LastNR].GSM = this.TBDetail[0, 3].Text;
                    this.frmParent.myPPL[LastNR].TypePPL = this.CBType.SelectedIndex;
                    this.frmParent.myPPL[LastNR].BirthDay = this.DTP[0, 8].Value.ToString("yyyyMMdd");
                    this.frmParent.myPPL[LastNR].BirthPlace = this.TBDetail[0, 9].Text;
                    this.frmParent.myPPL[LastNR].Address = this.TBDetail[0, 12].Text;
                    this.frmParent.myPPL[LastNR].AddressNR = this.TBDetail[0, 13].Text;
                    this.frmParent.myPPL[LastNR].City = this.TBDetail[0, 14].Text;
                    this.frmParent.myPPL[LastNR].PostCode = this.TBDetail[0, 15].Text;
                    this.frmParent.myPPL[LastNR].KM = (float)this.NumUD[0, 16].Value;
                    this.frmParent.myPPL[LastNR].Phone = this.TBDetail[0, 10].Text;
                    this.frmParent.myPPL[LastNR].Email = this.TBDetail[0, 11].Text;

                    this.frmParent.myPPL[LastNR].Nationality = this.TBDetail[1, 2].Text;
                    this.frmParent.myPPL[LastNR].NNat = this.TBDetail[1, 4].Text;
                    this.frmParent.myPPL[LastNR].NID = this.TBDetail[1, 5].Text;
                    this.frmParent.myPPL[LastNR].NSIS = this.TBDetail[1, 6].Text;
                    this.frmParent.myPPL[LastNR].NCpt = this.TBDetail[1, 7].Text;
                    this.frmParent.myPPL[LastNR].Sex = this.CBSex.SelectedIndex;
                    this.frmParent.myPPL[LastNR].Remark = this.TBDetail[1, 8].Text;
                    this.frmParent.myPPL[LastNR].DateIN = this.DTP[1, 0].Value.ToString("yyyyMMdd");
                    // This is the 2950 placeholder unless the user unticked the active box, which
                    // sets it to the reference date.
                    this.frmParent.myPPL[LastNR].DateOUT = this.DTP[1, 1].Value.ToString("yyyyMMdd");
                    this.frmParent.myPPL[LastNR].MaxHourWeek = (float)this.NumUD[1, 9].Value;
                    this.frmParent.myPPL[LastNR].MaxHourMonth = (float)this.NumUD[1, 10].Value;
                }
                else {
                    // The record is found by the ID text, not by the picker index.
                    int tmpPPLNR = this.frmParent.FnReturnIndice(0, this.TBDetail[0, 0].Text);
                    // The previous active flag and exit date are kept so the test further down can
                    // tell whether either changed.
                    bool tmpTestActivePPL = this.frmParent.myPPL[tmpPPLNR].Active;
                    this.frmParent.myPPL[tmpPPLNR].LName = this.TBDetail[0, 1].Text;
                    this.frmParent.myPPL[tmpPPLNR].FName = this.TBDetail[0, 2].Text;
                    this.frmParent.myPPL[tmpPPLNR].GSM = this.TBDetail[0, 3].Text;
                    this.frmParent.myPPL[tmpPPLNR].Active = this.CKBActive.Checked;
                    if (this.TBDetail[0, 6].Text == "") {
                        this.TBDetail[0, 6].Text = this.TBDetail[0, 2].Text;
                    }
                    this.frmParent.myPPL[tmpPPLNR].NickName = this.TBDetail[0, 6].Text;
                    // Called after the nickname is stored, so the main window sees the new value.
                    this.frmParent.FnRefreshNickName(tmpPPLNR);
                    string tmpDateOUT = this.frmParent.myPPL[tmpPPLNR].DateOUT;
                    // The new exit date is written before the comparison below so that the
                    // comparison sees it.
                    this.frmParent.myPPL[tmpPPLNR].DateOUT = this.DTP[1, 1].Value.ToString("yyyyMMdd");
                    
                    // Without a click on BTColor the stored colour stays untouched, even though a,
                    // r, g, b were just read from the button.
                    if (this.BTColorClicked == true) {
                        this.frmParent.myPPL[tmpPPLNR].ColorA = this.a;
                        this.frmParent.myPPL[tmpPPLNR].ColorR = this.r;
                        this.frmParent.myPPL[tmpPPLNR].ColorG = this.g;
                        this.frmParent.myPPL[tmpPPLNR].ColorB = this.b;
                        this.frmParent.myPPL[tmpPPLNR].PPLColor = Color.FromArgb(a, r, g, b);

                        // The new colour is copied onto this person's buttons in the main window,
                        // one per used weekday, and onto every non-null schedule label listed in
                        // NbrLBLperPPL.
                        this.frmParent.BTCreatePPL[tmpPPLNR].BackColor = this.frmParent.myPPL[tmpPPLNR].PPLColor;
                        this.frmParent.BTInfoPPL[tmpPPLNR].BackColor = this.frmParent.myPPL[tmpPPLNR].PPLColor;
                       

                        for (int i = 0; i < this.frmParent.NbrDaysPerWeekUse; i++) {
                            this.frmParent.BTPPLDailyHours[i, tmpPPLNR].BackColor = this.frmParent.myPPL[tmpPPLNR].PPLColor;
                        }

                        this.frmParent.BTPPLHours[tmpPPLNR].BackColor = this.frmParent.myPPL[tmpPPLNR].PPLColor;
                        //refresh all labels
                        for (int i = 0; i < this.frmParent.NbrLBLperPPL[tmpPPLNR]; i++) {
                            if (this.frmParent.myPPLLabel[tmpPPLNR, i] != null) {
                                this.frmParent.myPPLLabel[tmpPPLNR, i].BackColor = this.frmParent.myPPL[tmpPPLNR].PPLColor;
                            }
                        }
                    
                    }

                    // The main window's views are refreshed only when the active flag or the exit
                    // date changed.
                    if (tmpTestActivePPL != this.frmParent.myPPL[tmpPPLNR].Active || tmpDateOUT != this.frmParent.myPPL[tmpPPLNR].DateOUT) {
                        if (this.frmParent.myPPL[tmpPPLNR].Active == true) {
                            this.frmParent.FnShowHideBTPPLBasedOnActiveDatePerPPL(tmpPPLNR);
                            this.frmParent.FnShowPlages();
                            this.frmParent.FnRefreshBTPPLHours();
                        }
                        else {
                            // For a person now inactive, their plages are cleaned up before the
                            // buttons are shown or hidden and the hours recomputed.
                            this.frmParent.FnCleanUpPlagesWhenInactivate(tmpPPLNR);
                            this.frmParent.FnShowHideBTPPLBasedOnActiveDatePerPPL(tmpPPLNR);
                            this.frmParent.FnRefreshBTPPLHours();
                        }
                    }
                    // The remaining fields are copied without affecting the main window's views.
                    this.frmParent.myPPL[tmpPPLNR].TypePPL = this.CBType.SelectedIndex;
                    this.frmParent.myPPL[tmpPPLNR].BirthDay = this.DTP[0, 8].Value.ToString("yyyyMMdd");
                    this.frmParent.myPPL[tmpPPLNR].BirthPlace = this.TBDetail[0, 9].Text;
                    this.frmParent.myPPL[tmpPPLNR].Address = this.TBDetail[0, 12].Text;
                    this.frmParent.myPPL[tmpPPLNR].AddressNR = this.TBDetail[0, 13].Text;
                    this.frmParent.myPPL[tmpPPLNR].City = this.TBDetail[0, 14].Text;
                    this.frmParent.myPPL[tmpPPLNR].PostCode = this.TBDetail[0, 15].Text;
                    this.frmParent.myPPL[tmpPPLNR].KM = (float)this.NumUD[0, 16].Value;
                    this.frmParent.myPPL[tmpPPLNR].Phone = this.TBDetail[0, 10].Text;
                    this.frmParent.myPPL[tmpPPLNR].Email = this.TBDetail[0, 11].Text;
                    
                    this.frmParent.myPPL[tmpPPLNR].Nationality = this.TBDetail[1, 2].Text;
                    this.frmParent.myPPL[tmpPPLNR].NNat = this.TBDetail[1, 4].Text;
                    this.frmParent.myPPL[tmpPPLNR].NID = this.TBDetail[1, 5].Text;
                    this.frmParent.myPPL[tmpPPLNR].NSIS = this.TBDetail[1, 6].Text;
                    this.frmParent.myPPL[tmpPPLNR].NCpt = this.TBDetail[1, 7].Text;
                    this.frmParent.myPPL[tmpPPLNR].Sex = this.CBSex.SelectedIndex;
                    this.frmParent.myPPL[tmpPPLNR].Remark = this.TBDetail[1, 8].Text;
                    this.frmParent.myPPL[tmpPPLNR].MaxHourWeek = (float)this.NumUD[1, 9].Value;
                    this.frmParent.myPPL[tmpPPLNR].MaxHourMonth = (float)this.NumUD[1, 10].Value;
                    this.frmParent.myPPL[tmpPPLNR].DateIN = this.DTP[1, 0].Value.ToString("yyyyMMdd");
                   
                }

                // Reset so the next record edited does not take a colour unless BTColor is clicked
                // again.
                this.BTColorClicked = false;
                
                // Rebuilding the picker picks up a changed or new name. It also disables the
                // person-specific buttons until the reset below selects "NOUVEAU".
                this.FnFillCB(this.CBPPL);
                this.FnClearData();
                
            }

            //Reset combobox
            this.CBPPL.SelectedIndex = 0;
        }

        /// <summary>
        /// After a Yes confirmation, removes the shown person by ID and then returns to the
        /// new-person state. This button is enabled only while an existing person is selected.
        /// </summary>
        private void BTDel_Click(object sender, EventArgs e) {

            if (MessageBox.Show("Voulez vous supprimer la personne :" + this.TBDetail[0, 1].Text + " " + this.TBDetail[0, 2].Text + " ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                this.frmParent.FnDelPPL(this.TBDetail[0, 0].Text);
                this.FnFillCB(this.CBPPL);
                // The main window's filter list is rebuilt as well, so the deleted person no
                // longer appears there.
                this.frmParent.FnFillCBFilter();
                this.FnClearData();
                this.CBPPL.SelectedIndex = 0;
            }
        }

        private void TSBClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Builds a text sheet of the current grid. Each label starts a line padded to 40
        /// characters and its control's value follows after " : ". For example, "Nom" becomes "Nom"
        /// plus 37 spaces, then " : " and the last name.
        /// </summary>
        private void TSBPrint_Click(object sender, EventArgs e) {
            string tmpTxt = string.Empty;
            for (int i = 0; i < 2; i++) {
                foreach (Control c in this.FLPDetail[i].Controls) {
                    if (c.GetType().Name == "Label") {
                        // The colour row's label is skipped. Its button matches none of the
                        // branches below, so that row prints nothing.
                        if (((Label)c).Text.ToLower().Contains("couleur")) { }
                        else { tmpTxt += "\r\n" + ((Label)c).Text.PadRight(40); }
                    }
                    else if (c.GetType().Name == "TextBox") {
                        tmpTxt += " : " + ((TextBox)c).Text;
                    }
                    else if (c.GetType().Name == "DateTimePicker") {
                        // The two placeholder dates print as an empty value, and real dates print
                        // as dd/MM/yyyy.
                        if (((DateTimePicker)c).Value.ToString("yyyyMMdd") != "19500101" && ((DateTimePicker)c).Value.ToString("yyyyMMdd") != "29500101") {
                            tmpTxt += " : " + ((DateTimePicker)c).Value.ToString("dd/MM/yyyy");
                        }
                        else { tmpTxt += " : "; }
                    }
                    else if (c.GetType().Name == "ComboBox") {
                        tmpTxt += " : " + ((ComboBox)c).Text;
                    }
                    else if (c.GetType().Name == "CheckBox") {
                        if (((CheckBox)c).Checked == true) { tmpTxt += " : OUI"; }
                        else if (((CheckBox)c).Checked == false) { tmpTxt += " : NON"; }
                    }
                    else if (c.GetType().Name == "NumericUpDown") {
                        // A zero value prints as blanks instead of 0. The distance is in KM, the
                        // maximum hours in hours.
                        string Unit = c == this.NumUD[0, 16] ? " KM" : " h";
                        if (((NumericUpDown)c).Value == 0) { tmpTxt += " :         " + Unit; }
                        else { tmpTxt += " : " + ((NumericUpDown)c).Value + Unit; }
                    }

                }
            }
            tmpTxt = tmpTxt.Replace("COULEUR", "");
            // The sheet is shown modally and disposed once it closes.
            FrmListing myFrm = new FrmListing(tmpTxt, false);
            myFrm.ShowDialog();
            myFrm.Dispose();
        }

        /// <summary>
        /// Shows the main window's listing of all people in the same listing window.
        /// </summary>
        private void TSBList_Click(object sender, EventArgs e) {
            FrmListing myFrm = new FrmListing(frmParent.FnListPPLDetails(), false);
            myFrm.ShowDialog();
        }

        /// <summary>
        /// Enabled only for an existing person, so SelectedIndex - 1 is a valid myPPL index. The
        /// picker shows month and year, but its full date, day included, is passed as yyyyMMdd.
        /// </summary>
        private void BTMonthlyReport_Click(object sender, EventArgs e) {
            FrmListing myFrm = new FrmListing(this.frmParent.FnGenerateMonthlyActivityReportForPPL(this.CBPPL.SelectedIndex - 1, this.DTPStart.Value.ToString("yyyyMMdd")), false);
            myFrm.ShowDialog();
        }

        /// <summary>
        /// Opens the presence/absence window for the selected record's myPPL index.
        /// </summary>
        private void BTActivity_Click(object sender, EventArgs e) {
            FrmPPLActivity myFrm = new FrmPPLActivity(this.frmParent, this.CBPPL.SelectedIndex - 1);
            myFrm.ShowDialog();
        }

        
    }
}
