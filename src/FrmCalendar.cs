/*
 * Edits one day of the configured country's calendar held by MainWindow. The constructor fills the
 * controls from the given yyyyMMdd key and moves the month calendar there. Each later pick reloads
 * the controls through FnLoadDay, which also stores the key that Apply writes to. Apply copies the
 * boxes and text into the parent's myDAY, adding an entry when the day has none, then refreshes
 * the parent's day label and rewrites the whole calendar file. Moving to another day before Apply
 * drops the edits.
 */
using System;
using System.Windows.Forms;

namespace VistaPlan
{
    /// <summary>
    /// One day of the calendar of the current country: férié (ClosedDay), congé scolaire
    /// (SchoolHoliday) and a type "Autre" (TypeDay 1) with its text (TypeDayDetail). The month
    /// calendar moves to another day.
    /// </summary>
    public class FrmCalendar : Form
    {
        /// <summary>
        /// Owner of the shared arrays myDAY and NbrDAY and of myConfig.Country, which picks the row
        /// that is read and written.
        /// </summary>
        private MainWindow frmParent;
        /// <summary>
        /// Key of the day on screen. FnLoadDay keeps it equal to the calendar's selection, and
        /// Apply writes to it.
        /// </summary>
        private string YYYYMMDD;

        private MonthCalendar MCalDay;
        private Label LBLDate;
        private CheckBox CKBClosedDay;
        private CheckBox CKBSchoolHoliday;
        private CheckBox CKBTypeDay;
        private TextBox TBTypeDayDetail;
        private Button BTApply;
        private Button BTClose;

        public FrmCalendar(MainWindow frmParent, string YYYYMMDD)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            // Called first, so the controls show the passed day even when SetDate raises no event.
            this.FnLoadDay(YYYYMMDD);
            // Setting another date than today raises DateChanged, which loads the same day again.
            this.MCalDay.SetDate(new DateTime(int.Parse(YYYYMMDD.Substring(0, 4)), int.Parse(YYYYMMDD.Substring(4, 2)), int.Parse(YYYYMMDD.Substring(6, 2))));
        }

        /// <summary>
        /// Shows the values of that day; a day the calendar does not hold shows nothing ticked.
        /// </summary>
        private void FnLoadDay(string YYYYMMDD)
        {
            this.YYYYMMDD = YYYYMMDD;
            // The label is in day/month/year order: "20240315" gives "15/03/2024".
            this.LBLDate.Text = YYYYMMDD.Substring(6, 2) + "/" + YYYYMMDD.Substring(4, 2) + "/" + YYYYMMDD.Substring(0, 4);

            int i = this.frmParent.FnReturnIndice(1, YYYYMMDD);
            if (i != 999999)
            {
                DAY D = this.frmParent.myDAY[this.frmParent.myConfig.Country, i];
                this.CKBClosedDay.Checked = D.ClosedDay;
                this.CKBSchoolHoliday.Checked = D.SchoolHoliday;
                // Any nonzero TypeDay ticks the box, while Apply writes back only 1 or 0.
                this.CKBTypeDay.Checked = D.TypeDay != 0;
                this.TBTypeDayDetail.Text = D.TypeDayDetail;
            }
            else
            {
                this.CKBClosedDay.Checked = false;
                this.CKBSchoolHoliday.Checked = false;
                this.CKBTypeDay.Checked = false;
                this.TBTypeDayDetail.Text = "";
            }
        }

