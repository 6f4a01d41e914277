/*
 * A settings dialog that reads and writes the parent window's configuration and point-of-sale
 * record directly, with no copy of its own. On load it fills the combo boxes from the stored
 * values, builds the point-of-sale editors at run time and copies the record into them. Only after
 * that does it set FrmLoaded, which the selection handlers check. Apply checks that the day starts
 * before it ends, writes each setting back and calls the parent's refresh methods mostly when a
 * value changed. Close asks the parent to save what it holds and does not apply pending edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VistaPlan
{
   public partial class FrmConfig : Form
   {
      /// <summary>
      /// Owner of myConfig and myPOS; every setting shown here is read from and written to these
      /// objects, and the refresh and save methods called here are the parent's.
      /// </summary>
      internal MainWindow frmParent;
      /// <summary>
      /// Stays false until FrmConfig_Load ends, so the SelectedIndexChanged handlers do nothing
      /// while the load is still filling the combo boxes.
      /// </summary>
      private bool FrmLoaded;

      public FrmConfig(MainWindow frmParent)
      {
         InitializeComponent();
         this.frmParent = frmParent;
      }
      public FrmConfig(MainWindow frmParent, int TabNbr)
      {
         InitializeComponent();
         this.frmParent = frmParent;

         // The index follows the order the pages are added to TabGlobale: 0 Options, 1 Alertes, 2
         // Point de vente.
         TabGlobale.SelectedIndex = TabNbr;
      }

      private void FrmConfig_Load(object sender, EventArgs e)
      {
         // Order matters: CBInterval must be filled before CBStart and CBEnd, whose hour lists are
         // computed from CBInterval.Text. FnInitLayoutPOS must create the editors before
         // FnFillPOSData writes into them.
         FnFillCB(CBFirstDayOfWorkingWeek);
         FnFillCB(CBCountry);
         FnFillCB(CBInterval);
         FnFillCB(CBStart);
         FnFillCB(CBEnd);
         FnInitLayoutPOS();
         FnFillPOSData();

         CKBReorgToShowHours.Checked = frmParent.myConfig.AutoReorgPPLLabelToShowHours;
         CKBTextOnLabel.Checked = frmParent.myConfig.ShowTextOnPPLLabel;
         CKBReorg.Checked = frmParent.myConfig.AutoReorgPPLLabel;
         CKBFixedWidth.Checked = frmParent.myConfig.PPLLabelHaveFixedWidth;
         // Set explicitly because assigning Checked raises CheckedChanged only when the value
         // actually changes.
         NumPPLLabelWidth.Enabled = CKBFixedWidth.Checked;
         // NumericUpDown.Value throws if the stored width lies outside the control's range, whose
         // Minimum the designer sets to 5.
         NumPPLLabelWidth.Value = frmParent.myConfig.PPLLabelWidth;

         // POUR LES ALERTES
         CKMaxDay.Checked = frmParent.myConfig.AlertMaxHourDay;
         CKMaxWeek.Checked = frmParent.myConfig.AlertMaxHourWeek;
         CKMaxMonth.Checked = frmParent.myConfig.AlertMaxHourMonth;
         NumMaxDay.Enabled = CKMaxDay.Checked;
         NumMaxWeek.Enabled = CKMaxWeek.Checked;
         NumMaxMonth.Enabled = CKMaxMonth.Checked;
         // The designer caps these at 24, 168 and 800 hours, so a stored float above the cap makes
         // the assignment throw.
         NumMaxDay.Value = (decimal)frmParent.myConfig.MaxHourDayValue;
         NumMaxWeek.Value = (decimal)frmParent.myConfig.MaxHourWeekValue;
         NumMaxMonth.Value = (decimal)frmParent.myConfig.MaxHourMonthValue;
         CKMaxPPLWeek.Checked = frmParent.myConfig.AlertPPLMaxHourWeek;
         CKMaxPPLMonth.Checked = frmParent.myConfig.AlertPPLMaxHourMonth;
         LBLWarningParam.Text = "Attention : Changer ces paramètres peut avoir des effets non désirés" + System.Environment.NewLine + "Il est conseillé de les régler lors des premières exécutions du programme";
         FrmLoaded = true;
      }
      /// <summary>
      /// Picks the fill rule by comparing the control's Name. Each branch clears the items first,
      /// so a second call replaces the list instead of appending to it.
      /// </summary>
      private void FnFillCB(ComboBox CB)
      {
         if (CB.Name == CBFirstDayOfWorkingWeek.Name)
         {
            CB.Items.Clear();
            CB.Items.Add("Dimanche");
            CB.Items.Add("Lundi");
            CB.Items.Add("Mardi");
            CB.Items.Add("Mercredi");
            CB.Items.Add("Jeudi");
            CB.Items.Add("Vendredi");
            CB.Items.Add("Samedi");
            // The stored value is an index into this list, 0 for Dimanche to 6 for Samedi.
            CB.SelectedIndex = frmParent.myConfig.FirstDayOfWorkingWeek;
         }
         if (CB.Name == CBCountry.Name)
         {
            CB.Items.Clear();
            CB.Items.Add("Belgique");
            CB.Items.Add("France");
            CB.Items.Add("Suisse");
            CB.Items.Add("Autre");
            CB.SelectedIndex = frmParent.myConfig.Country;
         }
         // Builds every time from 00:00 to 24:00 in steps of CBInterval minutes. Step n is
         // n*interval/60 hours, so 15 gives 97 entries, 30 gives 49 and 60 gives 25.
         if (CB.Name == CBStart.Name || CB.Name == CBEnd.Name)
         {
            CB.Items.Clear();
            Boolean OkToAdd = true;
            int NbrIntervalPossible = 0;
            while (OkToAdd)
            {
               // With 30 minutes and n = 17: 17*30/60 = 8.5, whose text "8,5" becomes "8:30" and
               // is then padded to "08:30".
               double XX = (NbrIntervalPossible * double.Parse(CBInterval.Text)) / 60;
               String C = String.Empty;
               // Whole hours take this branch: 8 becomes "08:00". The fraction branches below look
               // for the comma separator in XX.ToString().
               if (XX == (int)(XX))
               {
                  C = XX.ToString().PadLeft(2, '0') + ":00";
               }
               else if (XX.ToString().Contains(",5"))
               {
                  C = XX.ToString().PadLeft(2, '0').Replace(",5", ":30");
               }
               else if (XX.ToString().Contains(",25"))
               {
                  C = XX.ToString().PadLeft(2, '0').Replace(",25", ":15");
               }
               else if (XX.ToString().Contains(",75"))
               {
                  C = XX.ToString().PadLeft(2, '0').Replace(",75", ":45");
               }
               // Needed after the fraction branches, which give a single-digit hour such as
               // "0:15".
               C = C.PadLeft(5, '0');
               CB.Items.Add(C);
               // The loop stops only after it has added the exact text "24:00".
               if (C == "24:00")
               {
                  OkToAdd = false;
               }
               NbrIntervalPossible = NbrIntervalPossible + 1;
            }
            if (CB.Name == CBStart.Name)
            {
               // Start and end are stored as four-character "HHmm" strings, so "0830" becomes
               // "08:30".
               CB.Text = frmParent.myConfig.StartHourDay.Substring(0,2) + ":" + frmParent.myConfig.StartHourDay.Substring(2,2);
               // An empty Text is taken to mean no list entry matched, for example "0815" with a
               // 60-minute interval. The whole hour "08:00" is then used instead.
               if(CB.Text == ""){
                  CB.Text = frmParent.myConfig.StartHourDay.Substring(0, 2) + ":00";
               }
            }
            if (CB.Name == CBEnd.Name)
            {
               CB.Text = frmParent.myConfig.EndHourDay.Substring(0, 2) + ":" + frmParent.myConfig.EndHourDay.Substring(2, 2);
               if (CB.Text == "")
               {
                  CB.Text = frmParent.myConfig.EndHourDay.Substring(0, 2) + ":00";
               }
            }
         }
         if (CB.Name == CBInterval.Name)
         {
            CB.Items.Clear();
            CB.Items.Add("15");
            CB.Items.Add("30");
            CB.Items.Add("60");
            // The interval is stored as the item text "15", "30" or "60".
            CB.Text = frmParent.myConfig.Interval;
         }
      }
      /// <summary>
      /// Adds 15 label/editor pairs to FLPDetail, each control half the panel width minus 10, so a
      /// label and its editor share one row. Slot 6 gets the DateTimePicker, so TBDetail[6] stays
      /// null. The arrays hold 20 slots, so only 15 are used.
      /// </summary>
      private void FnInitLayoutPOS()
      {
         for (int I = 0; I < 15; I++)
         {
            LblDetail[I] = new Label();
            LblDetail[I].TextAlign = ContentAlignment.MiddleRight;
            LblDetail[I].Size = new Size((FLPDetail.Width / 2) - 10, 20);
            FLPDetail.Controls.Add(LblDetail[I]);
            if (I == 6)
            {
               DTPOpen = new DateTimePicker();
               // This starting value stays in place only until FnFillPOSData sets the stored
               // opening date.
               DTPOpen.Value = new DateTime(1950, 1, 1);
               DTPOpen.CustomFormat = "dd MMMM yyyy";
               DTPOpen.Format = DateTimePickerFormat.Custom;
               DTPOpen.Size = new Size((FLPDetail.Width / 2) - 10, 20);
               FLPDetail.Controls.Add(DTPOpen);
            }
            else
            {
               TBDetail[I] = new TextBox();
               // Editors are named "0" to "14" after their slot index.
               TBDetail[I].Name = I.ToString();
               TBDetail[I].Size = new Size((FLPDetail.Width / 2) - 10, 20);
               FLPDetail.Controls.Add(TBDetail[I]);
            }
         }
         // The identifier is shown but cannot be edited.
         TBDetail[0].ReadOnly = true;
         LblDetail[0].Text = "Identifiant";
         LblDetail[1].Text = "Nom (point de vente)";
         LblDetail[2].Text = "Nom de société";
         LblDetail[3].Text = "TVA";
         LblDetail[4].Text = "ONSS";
         LblDetail[5].Text = "Numéro de compte";
         LblDetail[6].Text = "Date d'ouverture";
         LblDetail[7].Text = "Adresse";
         LblDetail[8].Text = "Numéro";
         LblDetail[9].Text = "Localité";
         LblDetail[10].Text = "Code Postal";
         LblDetail[11].Text = "Téléphone";
         LblDetail[12].Text = "Email";
         LblDetail[13].Text = "Site WEB";
         LblDetail[14].Text = "Remarque";
      }

      /// <summary>
      /// Does not call TSBOK_Click, so changes not yet applied are lost. The parent saves only what
      /// myConfig and myPOS already hold.
      /// </summary>
      private void TSBClose_Click(object sender, EventArgs e)
      {
         frmParent.FnSaveCFG();
         frmParent.FnSavePOS();
         this.Close();
      }
      private void TSBOK_Click(object sender, EventArgs e)
      {
         // Compares the times as numbers with the colon removed: "08:00" gives 800 and "18:00"
         // gives 1800. A start equal to or after the end stops the apply before anything is
         // written.
         if (int.Parse(CBStart.Text.Replace(":", "")) >= int.Parse(CBEnd.Text.Replace(":", "")))
         {
            MessageBox.Show("Veuillez vérifier les heures de débute et fin de journée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
         }

         // Each setting below follows the same pattern. Keep the old value, store the new one, and
         // run the matching refresh in the parent only if the value changed.
         int OldFirstDayOfWorkingWeek = frmParent.myConfig.FirstDayOfWorkingWeek;
         frmParent.myConfig.FirstDayOfWorkingWeek = CBFirstDayOfWorkingWeek.SelectedIndex;
         if (OldFirstDayOfWorkingWeek != frmParent.myConfig.FirstDayOfWorkingWeek)
         {
            frmParent.FnLoadWeek(0);
         }
         int OldCountry = frmParent.myConfig.Country;
         frmParent.myConfig.Country = CBCountry.SelectedIndex;
         if (OldCountry != frmParent.myConfig.Country)
         {
            frmParent.FnSetupHolidayForCountry(frmParent.myConfig.Country);
            // Refreshes the day labels of the days currently shown, since the change of country
            // changes the holidays.
            for (int I = 0; I < frmParent.NbrDaysPerWeekUse; I++)
            {
               frmParent.FnRefreshLBLDay(frmParent.TabWeekYYYYMMDD[I]);
            }
         }

         Boolean OldShowTextOnPPLLabel = frmParent.myConfig.ShowTextOnPPLLabel;
         frmParent.myConfig.ShowTextOnPPLLabel = CKBTextOnLabel.Checked;

         if (OldShowTextOnPPLLabel != frmParent.myConfig.ShowTextOnPPLLabel)
         {
            frmParent.FnRefreshTextOnLabel();
         }

         Boolean OldPPLLabelHaveFixedWidth = frmParent.myConfig.PPLLabelHaveFixedWidth;
         frmParent.myConfig.PPLLabelHaveFixedWidth = CKBFixedWidth.Checked;
         // When fixed width is unchecked, only the flag is stored and PPLLabelWidth keeps its old
         // value. The reset runs when the width or the flag changed while fixed width is on.
         if (frmParent.myConfig.PPLLabelHaveFixedWidth)
         {
            int OldPPLLabelWidth = frmParent.myConfig.PPLLabelWidth;
            frmParent.myConfig.PPLLabelWidth = (int)NumPPLLabelWidth.Value;
            if (OldPPLLabelWidth != frmParent.myConfig.PPLLabelWidth || OldPPLLabelHaveFixedWidth != frmParent.myConfig.PPLLabelHaveFixedWidth)
            {
               if (frmParent.myConfig.PPLLabelHaveFixedWidth)
               {
                  frmParent.FnResetPPLLabelToFixedWidth();
               }
            }
         }

         Boolean OldAutoReorgPPLLabel = frmParent.myConfig.AutoReorgPPLLabel;
         frmParent.myConfig.AutoReorgPPLLabel = CKBReorg.Checked;
         // Reorganizing runs only when the option goes from off to on, not on every apply while it
         // stays on.
         if (frmParent.myConfig.AutoReorgPPLLabel && OldAutoReorgPPLLabel != frmParent.myConfig.AutoReorgPPLLabel && frmParent.myConfig.AutoReorgPPLLabel)
         {
            frmParent.FnReorganizePPLLabels(99);
         }

         Boolean OldAutoReorgPPLLabelToShowHours = frmParent.myConfig.AutoReorgPPLLabelToShowHours;
         frmParent.myConfig.AutoReorgPPLLabelToShowHours = CKBReorgToShowHours.Checked;

         if (frmParent.myConfig.AutoReorgPPLLabelToShowHours && OldAutoReorgPPLLabelToShowHours != frmParent.myConfig.AutoReorgPPLLabelToShowHours)
         {
            if(frmParent.myConfig.AutoReorgPPLLabelToShowHours)
               frmParent.FnCheckThatLabelAreNotMaskingHours(99);
         }

         int OldNbrInterval = frmParent.myConfig.NbrInterval;
         // Counted from the selected list positions before the start and end strings are stored.
         // With 30 minutes, 08:00 is index 16 and 18:00 is index 36, which gives 20 intervals.
         frmParent.myConfig.NbrInterval = FnCountInterval();
         Console.WriteLine(frmParent.myConfig.NbrInterval);

         string OldEndHourDay = frmParent.myConfig.EndHourDay;
         // Stored in the same colon-free "HHmm" form that FnFillCB splits back apart.
         frmParent.myConfig.EndHourDay = CBEnd.Text.Replace(":", "");

         string OldStartHourDay = frmParent.myConfig.StartHourDay;
         frmParent.myConfig.StartHourDay = CBStart.Text.Replace(":", "");

         string OldInterval = frmParent.myConfig.Interval;
         frmParent.myConfig.Interval = CBInterval.Text.Replace(":", "");

         if (OldEndHourDay != frmParent.myConfig.EndHourDay || OldStartHourDay != frmParent.myConfig.StartHourDay || OldInterval != frmParent.myConfig.Interval || OldNbrInterval != frmParent.myConfig.NbrInterval)
         {
            frmParent.FnRefreshLBLHours();
         }

         // The alert limits and switches are written on every apply, with no old/new comparison.
         // FnValidateHoraireHourMax at the end rechecks against them.
         frmParent.myConfig.MaxHourDayValue = (float)NumMaxDay.Value;
         frmParent.myConfig.MaxHourWeekValue = (float)NumMaxWeek.Value;
         frmParent.myConfig.MaxHourMonthValue = (float)NumMaxMonth.Value;
         frmParent.myConfig.AlertMaxHourDay = CKMaxDay.Checked;
         frmParent.myConfig.AlertMaxHourWeek = CKMaxWeek.Checked;
         frmParent.myConfig.AlertMaxHourMonth = CKMaxMonth.Checked;
         frmParent.myConfig.AlertPPLMaxHourWeek = CKMaxPPLWeek.Checked;
         frmParent.myConfig.AlertPPLMaxHourMonth = CKMaxPPLMonth.Checked;

         // Must run before FnUpdatePOS, so that the text boxes already have their colons replaced
         // by spaces when they are copied into myPOS.
         FnRemoveDoublePoint();
         FnUpdatePOS();
         frmParent.FnUpdateHeader();
         frmParent.FnValidateHoraireHourMax();
      }
      private void FnFillPOSData()
      {
         TBDetail[0].Text = frmParent.myPOS.ID;
         TBDetail[1].Text = frmParent.myPOS.POSName;
         TBDetail[2].Text = frmParent.myPOS.SOCName;
         TBDetail[3].Text = frmParent.myPOS.TVA;
         TBDetail[4].Text = frmParent.myPOS.NONSS;
         TBDetail[5].Text = frmParent.myPOS.NCpt;
         // DateOpen must hold at least eight digits in "yyyyMMdd" order, the same format
         // FnUpdatePOS writes. A shorter or non-numeric value throws here.
         DTPOpen.Value = new DateTime(int.Parse(frmParent.myPOS.DateOpen.Substring(0, 4)), int.Parse(frmParent.myPOS.DateOpen.Substring(4, 2)), int.Parse(frmParent.myPOS.DateOpen.Substring(6, 2)));
         TBDetail[7].Text = frmParent.myPOS.Address;
         TBDetail[8].Text = frmParent.myPOS.AddressNR;
         TBDetail[9].Text = frmParent.myPOS.City;
         TBDetail[10].Text = frmParent.myPOS.PostCode;
         TBDetail[11].Text = frmParent.myPOS.Phone;
         TBDetail[12].Text = frmParent.myPOS.Email;
         TBDetail[13].Text = frmParent.myPOS.WebSite;
         TBDetail[14].Text = frmParent.myPOS.Remark;
      }
      private void FnUpdatePOS()
      {
         frmParent.myPOS.ID = TBDetail[0].Text;
         frmParent.myPOS.POSName = TBDetail[1].Text;
         frmParent.myPOS.SOCName = TBDetail[2].Text;
         frmParent.myPOS.TVA = TBDetail[3].Text;
         frmParent.myPOS.NONSS = TBDetail[4].Text;
         frmParent.myPOS.NCpt = TBDetail[5].Text;
         frmParent.myPOS.DateOpen = DTPOpen.Value.ToString("yyyyMMdd");
         frmParent.myPOS.Address = TBDetail[7].Text;
         frmParent.myPOS.AddressNR = TBDetail[8].Text;
         frmParent.myPOS.City = TBDetail[9].Text;
         frmParent.myPOS.PostCode = TBDetail[10].Text;
         frmParent.myPOS.Phone = TBDetail[11].Text;
         frmParent.myPOS.Email = TBDetail[12].Text;
         frmParent.myPOS.WebSite = TBDetail[13].Text;
         frmParent.myPOS.Remark = TBDetail[14].Text;
      }
      /// <summary>
      /// Matches on the runtime type name, so only the TextBox editors in FLPDetail are changed and
      /// the DateTimePicker is left as it is.
      /// </summary>
      private void FnRemoveDoublePoint()
      {
         foreach (Control C in FLPDetail.Controls)
         {
            if (C.GetType().Name == "TextBox")
            {
               ((TextBox)C).Text = ((TextBox)C).Text.Replace(':', ' ');
            }
         }
      }



      private void TabPOS_Click(object sender, EventArgs e)
      {
         // The print button is shown when this page's surface is clicked.
         TSBPrint.Visible = true;
      }
      /// <summary>
      /// Depends on FLPDetail's order of label followed by editor. Each label starts a new line
      /// padded to 25 characters, and its value follows after " : ". The date is printed as
      /// dd/MM/yyyy.
      /// </summary>
      private void TSBPrint_Click(object sender, EventArgs e)
      {
         String TxtToShow = String.Empty;
         foreach (Control C in FLPDetail.Controls)
         {
            if (C.GetType().Name == "Label")
            {
               TxtToShow = TxtToShow + Environment.NewLine + ((Label)C).Text.PadRight(25);
            }
            else if (C.GetType().Name == "TextBox")
            {
               TxtToShow = TxtToShow + " : " + ((TextBox)C).Text;
            }
            else if (C.GetType().Name == "DateTimePicker")
            {
               TxtToShow = TxtToShow + " : " + ((DateTimePicker)C).Value.ToString("dd/MM/yyyy");
            }
         }
         // Shown modally, then disposed right after it closes.
         FrmListing frmlisting = new FrmListing(TxtToShow, false);
         frmlisting.ShowDialog();
         frmlisting.Dispose();
      }

      private void CKBFixedWidth_CheckedChanged(object sender, EventArgs e)
      {
         if (CKBFixedWidth.Checked)
         {
            NumPPLLabelWidth.Enabled = true;
         }
         else
         {
            NumPPLLabelWidth.Enabled = false;
         }
      }

      private void CBInterval_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Rebuilding the start and end lists selects the times stored in myConfig again, not the
         // ones chosen on screen. A new interval therefore resets both choices.
         if (FrmLoaded)
         {
            FnFillCB(CBStart);
            FnFillCB(CBEnd);
         }
      }
      private void CBStart_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (FrmLoaded)
         {
            FnCountInterval();
         }
      }
      /// <summary>
      /// Counts the list steps from the start selection up to the end selection, which is
      /// CBEnd.SelectedIndex minus CBStart.SelectedIndex when the end comes later, and 0 otherwise.
      /// </summary>
      private int FnCountInterval()
      {
         int Nbre = 0;
         for (int I = CBStart.SelectedIndex; I < CBEnd.SelectedIndex; I++)
         {
            Nbre = Nbre + 1;
         }
         return Nbre;
      }

      private void CBEnd_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (FrmLoaded)
         {
            FnCountInterval();
         }
      }

      private void CKMaxDay_CheckedChanged(object sender, EventArgs e)
      {
         // Each limit can be edited only while its alert is checked. The same holds for week and
         // month below.
         NumMaxDay.Enabled = CKMaxDay.Checked;
      }
      private void CKMaxWeek_CheckedChanged(object sender, EventArgs e)
      {
         NumMaxWeek.Enabled = CKMaxWeek.Checked;
      }
      private void CKMaxMonth_CheckedChanged(object sender, EventArgs e)
      {
         NumMaxMonth.Enabled = CKMaxMonth.Checked;
      }
	}
}
