/*
 * Builds the planning window's checks and its plain-text listings, then sends them to a dialog,
 * the printer or an Excel export. The two checks rebuild their alert strings and turn their
 * buttons green or red, while the matching click handlers only show the string already stored, so
 * a check has to run before its button reports anything current. The listings are strings of
 * 30-character padded labels and ':' separated cells, closed by 60-dash rules, and every hour
 * figure comes from FnCalculHoursPerDayForPPL or FnCalculHoursForPlage. Blocks whose start or stop
 * still reads the literal "HHMM" are left out everywhere. The text of BTSwitchOption, "A" or "I",
 * decides whether FrmListing gets the extra true argument.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace VistaPlan
{
    public partial class MainWindow : Form
    {
        #region Checks
        /// <summary>
        /// The shown week is valid when no person has two placed blocks that overlap on one day.
        /// Blocks that only touch (one stops at 1200, the next starts at 1200) do not overlap.
        /// </summary>
        internal void FnValidateHoraire()
        {
            // The message is cleared on every run, so it only ever holds the overlaps of the
            // latest check.
            this.strAlertMessage = string.Empty;

            for (int i = 0; i < this.NbrPPL; i++)
            {
                for (int j = 0; j < this.myPPL[i].NbrPlage; j++)
                {
                    Plage P1 = this.myPPL[i].myPlage[j];
                    // P1 is skipped when FnReturnIndice(2, its day) returns 999999, or when either
                    // time is still the "HHMM" literal. P2 has no day test of its own because it
                    // must share P1's day to be compared at all.
                    if (this.FnReturnIndice(2, P1.YYYYMMDD) == 999999 || P1.HHMMStart == "HHMM" || P1.HHMMStop == "HHMM")
                    {
                        continue;
                    }

                    // Starting at j + 1 compares each pair once, so a person with 4 blocks gives 6
                    // comparisons and each overlapping pair gives one message line.
                    for (int k = j + 1; k < this.myPPL[i].NbrPlage; k++)
                    {
                        Plage P2 = this.myPPL[i].myPlage[k];
                        // HHMM strings compare as integers in time order ("0830" becomes 830). For
                        // 0800-1200 against 1130-1400, 800 < 1400 and 1130 < 1200, so they
                        // overlap. For 1200-1400, 1200 < 1200 is false, so they don't.
                        if (P2.YYYYMMDD == P1.YYYYMMDD && P2.HHMMStart != "HHMM" && P2.HHMMStop != "HHMM" &&
                            int.Parse(P1.HHMMStart) < int.Parse(P2.HHMMStop) && int.Parse(P2.HHMMStart) < int.Parse(P1.HHMMStop))
                        {
                            this.strAlertMessage += this.myPPL[i].FName + " " + this.myPPL[i].LName + " : les plages " +
                                                    this.FnFormatHHMM(P1.HHMMStart) + "-" + this.FnFormatHHMM(P1.HHMMStop) + " et " +
                                                    this.FnFormatHHMM(P2.HHMMStart) + "-" + this.FnFormatHHMM(P2.HHMMStop) +
                                                    " se chevauchent le " + this.FnFormatDate(P1.YYYYMMDD) + "\r\n";
                        }
                    }
                }
            }

            // An empty message means no overlap was found, which is the only case that gives
            // green.
            this.BTPlanningIsValid.BackColor = this.strAlertMessage == string.Empty ? Color.Green : Color.Red;
        }

        private void BTPlanningIsValid_Click(object sender, EventArgs e)
        {
            // This shows what the last FnValidateHoraire run left and does not check again.
            if (this.strAlertMessage == string.Empty)
            {
                MessageBox.Show("Aucune plage ne se chevauche dans la semaine affichée.", "Validation de l'horaire", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this.strAlertMessage, "Validation de l'horaire", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// With the Alertes options on, checks each person's hours per day and per week (the shown
        /// week) and per month (the month of the week's first day) against the shop's maxima and,
        /// when set (above 0), the person's own weekly and monthly maxima. Only hours above a
        /// maximum are an excess.
        /// </summary>
        internal void FnValidateHoraireHourMax()
        {
            // As in FnValidateHoraire, the message is rebuilt from scratch and decides the button
            // colour at the end.
            this.strAlertMessageHourMax = string.Empty;
            DateTime Month = DateTime.ParseExact(this.TabWeekYYYYMMDD[0], "yyyyMMdd", null);
            // For a week from 28/04 to 04/05, Month is 1 April, so the monthly totals ignore the
            // May days of that week.
            Month = new DateTime(Month.Year, Month.Month, 1);

            for (int i = 0; i < this.NbrPPL; i++)
            {
                string Name = this.myPPL[i].FName + " " + this.myPPL[i].LName + " : ";
                float HoursWeek = 0f;
                for (int d = 0; d < MainWindow.NbrDaysPerWeek; d++)
                {
                    // Each day's hours are checked against the daily maximum on their own and also
                    // summed into the week total.
                    float HoursDay = this.FnCalculHoursPerDayForPPL(i, this.TabWeekYYYYMMDD[d]);
                    HoursWeek += HoursDay;
                    // The test is strictly greater than. With a maximum of 8, a 9.5 h day reports
                    // "dépassé de 1.5" and an 8 h day reports nothing. "0.##" writes 8 as "8" and
                    // 7.333 as "7.33".
                    if (this.myConfig.AlertMaxHourDay && HoursDay > this.myConfig.MaxHourDayValue)
                    {
                        this.strAlertMessageHourMax += Name + HoursDay.ToString("0.##") + " h le " + this.FnFormatDate(this.TabWeekYYYYMMDD[d]) +
                                                       ", maximum par jour " + this.myConfig.MaxHourDayValue.ToString("0.##") + " h, dépassé de " + (HoursDay - this.myConfig.MaxHourDayValue).ToString("0.##") + " h\r\n";
                    }
                }

                float HoursMonth = 0f;
                // The loop runs from the 1st until AddDays leaves the month, so February 2024
                // gives 29 days.
                for (DateTime D = Month; D.Month == Month.Month; D = D.AddDays(1))
                {
                    HoursMonth += this.FnCalculHoursPerDayForPPL(i, D.ToString("yyyyMMdd"));
                }

                if (this.myConfig.AlertMaxHourWeek && HoursWeek > this.myConfig.MaxHourWeekValue)
                {
                    this.strAlertMessageHourMax += Name + HoursWeek.ToString("0.##") + " h dans la semaine, maximum par semaine " + this.myConfig.MaxHourWeekValue.ToString("0.##") +
                                                   " h, dépassé de " + (HoursWeek - this.myConfig.MaxHourWeekValue).ToString("0.##") + " h\r\n";
                }
                // A personal maximum of 0 counts as unset and is skipped, even when the option is
                // on.
                if (this.myConfig.AlertPPLMaxHourWeek && this.myPPL[i].MaxHourWeek > 0 && HoursWeek > this.myPPL[i].MaxHourWeek)
                {
                    this.strAlertMessageHourMax += Name + HoursWeek.ToString("0.##") + " h dans la semaine, son maximum par semaine " + this.myPPL[i].MaxHourWeek.ToString("0.##") +
                                                   " h, dépassé de " + (HoursWeek - this.myPPL[i].MaxHourWeek).ToString("0.##") + " h\r\n";
                }
                if (this.myConfig.AlertMaxHourMonth && HoursMonth > this.myConfig.MaxHourMonthValue)
                {
                    this.strAlertMessageHourMax += Name + HoursMonth.ToString("0.##") + " h en " + Month.ToString("MMMM yyyy") + ", maximum par mois " + this.myConfig.MaxHourMonthValue.ToString("0.##") +
                                                   " h, dépassé de " + (HoursMonth - this.myConfig.MaxHourMonthValue).ToString("0.##") + " h\r\n";
                }
                // This mirrors the weekly personal check: 0 means no monthly maximum for this
                // person.
                if (this.myConfig.AlertPPLMaxHourMonth && this.myPPL[i].MaxHourMonth > 0 && HoursMonth > this.myPPL[i].MaxHourMonth)
                {
                    this.strAlertMessageHourMax += Name + HoursMonth.ToString("0.##") + " h en " + Month.ToString("MMMM yyyy") + ", son maximum par mois " + this.myPPL[i].MaxHourMonth.ToString("0.##") +
                                                   " h, dépassé de " + (HoursMonth - this.myPPL[i].MaxHourMonth).ToString("0.##") + " h\r\n";
                }
            }

            // Green here means no enabled maximum was exceeded, including the case where every
            // Alertes option is off.
            this.BTHoursBeyondMax.BackColor = this.strAlertMessageHourMax == string.Empty ? Color.Green : Color.Red;
        }

        private void BTHoursBeyondMax_Click(object sender, EventArgs e)
        {
            // As with BTPlanningIsValid, this shows the string from the last
            // FnValidateHoraireHourMax run.
            if (this.strAlertMessageHourMax == string.Empty)
            {
                MessageBox.Show("Aucun maximum d'heures n'est dépassé.", "Heures maximales", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this.strAlertMessageHourMax, "Heures maximales", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The person has a placed block with hours that day.
        /// </summary>
        internal bool FnCheckWorkOnDay(int PPLIndice, string YYYYMMDD)
        {
            // A day whose blocks all have zero length counts as not worked.
            return this.FnCalculHoursPerDayForPPL(PPLIndice, YYYYMMDD) > 0;
        }
        #endregion

        #region Listings
        /// <summary>
        /// The day's listing: each placed block of each person with its start, stop and hours,
        /// then each person's total and the day's total. Cells are separated by ':' (the Excel
        /// sheet splits them there), so times are written 08h30.
        /// </summary>
        internal string FnGenerateGeneralDailyHoraire(string YYYYMMDD)
        {
            // Rule is CRLF followed by 60 dashes, so it starts a new line as long as the 60-dash
            // top line.
            string Rule = "\r\n".PadRight(62, '-');
            string Blocks = string.Empty;
            string Totals = string.Empty;
            float Total = 0f;

            for (int i = 0; i < this.NbrPPL; i++)
            {
                // Names padded to 30 characters keep the ':' cells under the header columns.
                string Name = (this.myPPL[i].FName + " " + this.myPPL[i].LName).PadRight(30);
                for (int j = 0; j < this.myPPL[i].NbrPlage; j++)
                {
                    Plage P = this.myPPL[i].myPlage[j];
                    // Blocks appear in each person's myPlage order and are not sorted by time.
                    if (P.YYYYMMDD == YYYYMMDD && P.HHMMStart != "HHMM" && P.HHMMStop != "HHMM")
                    {
                        Blocks += "\r\n" + Name + " : " + this.FnFormatHHMM(P.HHMMStart) + " : " + this.FnFormatHHMM(P.HHMMStop) + " : " +
                                  this.FnCalculHoursForPlage(P).ToString("0.##");
                    }
                }

                float Hours = this.FnCalculHoursPerDayForPPL(i, YYYYMMDD);
                // People with no hours that day get no total line and add nothing to the day
                // total.
                if (Hours != 0)
                {
                    Totals += "\r\n" + ("Total " + this.myPPL[i].FName + " " + this.myPPL[i].LName).PadRight(30) + " :       :       : " + Hours.ToString("0.##");
                    Total += Hours;
                }
            }

            DateTime Day = DateTime.ParseExact(YYYYMMDD, "yyyyMMdd", null);
            // The slashes in "dddd dd\/MM\/yyyy" are escaped so they print as '/' whatever the
            // culture's date separator is. The day name follows the current culture.
            return "".PadRight(60, '-') +
                   "\r\nHORAIRE DU " + Day.ToString("dddd dd\\/MM\\/yyyy") +
                   Rule + "\r\n" + "Travailleur".PadRight(30) + " : Début : Fin   : Heures" + Rule +
                   Blocks + Rule + Totals + Rule +
                   "\r\n" + "TOTAL DE LA JOURNEE".PadRight(30) + " :       :       : " + Total.ToString("0.##") + Rule;
        }

        /// <summary>
        /// The shown week's listing: the seven days, then each person's week total.
        /// </summary>
        private string FnGenerateWeeklyHoraire()
        {
            string Rule = "\r\n".PadRight(62, '-');
            string Listing = string.Empty;
            // The result is the seven daily listings, each followed by a blank line.
            for (int d = 0; d < MainWindow.NbrDaysPerWeek; d++)
            {
                Listing += this.FnGenerateGeneralDailyHoraire(this.TabWeekYYYYMMDD[d]) + "\r\n\r\n";
            }

            // Index 6 is the last day of the shown week, matching the seven days looped above.
            Listing += "".PadRight(60, '-') + "\r\nTOTAL DE LA SEMAINE DU " + this.FnFormatDate(this.TabWeekYYYYMMDD[0]) + " AU " + this.FnFormatDate(this.TabWeekYYYYMMDD[6]) + Rule;
            float Total = 0f;
            // Each person's week total is summed day by day and matches the daily totals above.
            for (int i = 0; i < this.NbrPPL; i++)
            {
                float Hours = 0f;
                for (int d = 0; d < MainWindow.NbrDaysPerWeek; d++)
                {
                    Hours += this.FnCalculHoursPerDayForPPL(i, this.TabWeekYYYYMMDD[d]);
                }
                // As in the daily listing, people with zero hours are left out of the week totals.
                if (Hours != 0)
                {
                    Listing += "\r\n" + (this.myPPL[i].FName + " " + this.myPPL[i].LName).PadRight(30) + " : " + Hours.ToString("0.##");
                    Total += Hours;
                }
            }
            return Listing + Rule + "\r\n" + "TOTAL".PadRight(30) + " : " + Total.ToString("0.##") + Rule;
        }

        private void BTHours_Click(object sender, EventArgs e)
        {
            // Any text other than "A" or "I" opens nothing. "I" passes a third true argument to
            // FrmListing.
            if (BTSwitchOption.Text == "A")
            {
                FrmListing myLST = new FrmListing(this.FnGenerateWeeklyHoraire(), false);
                myLST.ShowDialog();
            }
            else if (BTSwitchOption.Text == "I")
            {
                FrmListing myLST = new FrmListing(this.FnGenerateWeeklyHoraire(), false, true);
                myLST.ShowDialog();
            }
        }

        /// <summary>
        /// "A" shows the listings (day, week, month) on a click, "I" prints them at once.
        /// </summary>
        private void BTSwitchOption_Click(object sender, EventArgs e)
        {
            // Clicking toggles between the two modes. Any text other than "A" becomes "A".
            if (BTSwitchOption.Text == "A")
            {
                BTSwitchOption.Text = "I";
                this.ttBTSwitchOption.SetToolTip(this.BTSwitchOption, "Les listings (Jour-Semaine-Mois) vont être imprimés en cliquant sur leur case");
            }
            else
            {
                BTSwitchOption.Text = "A";
                this.ttBTSwitchOption.SetToolTip(this.BTSwitchOption, "Les listings (Jour-Semaine-Mois) vont être affichés en cliquant sur leur case");
            }
        }

        /// <summary>
        /// The person's monthly report for the month of the shown week's first day.
        /// </summary>
        private void BTPPLHours_Click(object sender, EventArgs e)
        {
            // The person's index comes from the text after the first '|' in the clicked button's
            // name, so a button name without '|' throws IndexOutOfRangeException here.
            int i = this.FnReturnIndice(0, ((Button)sender).Name.Split('|')[1]);

            if (BTSwitchOption.Text == "A")
            {
                // The month is the month of the shown week's first day, as in
                // FnValidateHoraireHourMax.
                FrmListing myLST = new FrmListing(this.FnGenerateMonthlyActivityReportForPPL(i, this.TabWeekYYYYMMDD[0]), false);
                myLST.ShowDialog();
            }
            else if (BTSwitchOption.Text == "I")
            {
                FrmListing myLST = new FrmListing(this.FnGenerateMonthlyActivityReportForPPL(i, this.TabWeekYYYYMMDD[0]), false, true);
                myLST.ShowDialog();
            }
        }

        /// <summary>
        /// Each day of the month of YYYYMMDD with the person's activity type and hours, then the
        /// month's hours, worked days and the days of each activity type.
        /// </summary>
        internal string FnGenerateMonthlyActivityReportForPPL(int PPLIndice, string YYYYMMDD)
        {
            string Rule = "\r\n".PadRight(62, '-');
            DateTime Month = DateTime.ParseExact(YYYYMMDD, "yyyyMMdd", null);
            Month = new DateTime(Month.Year, Month.Month, 1);
            // Each entry counts the days of the month whose activity type ID matches the type at
            // the same index in myTPPLA.
            int[] NbrDaysPerType = new int[this.nbrTPPLA];
            float Total = 0f;
            int NbrWorkingDays = 0;

            string Listing = "".PadRight(60, '-') +
                             "\r\nRAPPORT MENSUEL DE " + this.myPPL[PPLIndice].FName + " " + this.myPPL[PPLIndice].LName +
                             "\r\nMois : " + Month.ToString("MMMM yyyy") + Rule +
                             "\r\n" + "Jour".PadRight(20) + " : " + "Activité".PadRight(20) + " : Heures" + Rule;

            for (DateTime D = Month; D.Month == Month.Month; D = D.AddDays(1))
            {
                string Activity = string.Empty;
                // A day whose type ID matches no entry leaves Activity empty and adds to no count.
                // A day matching several entries shows the last name and is counted under each of
                // them.
                string TypeID = this.myPPL[PPLIndice].FnReturnActivityTypeID(D.ToString("yyyyMMdd"));
                for (int t = 0; t < this.nbrTPPLA; t++)
                {
                    if (this.myTPPLA[t].ID == TypeID)
                    {
                        Activity = this.myTPPLA[t].Name;
                        NbrDaysPerType[t]++;
                    }
                }

                float Hours = this.FnCalculHoursPerDayForPPL(PPLIndice, D.ToString("yyyyMMdd"));
                Total += Hours;
                // The hours are computed once more inside FnCheckWorkOnDay. A day counts as worked
                // only when its hours are above 0.
                if (this.FnCheckWorkOnDay(PPLIndice, D.ToString("yyyyMMdd")))
                {
                    NbrWorkingDays++;
                }
                // Zero-hour days leave the Heures cell blank rather than showing 0.
                Listing += "\r\n" + D.ToString("ddd dd\\/MM\\/yyyy").PadRight(20) + " : " + Activity.PadRight(20) + " : " + (Hours != 0 ? Hours.ToString("0.##") : "");
            }

            Listing += Rule + "\r\n" + "Total des heures".PadRight(20) + " : " + Total.ToString("0.##") +
                       "\r\n" + "Jours travaillés".PadRight(20) + " : " + NbrWorkingDays;
            // Every activity type is listed, including those with 0 days.
            for (int t = 0; t < this.nbrTPPLA; t++)
            {
                Listing += "\r\n" + this.myTPPLA[t].Name.PadRight(20) + " : " + NbrDaysPerType[t];
            }
            return Listing + Rule;
        }

        /// <summary>
        /// Every person's details, one block of lines a person.
        /// </summary>
        internal string FnListPPLDetails()
        {
            // Types is indexed by TypePPL (0 to 3) and Sexes by Sex (0 to 1). A value outside
            // those ranges throws IndexOutOfRangeException.
            string[] Types = { "Ouvrier", "Employé", "Etudiant", "Extra" };
            string[] Sexes = { "Masculin", "Féminin" };
            string Listing = "".PadRight(60, '-') + "\r\nLISTING RECAPITULATIF DU PERSONNEL";

            for (int i = 0; i < this.NbrPPL; i++)
            {
                PPL P = this.myPPL[i];
                // Each person's block opens with its own rule. Dates go through FnFormatDate, so
                // the two special dates print blank.
                Listing += "\r\n".PadRight(62, '-') +
                           "\r\n" + "Identifiant".PadRight(30) + " : " + P.ID +
                           "\r\n" + "Nom".PadRight(30) + " : " + P.LName +
                           "\r\n" + "Prénom".PadRight(30) + " : " + P.FName +
                           "\r\n" + "Surnom".PadRight(30) + " : " + P.NickName +
                           "\r\n" + "Personne active".PadRight(30) + " : " + (P.Active ? "OUI" : "NON") +
                           "\r\n" + "Type".PadRight(30) + " : " + Types[P.TypePPL] +
                           "\r\n" + "Sexe".PadRight(30) + " : " + Sexes[P.Sex] +
                           "\r\n" + "Date de naissance".PadRight(30) + " : " + this.FnFormatDate(P.BirthDay) +
                           "\r\n" + "Lieu de naissance".PadRight(30) + " : " + P.BirthPlace +
                           "\r\n" + "Nationalité".PadRight(30) + " : " + P.Nationality +
                           "\r\n" + "Adresse".PadRight(30) + " : " + P.Address + " " + P.AddressNR +
                           "\r\n" + "Localité".PadRight(30) + " : " + P.PostCode + " " + P.City +
                           "\r\n" + "Distance(KM)".PadRight(30) + " : " + P.KM +
                           "\r\n" + "Téléphone".PadRight(30) + " : " + P.Phone +
                           "\r\n" + "GSM".PadRight(30) + " : " + P.GSM +
                           "\r\n" + "Email".PadRight(30) + " : " + P.Email +
                           "\r\n" + "Numéro national".PadRight(30) + " : " + P.NNat +
                           "\r\n" + "Numéro carte identité".PadRight(30) + " : " + P.NID +
                           "\r\n" + "Numéro carte SIS".PadRight(30) + " : " + P.NSIS +
                           "\r\n" + "Numéro de compte".PadRight(30) + " : " + P.NCpt +
                           "\r\n" + "Date d'entrée".PadRight(30) + " : " + this.FnFormatDate(P.DateIN) +
                           "\r\n" + "Date de sortie".PadRight(30) + " : " + this.FnFormatDate(P.DateOUT) +
                           "\r\n" + "Heures maximales par semaine".PadRight(30) + " : " + P.MaxHourWeek.ToString("0.##") +
                           "\r\n" + "Heures maximales par mois".PadRight(30) + " : " + P.MaxHourMonth.ToString("0.##") +
                           "\r\n" + "Remarque".PadRight(30) + " : " + P.Remark;
            }
            // The listing ends with a closing rule after the last person.
            return Listing + "\r\n".PadRight(62, '-');
        }

        private void listingRécapitulatifToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmListing myLST = new FrmListing(this.FnListPPLDetails(), false);
            myLST.ShowDialog();
        }

        /// <summary>
        /// The Dimona listing of a period: the shop's ONSS number, then each person who works in
        /// the period with national number, type and each worked block with start and stop.
        /// </summary>
        private string FnGenerateDimona(DateTime Start, DateTime Stop)
        {
            // This uses the same Types array and indexing rule as FnListPPLDetails.
            string[] Types = { "Ouvrier", "Employé", "Etudiant", "Extra" };
            string Rule = "\r\n".PadRight(62, '-');
            string Listing = "".PadRight(60, '-') +
                             "\r\nDIMONA DU " + Start.ToString("dd\\/MM\\/yyyy") + " AU " + Stop.ToString("dd\\/MM\\/yyyy") +
                             "\r\n" + "Point de vente".PadRight(30) + " : " + this.myPOS.POSName +
                             "\r\n" + "Société".PadRight(30) + " : " + this.myPOS.SOCName +
                             "\r\n" + "Numéro ONSS".PadRight(30) + " : " + this.myPOS.NONSS;

            for (int i = 0; i < this.NbrPPL; i++)
            {
                string Days = string.Empty;
                // Both Start and Stop are included. Each day scans all of the person's blocks, so
                // blocks come out by day and then in myPlage order.
                for (DateTime D = Start; D <= Stop; D = D.AddDays(1))
                {
                    for (int j = 0; j < this.myPPL[i].NbrPlage; j++)
                    {
                        Plage P = this.myPPL[i].myPlage[j];
                        if (P.YYYYMMDD == D.ToString("yyyyMMdd") && P.HHMMStart != "HHMM" && P.HHMMStop != "HHMM")
                        {
                            Days += "\r\n" + D.ToString("dddd dd\\/MM\\/yyyy").PadRight(30) + " : " + this.FnFormatHHMM(P.HHMMStart) + " : " + this.FnFormatHHMM(P.HHMMStop);
                        }
                    }
                }

                // A person with no set block in the period is left out completely, heading
                // included.
                if (Days != string.Empty)
                {
                    Listing += Rule +
                               "\r\n" + (this.myPPL[i].FName + " " + this.myPPL[i].LName).PadRight(30) + " : " + this.myPPL[i].NNat + " : " + Types[this.myPPL[i].TypePPL] +
                               Days;
                }
            }
            return Listing + Rule;
        }

        private void semaineAffichéeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The period is the shown week, from its first day to its seventh.
            FrmListing myLST = new FrmListing(this.FnGenerateDimona(DateTime.ParseExact(this.TabWeekYYYYMMDD[0], "yyyyMMdd", null), DateTime.ParseExact(this.TabWeekYYYYMMDD[6], "yyyyMMdd", null)), false);
            myLST.ShowDialog();
        }

        private void moisEnCoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This uses the current month from the system clock, not the shown week.
            DateTime Start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // Adding one month and taking away one day gives the month's last day. For 01/02/2024
            // that is 29/02/2024.
            FrmListing myLST = new FrmListing(this.FnGenerateDimona(Start, Start.AddMonths(1).AddDays(-1)), false);
            myLST.ShowDialog();
        }
        #endregion

        #region Exports
        private void listingExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file name joins the week's first and last days with a timestamp, so repeated
            // exports don't reuse a name. The object is not kept, and the constructor does the
            // work.
            new TransformToExcel(Application.StartupPath, "ListingHoraire" + this.TabWeekYYYYMMDD[0] + "_" + this.TabWeekYYYYMMDD[6] + "_" + DateTime.Now.ToString("yyyyMMddHHmmss"),
                                 this.FnGenerateWeeklyHoraire(), true, false, 1, false);
        }

        private void tableauExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This differs from the listing export only in the fourth and fifth boolean arguments.
            new TransformToExcel(Application.StartupPath, "ListingHoraire" + this.TabWeekYYYYMMDD[0] + "_" + this.TabWeekYYYYMMDD[6] + "_" + DateTime.Now.ToString("yyyyMMddHHmmss"),
                                 this.FnGenerateWeeklyHoraire(), false, true, 1, false);
        }

        /// <summary>
        /// Captures the planning window, keeps the image in data\print and prints it on the
        /// default printer, landscape, fitted to the page.
        /// </summary>
        private void imageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The window's part on the screen is copied once the menu is closed and the window
                // repainted: under Mono, DrawToBitmap draws the form's background only, no controls.
                this.horaireToolStripMenuItem.HideDropDown();
                Application.DoEvents();
                this.Refresh();
                // Only the part of the client area visible on the primary screen is captured. If
                // the window is entirely off that screen, the area is empty and the Bitmap
                // constructor throws, which the catch logs.
                Rectangle Area = Rectangle.Intersect(this.RectangleToScreen(this.ClientRectangle), Screen.PrimaryScreen.Bounds);
                Bitmap Capture = new Bitmap(Area.Width, Area.Height);
                Graphics.FromImage(Capture).CopyFromScreen(Area.Location, Point.Empty, Area.Size);
                // The path is relative to the current directory. Any failure to save goes to the
                // catch, and nothing is printed.
                Capture.Save("data\\print\\Capture" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".png", ImageFormat.Png);

                PrintDocument myPrintDocument = new PrintDocument();
                // No printer is chosen, so Print uses the default printer's settings.
                myPrintDocument.DefaultPageSettings.Landscape = true;
                myPrintDocument.PrintPage += (s, ev) =>
                {
                    // Taking the smaller ratio keeps the aspect ratio. A 1600x900 capture in
                    // 1000x700 margins gives min(0.625, 0.78) = 0.625 and is drawn at 1000x562.5.
                    // The scale can also exceed 1 and enlarge a small capture.
                    float Scale = Math.Min((float)ev.MarginBounds.Width / Capture.Width, (float)ev.MarginBounds.Height / Capture.Height);
                    // HasMorePages is never set, so the document prints this single page.
                    ev.Graphics.DrawImage(Capture, ev.MarginBounds.Left, ev.MarginBounds.Top, Capture.Width * Scale, Capture.Height * Scale);
                };
                myPrintDocument.Print();
            }
            catch (Exception ex)
            {
                // Any failure in capturing, saving or printing is logged here instead of being
                // raised.
                this.FnLogError("Erreur lors de la capture d'écran", ex);
            }
        }
        #endregion

        /// <summary>
        /// "0830" as 08h30.
        /// </summary>
        private string FnFormatHHMM(string HHMM)
        {
            // The input needs at least four digits. Callers leave out the "HHMM" literal before
            // calling.
            return HHMM.Substring(0, 2) + "h" + HHMM.Substring(2, 2);
        }

        /// <summary>
        /// "20250203" as 03/02/2025; the empty and open-ended dates 19500101 and 29500101 as "".
        /// </summary>
        private string FnFormatDate(string YYYYMMDD)
        {
            // These two values are tested before the substrings, so they never reach the
            // formatting.
            if (YYYYMMDD == "19500101" || YYYYMMDD == "29500101")
            {
                return "";
            }
            // Any other value must be at least eight characters long, or Substring throws.
            return YYYYMMDD.Substring(6, 2) + "/" + YYYYMMDD.Substring(4, 2) + "/" + YYYYMMDD.Substring(0, 4);
        }

        /// <summary>
        /// The hours of one placed block, as FnCalculHoursPerDayForPPL counts them.
        /// </summary>
        private float FnCalculHoursForPlage(Plage P)
        {
            // Each time becomes decimal hours before subtracting. For 0830 to 1215, (12 + 15/60) -
            // (8 + 30/60) = 12.25 - 8.5 = 3.75.
            return (float.Parse(P.HHMMStop.Substring(0, 2)) + float.Parse(P.HHMMStop.Substring(2, 2)) / 60f) -
                   (float.Parse(P.HHMMStart.Substring(0, 2)) + float.Parse(P.HHMMStart.Substring(2, 2)) / 60f);
        }
    }
}