        private void MCalDay_DateChanged(object sender, DateRangeEventArgs e)
        {
            // MaxSelectionCount is 1, so Start is the only picked day.
            this.FnLoadDay(e.Start.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// Stores the day in the calendar of the current country, adding it when absent, then
        /// shows it on its label and saves the calendar.
        /// </summary>
        private void BTApply_Click(object sender, EventArgs e)
        {
            int Country = this.frmParent.myConfig.Country;
            // Looked up again at Apply time, so an entry added by an earlier Apply for the same
            // day is reused, not added twice.
            int i = this.frmParent.FnReturnIndice(1, this.YYYYMMDD);
            if (i == 999999)
            {
                // Appended at the first free slot. The slot is filled before NbrDAY grows, so
                // lookups never reach an empty slot.
                i = this.frmParent.NbrDAY[Country];
                this.frmParent.myDAY[Country, i] = new DAY(this.YYYYMMDD, Country);
                this.frmParent.NbrDAY[Country]++;
            }

            this.frmParent.myDAY[Country, i].ClosedDay = this.CKBClosedDay.Checked;
            this.frmParent.myDAY[Country, i].SchoolHoliday = this.CKBSchoolHoliday.Checked;
            this.frmParent.myDAY[Country, i].TypeDay = this.CKBTypeDay.Checked ? 1 : 0;
            this.frmParent.myDAY[Country, i].TypeDayDetail = this.TBTypeDayDetail.Text;

            this.frmParent.FnRefreshLBLDay(this.YYYYMMDD);
            // Writes the days of every country, so other changes already in myDAY are saved as
            // well.
            this.frmParent.FnSaveCalendar();
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.MCalDay = new System.Windows.Forms.MonthCalendar();
            this.LBLDate = new System.Windows.Forms.Label();
            this.CKBClosedDay = new System.Windows.Forms.CheckBox();
            this.CKBSchoolHoliday = new System.Windows.Forms.CheckBox();
            this.CKBTypeDay = new System.Windows.Forms.CheckBox();
            this.TBTypeDayDetail = new System.Windows.Forms.TextBox();
            this.BTApply = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // MCalDay
            //
            // Under Mono a MonthCalendar in the default font leaves its days out; in Arial they fit.
            this.MCalDay.Font = new System.Drawing.Font("Arial", 8.25F);
            this.MCalDay.Location = new System.Drawing.Point(9, 9);
            this.MCalDay.MaxSelectionCount = 1;
            this.MCalDay.Name = "MCalDay";
            this.MCalDay.TabIndex = 0;
            this.MCalDay.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.MCalDay_DateChanged);
            //
            // LBLDate
            //
            this.LBLDate.BackColor = System.Drawing.Color.Khaki;
            this.LBLDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLDate.Location = new System.Drawing.Point(250, 9);
            this.LBLDate.Name = "LBLDate";
            this.LBLDate.Size = new System.Drawing.Size(200, 20);
            this.LBLDate.TabIndex = 1;
            this.LBLDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // CKBClosedDay
            //
            this.CKBClosedDay.AutoSize = true;
            this.CKBClosedDay.Location = new System.Drawing.Point(250, 40);
            this.CKBClosedDay.Name = "CKBClosedDay";
            this.CKBClosedDay.Size = new System.Drawing.Size(60, 17);
            this.CKBClosedDay.TabIndex = 2;
            this.CKBClosedDay.Text = "Férié";
            //
            // CKBSchoolHoliday
            //
            this.CKBSchoolHoliday.AutoSize = true;
            this.CKBSchoolHoliday.Location = new System.Drawing.Point(250, 65);
            this.CKBSchoolHoliday.Name = "CKBSchoolHoliday";
            this.CKBSchoolHoliday.Size = new System.Drawing.Size(110, 17);
            this.CKBSchoolHoliday.TabIndex = 3;
            this.CKBSchoolHoliday.Text = "Congé scolaire";
            //
            // CKBTypeDay
            //
            this.CKBTypeDay.AutoSize = true;
            this.CKBTypeDay.Location = new System.Drawing.Point(250, 90);
            this.CKBTypeDay.Name = "CKBTypeDay";
            this.CKBTypeDay.Size = new System.Drawing.Size(60, 17);
            this.CKBTypeDay.TabIndex = 4;
            this.CKBTypeDay.Text = "Autre :";
            //
            // TBTypeDayDetail
            //
            this.TBTypeDayDetail.Location = new System.Drawing.Point(250, 113);
            this.TBTypeDayDetail.Name = "TBTypeDayDetail";
            this.TBTypeDayDetail.Size = new System.Drawing.Size(200, 20);
            this.TBTypeDayDetail.TabIndex = 5;
            //
            // BTApply
            //
            this.BTApply.Location = new System.Drawing.Point(250, 150);
            this.BTApply.Name = "BTApply";
            this.BTApply.Size = new System.Drawing.Size(95, 28);
            this.BTApply.TabIndex = 6;
            this.BTApply.Text = "Appliquer";
            this.BTApply.Click += new System.EventHandler(this.BTApply_Click);
            //
            // BTClose
            //
            this.BTClose.Location = new System.Drawing.Point(355, 150);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(95, 28);
            this.BTClose.TabIndex = 7;
            this.BTClose.Text = "Fermer";
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            //
            // FrmCalendar
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTClose;
            this.ClientSize = new System.Drawing.Size(462, 190);
            this.Controls.Add(this.MCalDay);
            this.Controls.Add(this.LBLDate);
            this.Controls.Add(this.CKBClosedDay);
            this.Controls.Add(this.CKBSchoolHoliday);
            this.Controls.Add(this.CKBTypeDay);
            this.Controls.Add(this.TBTypeDayDetail);
            this.Controls.Add(this.BTApply);
            this.Controls.Add(this.BTClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCalendar";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calendrier";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
