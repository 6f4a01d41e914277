/*
 * Edits the day-by-day activity list of one person in MainWindow's myPPL. The constructor fills
 * the combo from myTPPLA and lists the person's activities. Apply and Clear walk every day of the
 * calendar's selection, pass each day with a type ID or an empty ID to the person's FnSetActivity,
 * and then rebuild the list. Changes go straight into the shared PPL object; this form writes no
 * file.
 */
using System;
using System.Windows.Forms;

namespace VistaPlan
{
    /// <summary>
    /// The presences and absences of one person: the days picked in the month calendar get the
    /// activity type of the combo (myTPPLA), or lose their activity.
    /// </summary>
    public class FrmPPLActivity : Form
    {
        private MainWindow frmParent;
        /// <summary>
        /// Index into the parent's myPPL. It must stay valid while the form is open.
        /// </summary>
        private int PPLIndice;

        private Label LBLName;
        private MonthCalendar MCalDays;
        private ComboBox CBType;
        private Button BTApply;
        private Button BTClear;
        private ListBox LSTActivity;
        private Button BTClose;

        public FrmPPLActivity(MainWindow frmParent, int PPLIndice)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            this.PPLIndice = PPLIndice;
            this.LBLName.Text = this.frmParent.myPPL[PPLIndice].FName + " " + this.frmParent.myPPL[PPLIndice].LName;

            // Combo entry k is activity type myTPPLA[k].
            for (int i = 0; i < this.frmParent.nbrTPPLA; i++)
            {
                this.CBType.Items.Add(this.frmParent.myTPPLA[i].Name);
            }
            // Requires nbrTPPLA to be at least 1, since a ComboBox throws when index 0 is set on
            // an empty list.
            this.CBType.SelectedIndex = 0;

            this.FnFillList();
        }

        /// <summary>
        /// Lists the person's activities by date.
        /// </summary>
        private void FnFillList()
        {
            PPL P = this.frmParent.myPPL[this.PPLIndice];
            string[] Dates = new string[P.NbrActivity];
            string[] Lines = new string[P.NbrActivity];
            for (int i = 0; i < P.NbrActivity; i++)
            {
                // Falls back to the raw ID when no type matches.
                string TypeName = P.ActivityTypeID[i];
                // There is no break, so when IDs repeat the last matching type gives the name.
                for (int j = 0; j < this.frmParent.nbrTPPLA; j++)
                {
                    if (this.frmParent.myTPPLA[j].ID == P.ActivityTypeID[i])
                    {
                        TypeName = this.frmParent.myTPPLA[j].Name;
                    }
                }
                Dates[i] = P.ActivityYYYYMMDD[i];
                Lines[i] = Dates[i].Substring(6, 2) + "/" + Dates[i].Substring(4, 2) + "/" + Dates[i].Substring(0, 4) + " : " + TypeName;
            }
            // Sorting the date keys moves the lines in step. Ordinal order of yyyyMMdd is date
            // order, so "20240102" comes before "20240110".
            Array.Sort(Dates, Lines, StringComparer.Ordinal);

            this.LSTActivity.Items.Clear();
            this.LSTActivity.Items.AddRange(Lines);
        }

        /// <summary>
        /// Gives every picked day the type of the combo; an empty TypeID clears them.
        /// </summary>
        private void FnSetPickedDays(string TypeID)
        {
            // Both ends are included, up to the 31 days MaxSelectionCount allows. A single click
            // gives Start equal to End, so the loop runs once.
            for (DateTime D = this.MCalDays.SelectionStart.Date; D <= this.MCalDays.SelectionEnd.Date; D = D.AddDays(1))
            {
                this.frmParent.myPPL[this.PPLIndice].FnSetActivity(D.ToString("yyyyMMdd"), TypeID);
            }
            this.FnFillList();
        }

        private void BTApply_Click(object sender, EventArgs e)
        {
            this.FnSetPickedDays(this.frmParent.myTPPLA[this.CBType.SelectedIndex].ID);
        }

        private void BTClear_Click(object sender, EventArgs e)
        {
            this.FnSetPickedDays("");
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.LBLName = new System.Windows.Forms.Label();
            this.MCalDays = new System.Windows.Forms.MonthCalendar();
            this.CBType = new System.Windows.Forms.ComboBox();
            this.BTApply = new System.Windows.Forms.Button();
            this.BTClear = new System.Windows.Forms.Button();
            this.LSTActivity = new System.Windows.Forms.ListBox();
            this.BTClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // LBLName
            //
            this.LBLName.BackColor = System.Drawing.Color.LightBlue;
            this.LBLName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLName.Location = new System.Drawing.Point(9, 9);
            this.LBLName.Name = "LBLName";
            this.LBLName.Size = new System.Drawing.Size(460, 18);
            this.LBLName.TabIndex = 0;
            //
            // MCalDays
            //
            // Under Mono a MonthCalendar in the default font leaves its days out; in Arial they fit.
            this.MCalDays.Font = new System.Drawing.Font("Arial", 8.25F);
            this.MCalDays.Location = new System.Drawing.Point(9, 36);
            this.MCalDays.MaxSelectionCount = 31;
            this.MCalDays.Name = "MCalDays";
            this.MCalDays.TabIndex = 1;
            //
            // CBType
            //
            this.CBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBType.Location = new System.Drawing.Point(9, 210);
            this.CBType.Name = "CBType";
            this.CBType.Size = new System.Drawing.Size(227, 21);
            this.CBType.TabIndex = 2;
            //
            // BTApply
            //
            this.BTApply.Location = new System.Drawing.Point(9, 240);
            this.BTApply.Name = "BTApply";
            this.BTApply.Size = new System.Drawing.Size(110, 28);
            this.BTApply.TabIndex = 3;
            this.BTApply.Text = "Appliquer";
            this.BTApply.Click += new System.EventHandler(this.BTApply_Click);
            //
            // BTClear
            //
            this.BTClear.Location = new System.Drawing.Point(126, 240);
            this.BTClear.Name = "BTClear";
            this.BTClear.Size = new System.Drawing.Size(110, 28);
            this.BTClear.TabIndex = 4;
            this.BTClear.Text = "Effacer";
            this.BTClear.Click += new System.EventHandler(this.BTClear_Click);
            //
            // LSTActivity
            //
            this.LSTActivity.Location = new System.Drawing.Point(249, 36);
            this.LSTActivity.Name = "LSTActivity";
            this.LSTActivity.Size = new System.Drawing.Size(220, 232);
            this.LSTActivity.TabIndex = 5;
            //
            // BTClose
            //
            this.BTClose.Location = new System.Drawing.Point(359, 280);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(110, 28);
            this.BTClose.TabIndex = 6;
            this.BTClose.Text = "Fermer";
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            //
            // FrmPPLActivity
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTClose;
            this.ClientSize = new System.Drawing.Size(478, 318);
            this.Controls.Add(this.LBLName);
            this.Controls.Add(this.MCalDays);
            this.Controls.Add(this.CBType);
            this.Controls.Add(this.BTApply);
            this.Controls.Add(this.BTClear);
            this.Controls.Add(this.LSTActivity);
            this.Controls.Add(this.BTClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPPLActivity";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Présences et absences";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
