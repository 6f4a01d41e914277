/*
 * Keeps MainWindow's people, activity types, preferences, shop and per-country calendar in fixed
 * arrays with separate counts, and moves them to and from binary files under data. Lookups scan
 * those arrays linearly and return 999999 when nothing matches; callers test for that value before
 * indexing. Each save method writes its fields in the order that its load method reads them back,
 * so a field added to one must be added at the same place, with the same type, in the other. Read
 * and write errors are shown and logged by FnLogError rather than thrown. FnSetupHolidayForCountry
 * fills the calendar using Easter dates from FnEasterSunday.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VistaPlan
{
    public partial class MainWindow : Form
    {
        #region Lookups
        /// <summary>
        /// 0: index in myPPL of the person with that ID. 1: index in myDAY of the current country
        /// of that date. 2: index 0..6 of that date in the shown week. 999999 when absent.
        /// </summary>
        internal int FnReturnIndice(int Kind, string Key)
        {
            // IDs are compared as strings, so "7" and "07" do not match.
            if (Kind == 0)
            {
                for (int i = 0; i < this.NbrPPL; i++)
                {
                    if (this.myPPL[i].ID == Key)
                    {
                        return i;
                    }
                }
            }
            else if (Kind == 1)
            {
                // The country comes from myConfig, so after a change of country the lookups see
                // another row of myDAY.
                return this.FnReturnDayIndice(this.myConfig.Country, Key);
            }
            else if (Kind == 2)
            {
                // TabWeekYYYYMMDD holds the keys of the shown week, so a date outside that week
                // gives 999999.
                for (int i = 0; i < MainWindow.NbrDaysPerWeek; i++)
                {
                    if (this.TabWeekYYYYMMDD[i] == Key)
                    {
                        return i;
                    }
                }
            }
            // Also returned for a Kind other than 0, 1 or 2.
            return 999999;
        }

        private int FnReturnDayIndice(int Country, string YYYYMMDD)
        {
            // Only the first NbrDAY[Country] slots are searched, and the first match wins.
            for (int i = 0; i < this.NbrDAY[Country]; i++)
            {
                if (this.myDAY[Country, i].ID == YYYYMMDD)
                {
                    return i;
                }
            }
            return 999999;
        }

        /// <summary>
        /// 0: a person ID not used yet, one more than the highest.
        /// </summary>
        internal int FnReturnNewID(int Kind)
        {
            // Starts at 0, so with no people the first ID is 0.
            int NewID = 0;
            for (int i = 0; i < this.NbrPPL; i++)
            {
                // Each ID is parsed as an integer: IDs "0", "3" and "1" give 4. int.Parse throws
                // on an ID that is not a number.
                if (int.Parse(this.myPPL[i].ID) >= NewID)
                {
                    NewID = int.Parse(this.myPPL[i].ID) + 1;
                }
            }
            return NewID;
        }

        /// <summary>
        /// Removes that plage; the later ones move down one slot.
        /// </summary>
        internal void FnRemovePlagefromPPL(int PPLIndice, int PlageIndice)
        {
            // Each later plage moves one slot down. With NbrPlage 3 and index 0, slot 0 takes slot
            // 1 and slot 1 takes slot 2.
            for (int i = PlageIndice; i < this.myPPL[PPLIndice].NbrPlage - 1; i++)
            {
                this.myPPL[PPLIndice].myPlage[i] = this.myPPL[PPLIndice].myPlage[i + 1];
            }
            this.myPPL[PPLIndice].NbrPlage--;
            // The freed last slot is set to null so it does not keep a second reference to a plage
            // that now sits one slot lower.
            this.myPPL[PPLIndice].myPlage[this.myPPL[PPLIndice].NbrPlage] = null;
        }

        internal bool FnCheckIfClosedDay(string YYYYMMDD)
        {
            int i = this.FnReturnIndice(1, YYYYMMDD);
            // A date with no entry is not closed. The && stops myDAY from being indexed with
            // 999999.
            return i != 999999 && this.myDAY[this.myConfig.Country, i].ClosedDay;
        }
        #endregion

        #region Holidays
        /// <summary>
        /// Marks the public holidays of that country (0 Belgique, 1 France, 2 Suisse, 3 Autre has
        /// none) as closed days, for this year and the next ten. The Easter-based days are counted
        /// from Easter Sunday.
        /// </summary>
        internal void FnSetupHolidayForCountry(int Country)
        {
            string[] Fixed;
            int[] FromEaster;
            switch (Country)
            {
                case 0: //B
                    Fixed = new string[] { "0101", "0501", "0721", "0815", "1101", "1111", "1225" };
                    FromEaster = new int[] { 1, 39, 50 };
                    break;
                case 1: //F
                    Fixed = new string[] { "0101", "0501", "0508", "0714", "0815", "1101", "1111", "1225" };
                    FromEaster = new int[] { 1, 39, 50 };
                    break;
                case 2: //CH
                    Fixed = new string[] { "0101", "0801", "1225", "1226" };
                    FromEaster = new int[] { -2, 1, 39, 50 };
                    break;
                default:
                    return;
            }

            // Covers eleven years, the current one and ten more. A second run finds the same days
            // through FnSetClosedDay and only sets ClosedDay again, so it adds no duplicates.
            for (int Year = DateTime.Now.Year; Year <= DateTime.Now.Year + 10; Year++)
            {
                foreach (string MMDD in Fixed)
                {
                    // Each fixed entry is MMDD appended to the year: 2024 with "0101" gives
                    // "20240101".
                    this.FnSetClosedDay(Country, Year.ToString() + MMDD);
                }
                foreach (int Days in FromEaster)
                {
                    // Each offset counts days from Easter Sunday. With Easter on 31 March 2024, -2
                    // gives "20240329" and 1 gives "20240401".
                    this.FnSetClosedDay(Country, this.FnEasterSunday(Year).AddDays(Days).ToString("yyyyMMdd"));
                }
            }
        }

        private void FnSetClosedDay(int Country, string YYYYMMDD)
        {
            // Looked up first, so an existing day keeps its SchoolHoliday, TypeDay and detail and
            // only gains ClosedDay.
            int i = this.FnReturnDayIndice(Country, YYYYMMDD);
            if (i == 999999)
            {
                i = this.NbrDAY[Country];
                this.myDAY[Country, i] = new DAY(YYYYMMDD, Country);
                this.NbrDAY[Country]++;
            }
            this.myDAY[Country, i].ClosedDay = true;
        }

        /// <summary>
        /// Easter Sunday of the Gregorian calendar (anonymous Gregorian computus).
        /// </summary>
        internal DateTime FnEasterSunday(int Year)
        {
            // For 2024: a=10, b=20, c=24, d=5, e=0, f=1, g=6, h=4, i=6, k=0, l=5, m=0, so 123
            // gives month 123/31=3 and day 123%31+1=31.
            int a = Year % 19;
            int b = Year / 100;
            int c = Year % 100;
            int d = b / 4;
            int e = b % 4;
            int f = (b + 8) / 25;
            int g = (b - f + 1) / 3;
            int h = (19 * a + b - d - g + 15) % 30;
            int i = c / 4;
            int k = c % 4;
            int l = (32 + 2 * e + 2 * i - h - k) % 7;
            int m = (a + 11 * h + 22 * l) / 451;
            // The result is always 3 or 4, since the sum lies between 114 and 154.
            int Month = (h + l - 7 * m + 114) / 31;
            int Day = ((h + l - 7 * m + 114) % 31) + 1;
            return new DateTime(Year, Month, Day);
        }
        #endregion

        #region Load and save
        /// <summary>
        /// Every person with all its fields, plages and day activities, then the activity types.
        /// </summary>
        internal void FnSaveData()
        {
            // FileMode.Create empties an existing file. The relative path is resolved against the
            // process's current directory.
            FileStream fs = new FileStream("data\\data.dat", FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs);
            try
            {
                w.Write(this.NbrPPL);
                for (int i = 0; i < this.NbrPPL; i++)
                {
                    PPL P = this.myPPL[i];
                    w.Write(P.ID);
                    w.Write(P.LName);
                    w.Write(P.FName);
                    // The four colour parts are joined with ':' into one string, which FnLoadData
                    // passes to FnCreatePPL as a single value.
                    w.Write(P.ColorA + ":" + P.ColorR + ":" + P.ColorG + ":" + P.ColorB);
                    w.Write(P.Active);
                    w.Write(P.NickName);
                    w.Write(P.GSM);
                    w.Write(P.TypePPL);
                    w.Write(P.BirthDay);
                    w.Write(P.BirthPlace);
                    w.Write(P.Address);
                    w.Write(P.AddressNR);
                    w.Write(P.City);
                    w.Write(P.PostCode);
                    w.Write(P.KM);
                    w.Write(P.Phone);
                    w.Write(P.Email);
                    w.Write(P.Nationality);
                    w.Write(P.NNat);
                    w.Write(P.NID);
                    w.Write(P.NSIS);
                    w.Write(P.NCpt);
                    w.Write(P.Sex);
                    w.Write(P.Remark);
                    w.Write(P.DateIN);
                    w.Write(P.DateOUT);
                    w.Write(P.MaxHourWeek);
                    w.Write(P.MaxHourMonth);
                    // Each count is written before its items, so the reader knows how many follow;
                    // the same holds for activities and types.
                    w.Write(P.NbrPlage);
                    for (int j = 0; j < P.NbrPlage; j++)
                    {
                        w.Write(P.myPlage[j].ID);
                        w.Write(P.myPlage[j].YYYYMMDD);
                        w.Write(P.myPlage[j].HHMMStart);
                        w.Write(P.myPlage[j].HHMMStop);
                        w.Write(P.myPlage[j].X);
                        w.Write(P.myPlage[j].Y);
                        w.Write(P.myPlage[j].H);
                        w.Write(P.myPlage[j].W);
                    }
                    w.Write(P.NbrActivity);
                    for (int j = 0; j < P.NbrActivity; j++)
                    {
                        w.Write(P.ActivityYYYYMMDD[j]);
                        w.Write(P.ActivityTypeID[j]);
                    }
                }
                w.Write(this.nbrTPPLA);
                for (int i = 0; i < this.nbrTPPLA; i++)
                {
                    w.Write(this.myTPPLA[i].ID);
                    w.Write(this.myTPPLA[i].Name);
                    w.Write(this.myTPPLA[i].ShortName);
                    w.Write(this.myTPPLA[i].Presence);
                }
            }
            catch (Exception ex)
            {
                this.FnLogError("Erreur lors de l'écriture des données", ex);
            }
            finally
            {
                // Closing the writer also closes fs and flushes what was written.
                w.Close();
            }
        }

        /// <summary>
        /// Reads data\data.dat when it exists. Each person gets its buttons through FnCreatePPL,
        /// and the blocks of the shown week are then put on screen.
        /// </summary>
        internal void FnLoadData()
        {
            // A missing file leaves the arrays unchanged and also skips FnShowPlages.
            if (!new FileInfo("data\\data.dat").Exists)
            {
                return;
            }
            FileStream fs = new FileStream("data\\data.dat", FileMode.Open);
            BinaryReader r = new BinaryReader(fs);
            try
            {
                int Nbr = r.ReadInt32();
                for (int i = 0; i < Nbr; i++)
                {
                    // C# evaluates arguments left to right, so the six reads take ID, LName,
                    // FName, colour string, Active and NickName in the order FnSaveData wrote
                    // them.
                    this.FnCreatePPL(r.ReadString(), r.ReadString(), r.ReadString(), r.ReadString(), r.ReadBoolean(), r.ReadString());
                    // The person FnCreatePPL has just added is taken from the last used slot.
                    PPL P = this.myPPL[this.NbrPPL - 1];
                    P.GSM = r.ReadString();
                    P.TypePPL = r.ReadInt32();
                    P.BirthDay = r.ReadString();
                    P.BirthPlace = r.ReadString();
                    P.Address = r.ReadString();
                    P.AddressNR = r.ReadString();
                    P.City = r.ReadString();
                    P.PostCode = r.ReadString();
                    P.KM = r.ReadSingle();
                    P.Phone = r.ReadString();
                    P.Email = r.ReadString();
                    P.Nationality = r.ReadString();
                    P.NNat = r.ReadString();
                    P.NID = r.ReadString();
                    P.NSIS = r.ReadString();
                    P.NCpt = r.ReadString();
                    P.Sex = r.ReadInt32();
                    P.Remark = r.ReadString();
                    P.DateIN = r.ReadString();
                    P.DateOUT = r.ReadString();
                    P.MaxHourWeek = r.ReadSingle();
                    P.MaxHourMonth = r.ReadSingle();
                    P.NbrPlage = r.ReadInt32();
                    for (int j = 0; j < P.NbrPlage; j++)
                    {
                        // Arguments are read left to right again. P.ID is passed between the first
                        // and second reads and is not stored in the file for each plage.
                        P.myPlage[j] = new Plage(r.ReadString(), P.ID, r.ReadString(), r.ReadString(), r.ReadString());
                        P.myPlage[j].X = r.ReadInt32();
                        P.myPlage[j].Y = r.ReadInt32();
                        P.myPlage[j].H = r.ReadInt32();
                        P.myPlage[j].W = r.ReadInt32();
                    }
                    P.NbrActivity = r.ReadInt32();
                    for (int j = 0; j < P.NbrActivity; j++)
                    {
                        // Activities are stored as two parallel arrays that share the index j.
                        P.ActivityYYYYMMDD[j] = r.ReadString();
                        P.ActivityTypeID[j] = r.ReadString();
                    }
                }
                // The types come after every person, matching the save order.
                this.nbrTPPLA = r.ReadInt32();
                for (int i = 0; i < this.nbrTPPLA; i++)
                {
                    this.myTPPLA[i] = new TypePPLActivity(r.ReadString(), r.ReadString(), r.ReadString(), r.ReadBoolean());
                }
            }
            catch (Exception ex)
            {
                this.FnLogError("Erreur lors de la lecture des données", ex);
            }
            finally
            {
                r.Close();
            }
            // Runs after the reader is closed, even when reading stopped on an error, and shows
            // whatever was read before it.
            this.FnShowPlages();
        }

        /// <summary>
        /// Writes twenty values in a fixed order. FnLoadCFG reads them back with the same types:
        /// bool, int, string and float as each field holds.
        /// </summary>
        internal void FnSaveCFG()
        {
            FileStream fs = new FileStream("data\\cfg\\config.cfg", FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs);
            try
            {
                w.Write(this.myConfig.ShowHelpAtStartup);
                w.Write(this.myConfig.Country);
                w.Write(this.myConfig.FirstDayOfWorkingWeek);
                w.Write(this.myConfig.PPLLabelHaveFixedWidth);
                w.Write(this.myConfig.AutoReorgPPLLabel);
                w.Write(this.myConfig.PPLLabelWidth);
                w.Write(this.myConfig.StartHourDay);
                w.Write(this.myConfig.EndHourDay);
                w.Write(this.myConfig.Interval);
                w.Write(this.myConfig.NbrInterval);
                w.Write(this.myConfig.ShowTextOnPPLLabel);
                w.Write(this.myConfig.AutoReorgPPLLabelToShowHours);
                w.Write(this.myConfig.AlertMaxHourDay);
                w.Write(this.myConfig.AlertMaxHourWeek);
                w.Write(this.myConfig.AlertMaxHourMonth);
                w.Write(this.myConfig.MaxHourDayValue);
                w.Write(this.myConfig.MaxHourWeekValue);
                w.Write(this.myConfig.MaxHourMonthValue);
                w.Write(this.myConfig.AlertPPLMaxHourWeek);
                w.Write(this.myConfig.AlertPPLMaxHourMonth);
            }
            catch (Exception ex)
            {
                this.FnLogError("Erreur lors de l'écriture des préférences", ex);
            }
            finally
            {
                w.Close();
            }
        }

        /// <summary>
        /// Reads the preferences into myConfig; without a file the defaults of Config stay.
        /// </summary>
        internal void FnLoadCFG()
        {
            if (!new FileInfo("data\\cfg\\config.cfg").Exists)
            {
                return;
            }
            FileStream fs = new FileStream("data\\cfg\\config.cfg", FileMode.Open);
            BinaryReader r = new BinaryReader(fs);
            try
            {
                // Fields read before a failure keep their new values, and the others keep what
                // myConfig held before.
                this.myConfig.ShowHelpAtStartup = r.ReadBoolean();
                this.myConfig.Country = r.ReadInt32();
                this.myConfig.FirstDayOfWorkingWeek = r.ReadInt32();
                this.myConfig.PPLLabelHaveFixedWidth = r.ReadBoolean();
                this.myConfig.AutoReorgPPLLabel = r.ReadBoolean();
                this.myConfig.PPLLabelWidth = r.ReadInt32();
                this.myConfig.StartHourDay = r.ReadString();
                this.myConfig.EndHourDay = r.ReadString();
                this.myConfig.Interval = r.ReadString();
                this.myConfig.NbrInterval = r.ReadInt32();
                this.myConfig.ShowTextOnPPLLabel = r.ReadBoolean();
                this.myConfig.AutoReorgPPLLabelToShowHours = r.ReadBoolean();
                this.myConfig.AlertMaxHourDay = r.ReadBoolean();
                this.myConfig.AlertMaxHourWeek = r.ReadBoolean();
                this.myConfig.AlertMaxHourMonth = r.ReadBoolean();
                this.myConfig.MaxHourDayValue = r.ReadSingle();
                this.myConfig.MaxHourWeekValue = r.ReadSingle();
                this.myConfig.MaxHourMonthValue = r.ReadSingle();
                this.myConfig.AlertPPLMaxHourWeek = r.ReadBoolean();
                this.myConfig.AlertPPLMaxHourMonth = r.ReadBoolean();
            }
            catch (Exception ex)
            {
                this.FnLogError("Erreur lors de la lecture des préférences", ex);
            }
            finally
            {
                r.Close();
            }
        }

        /// <summary>
        /// The write order must match the reads in FnLoadPOS, all fifteen as strings.
        /// </summary>
        internal void FnSavePOS()
        {
            FileStream fs = new FileStream("data\\cfg\\pos.cfg", FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs);
            try
            {
                w.Write(this.myPOS.ID);
                w.Write(this.myPOS.POSName);
                w.Write(this.myPOS.SOCName);
                w.Write(this.myPOS.TVA);
                w.Write(this.myPOS.NONSS);
                w.Write(this.myPOS.NCpt);
                w.Write(this.myPOS.DateOpen);
                w.Write(this.myPOS.Address);
                w.Write(this.myPOS.AddressNR);
                w.Write(this.myPOS.City);
                w.Write(this.myPOS.PostCode);
                w.Write(this.myPOS.Phone);
                w.Write(this.myPOS.Email);
                w.Write(this.myPOS.WebSite);
                w.Write(this.myPOS.Remark);
            }
            catch (Exception ex)
            {
                this.FnLogError("Erreur lors de l'écriture du point de vente", ex);
            }
            finally
            {
                w.Close();
            }
        }

        /// <summary>
        /// Reads the shop into myPOS; without a file a new POS, opened today, stands.
        /// </summary>
        internal void FnLoadPOS()
        {
            // Assigned before the check, so after this call myPOS is never null and holds nothing
            // from an earlier load.
            this.myPOS = new POS();
            if (!new FileInfo("data\\cfg\\pos.cfg").Exists)
            {
                return;
            }
            FileStream fs = new FileStream("data\\cfg\\pos.cfg", FileMode.Open);
            BinaryReader r = new BinaryReader(fs);
            try
            {
                this.myPOS.ID = r.ReadString();
                this.myPOS.POSName = r.ReadString();
                this.myPOS.SOCName = r.ReadString();
                this.myPOS.TVA = r.ReadString();
                this.myPOS.NONSS = r.ReadString();
                this.myPOS.NCpt = r.ReadString();
                this.myPOS.DateOpen = r.ReadString();
                this.myPOS.Address = r.ReadString();
                this.myPOS.AddressNR = r.ReadString();
                this.myPOS.City = r.ReadString();
                this.myPOS.PostCode = r.ReadString();
                this.myPOS.Phone = r.ReadString();
                this.myPOS.Email = r.ReadString();
                this.myPOS.WebSite = r.ReadString();
                this.myPOS.Remark = r.ReadString();
            }
            catch (Exception ex)
            {
                this.FnLogError("Erreur lors de la lecture du point de vente", ex);
            }
            finally
            {
                r.Close();
            }
        }

        internal void FnSaveCalendar()
        {
            FileStream fs = new FileStream("data\\cfg\\calendar.cfg", FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs);
            try
            {
                // All NbrMaxCountry rows are written, each as its count followed by its days. A
                // country with no days writes only 0.
                for (int c = 0; c < MainWindow.NbrMaxCountry; c++)
                {
                    w.Write(this.NbrDAY[c]);
                    for (int i = 0; i < this.NbrDAY[c]; i++)
                    {
                        w.Write(this.myDAY[c, i].ID);
                        w.Write(this.myDAY[c, i].TypeDay);
                        w.Write(this.myDAY[c, i].TypeDayDetail);
                        w.Write(this.myDAY[c, i].SchoolHoliday);
                        w.Write(this.myDAY[c, i].ClosedDay);
                    }
                }
            }
            catch (Exception ex)
            {
                this.FnLogError("Erreur lors de l'écriture du calendrier", ex);
            }
            finally
            {
                w.Close();
            }
        }

        /// <summary>
        /// Reads the days of every country; without a file the configured country's public
        /// holidays are set up.
        /// </summary>
        internal void FnLoadCalendar()
        {
            if (!new FileInfo("data\\cfg\\calendar.cfg").Exists)
            {
                // The holidays are set in memory only. The file is first written the next time
                // FnSaveCalendar runs.
                this.FnSetupHolidayForCountry(this.myConfig.Country);
                return;
            }
            FileStream fs = new FileStream("data\\cfg\\calendar.cfg", FileMode.Open);
            BinaryReader r = new BinaryReader(fs);
            try
            {
                for (int c = 0; c < MainWindow.NbrMaxCountry; c++)
                {
                    // The count for each country is read before its days, as FnSaveCalendar wrote
                    // it.
                    this.NbrDAY[c] = r.ReadInt32();
                    for (int i = 0; i < this.NbrDAY[c]; i++)
                    {
                        // Each DAY gets the row index c as its country.
                        this.myDAY[c, i] = new DAY(r.ReadString(), c);
                        this.myDAY[c, i].TypeDay = r.ReadInt32();
                        this.myDAY[c, i].TypeDayDetail = r.ReadString();
                        this.myDAY[c, i].SchoolHoliday = r.ReadBoolean();
                        this.myDAY[c, i].ClosedDay = r.ReadBoolean();
                    }
                }
            }
            catch (Exception ex)
            {
                this.FnLogError("Erreur lors de la lecture du calendrier", ex);
            }
            finally
            {
                r.Close();
            }
        }

        /// <summary>
        /// Tells the user, then appends the error to data\errors.log.
        /// </summary>
        private void FnLogError(string Message, Exception ex)
        {
            // MessageBox.Show is modal, so the log is written only after the user closes the
            // message.
            MessageBox.Show(Message + "\r\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            // The inner try keeps a log failure from escaping out of the caller's catch block; the
            // failure is shown instead.
            try
            {
                StreamWriter log;
                log = File.AppendText("data\\errors.log");
                log.WriteLine("*******************************************************************************************************************************");
                // Each entry is a separator line, ACTUALDATEREFERENCE as yyyyMMdd, then
                // ex.ToString() with the type, message and stack trace.
                log.WriteLine(this.ACTUALDATEREFERENCE.ToString("yyyyMMdd"));
                log.WriteLine(ex.ToString());
                log.Close();
            }
            catch (Exception fich)
            {
                MessageBox.Show("Erreur pendant l'ecriture du log d'erreur\r\n" + fich.Message, "Erreur", MessageBoxButtons.OK);
            }
        }
        #endregion
    }
}
