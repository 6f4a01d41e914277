/*
 * Copies Plage entries between days and between PPL entries, and turns a dropped label into a
 * Plage's day, start and stop. Each copy method decodes PPLFrom and PPLTo into one of three modes
 * and deletes every Plage already on the target day or range. It then appends copies to the
 * receiving PPL's myPlage array at index NbrPlage. Only when the target meets the week held in
 * TabWeekYYYYMMDD does it clear the daily panels, redraw and revalidate, and FnSaveData runs at
 * the end of every copy either way. On a drop, FnSetControlsIntoPanelsAfterMove picks the parent
 * panel and date from the label's position, then calls FnSetPlageHoursBasedOnLocation, which reads
 * the hours from LBLHours and stores the label's geometry back into the Plage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Management;
using System.Security.Cryptography;

namespace VistaPlan
{
    public partial class MainWindow : Form
    {

        #region Copy filtered View
        /// <summary>
        /// Moves MovingLabel back into MainPanel and stacks it below FLPBasePPL, one 25-pixel row
        /// per Plage label already there. Example: two matching labels, with FLPBasePPL at Y 40 and
        /// 60 high, give Y = 10 + 2*25 + 40 + 60 = 160.
        /// </summary>
        private void FnRestoreControlsToMainPanel()
        {
            // The label is added before counting, so it counts itself when its name contains
            // "Plage"; swapping the two steps would place it one row higher.
            MainPanel.Controls.Add(MovingLabel);

            Int32 ComptLabelPlage = 0;
            foreach (Control obj in MainPanel.Controls)
            {
                // Controls are matched by runtime type name and by name text, so other controls in
                // MainPanel do not push the position down.
                if (obj.GetType().Name == "DoubleBufferLabel" && obj.Name.Contains("Plage"))
                {
                    ComptLabelPlage++;
                }

            }

            // Size is set before Location because the row height used in the position is read from
            // MovingLabel.Size.Height.
            MovingLabel.Size = new Size(100, 25);
            //+ 10 pour equivalent a traiteme avant
            MovingLabel.Location = new Point(1, 10 + ComptLabelPlage * MovingLabel.Size.Height + FLPBasePPL.Location.Y + FLPBasePPL.Size.Height);
        }

        /// <summary>
        /// Copies every Plage dated fromYYYYMMDD onto toYYYYMMDD. PPLFrom and PPLTo are one-based
        /// positions in myPPL where 0 means all; once the mode is chosen they become zero-based
        /// indexes. Example: PPLFrom 3 and PPLTo 0 select mode 2 and copy from myPPL[2] to every
        /// PPL. With PPLFrom 0 the mode stays 0 whatever PPLTo is, so each PPL copies its own
        /// entries to the new day.
        /// </summary>
        internal void FnCopyDay(String fromYYYYMMDD, String toYYYYMMDD, Int32 PPLFrom, Int32 PPLTo)
        {
            /*
             * 0 = into ALL to ALL
             * 1 = into 1 to 1
             * 2 = into 1 to ALL
             */
            Int32 fonctionnement = 0;
            // The two tests cannot both hold, so their order does not matter; every other
            // combination leaves mode 0.
            if (PPLFrom != 0 && PPLTo != 0)
                fonctionnement = 1;
            if (PPLFrom != 0 && PPLTo == 0)
                fonctionnement = 2;
            // The decrements come after the mode tests, which still need 0 to mean all.
            if (PPLFrom != 0)
                PPLFrom--;
            if (PPLTo != 0)
                PPLTo--;

            Boolean affichageRefresh = false;
            // Dates are compared as integers, and a yyyyMMdd number orders like the date it
            // spells; TabWeekYYYYMMDD[0] and [6] bound the shown week. Int32.Parse throws if any
            // of these strings is not numeric.
            if (Int32.Parse(toYYYYMMDD) >= Int32.Parse(TabWeekYYYYMMDD[0]) &&
                Int32.Parse(toYYYYMMDD) <= Int32.Parse(TabWeekYYYYMMDD[6]))
            {
                affichageRefresh = true;
            }

            //Remove all Plage if already existing
            for (Int32 iter1 = 0; iter1 < NbrPPL; iter1++)
            {
                // Only mode 1 limits deletion to the target PPL; modes 0 and 2 write into every
                // PPL, so the target day's entries are deleted in all of them.
                if (fonctionnement == 1 && PPLTo != iter1)
                    continue;

                for (Int32 iter2 = 0; iter2 < myPPL[iter1].NbrPlage; iter2++)
                {
                    if (myPPL[iter1].myPlage[iter2].YYYYMMDD == toYYYYMMDD)
                    {
                        FnRemovePlagefromPPL(iter1, iter2);
                        // FnRemovePlagefromPPL shifts the later shifts down one slot, so the index
                        // steps back to re-check the slot that now holds the next shift.
                        iter2--;
                    }
                }
            }

            //Clear DailyPanel where new Plage will be put                
            if (affichageRefresh)
                if (fonctionnement == 0 || fonctionnement == 2)
                {
                    // Modes 0 and 2 can change every PPL on the target day, so the whole daily
                    // panel for that date is cleared.
                    FnClearOneDailyPanel(toYYYYMMDD);
                }
            if (affichageRefresh && fonctionnement == 1)
            {
                // Mode 1 also passes the target PPL's ID, matching the deletion above that touched
                // only that PPL.
                FnClearOneDailyPanel(toYYYYMMDD, myPPL[PPLTo].ID);
            }

            #region Copie de Plage dans plus d'une PPL
            //Copier dans chaque PPL vers la nouvelle journée
            for (Int32 iter1 = 0; fonctionnement == 0 && iter1 < NbrPPL; iter1++)
            {
                for (Int32 iter2 = 0; iter2 < myPPL[iter1].NbrPlage; iter2++)
                {
                    // Source entries are found by exact string match on their stored date text.
                    if (myPPL[iter1].myPlage[iter2].YYYYMMDD == fromYYYYMMDD)
                    {
                        //PPL active or PPL nonactive but date operation can be done
                        if (myPPL[iter1].Active ||
                            (!myPPL[iter1].Active &&
                          toYYYYMMDD.CompareTo(myPPL[iter1].DateOUT) <= 0))
                        {
                            // Reached for an active PPL, or an inactive one whose DateOUT is on or
                            // after the target date, compared as yyyyMMdd text. The copy is
                            // appended at index NbrPlage with a fresh ID from FnReturnNewID(0) and
                            // the target date; its times come from the source entry.
                            myPPL[iter1].myPlage[myPPL[iter1].NbrPlage] = new Plage(
                                myPPL[iter1].FnReturnNewID(0).ToString(),
                                myPPL[iter1].ID, toYYYYMMDD,
                                myPPL[iter1].myPlage[iter2].HHMMStart,
                                myPPL[iter1].myPlage[iter2].HHMMStop);
                            // X, Y, H and W are the panel-relative values
                            // FnSetPlageHoursBasedOnLocation saves, so the copy keeps the source's
                            // place and size within its day.
                            myPPL[iter1].myPlage[myPPL[iter1].NbrPlage].X = myPPL[iter1].myPlage[iter2].X;
                            myPPL[iter1].myPlage[myPPL[iter1].NbrPlage].Y = myPPL[iter1].myPlage[iter2].Y;
                            myPPL[iter1].myPlage[myPPL[iter1].NbrPlage].H = myPPL[iter1].myPlage[iter2].H;
                            myPPL[iter1].myPlage[myPPL[iter1].NbrPlage].W = myPPL[iter1].myPlage[iter2].W;
                            // NbrPlage is raised only after the slot is filled, so all the
                            // assignments above address the new entry; the array needs a free slot
                            // at this index.
                            myPPL[iter1].NbrPlage++;
                        }
                    }
                }
            }
            //Copier d'une PPL vers une autre PPL
            for (Int32 iter1 = PPLFrom; fonctionnement == 1 && iter1 == PPLFrom; iter1++)
            {
                // This loop and the one around it each run at most once, and only in mode 1: they
                // start at the chosen index and end as soon as it moves on.
                for (Int32 iter2 = PPLTo; fonctionnement == 1 && iter2 == PPLTo; iter2++)
                {
                    for (Int32 iter3 = 0; iter3 < myPPL[iter1].NbrPlage; iter3++)
                    {
                        // Entries are read from the source myPPL[iter1], while the DateOUT check
                        // and the new entry use the target myPPL[iter2].
                        if (myPPL[iter1].myPlage[iter3].YYYYMMDD == fromYYYYMMDD)
                        {
                            //PPL active or PPL nonactive but date operation can be done
                            if (myPPL[iter2].Active ||
                                (!myPPL[iter2].Active &&
                                toYYYYMMDD.CompareTo(myPPL[iter2].DateOUT) <= 0))
                            {
                                // The copy belongs to the target PPL: its new ID comes from the
                                // target's FnReturnNewID and the target's ID is stored in it.
                                myPPL[iter2].myPlage[myPPL[iter2].NbrPlage] = new Plage(
                                    myPPL[iter2].FnReturnNewID(0).ToString(),
                                    myPPL[iter2].ID, toYYYYMMDD,
                                    myPPL[iter1].myPlage[iter3].HHMMStart,
                                    myPPL[iter1].myPlage[iter3].HHMMStop);
                                myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].X = myPPL[iter1].myPlage[iter3].X;
                                myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].Y = myPPL[iter1].myPlage[iter3].Y;
                                myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].H = myPPL[iter1].myPlage[iter3].H;
                                myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].W = myPPL[iter1].myPlage[iter3].W;
                                myPPL[iter2].NbrPlage++;
                            }
                        }
                    }
                }
            }
            //Copier d'une PPL vers toutes les PPL
            for (Int32 iter1 = PPLFrom; fonctionnement == 2 && iter1 == PPLFrom; iter1++)
            {
                // One-to-all mode also copies onto the source person. FrmCopy refuses a target on
                // the source day, whose shifts the clearing above would already have removed.
                for (Int32 iter2 = 0; fonctionnement == 2 && iter2 < NbrPPL; iter2++)
                {
                    // The source's entries are scanned once per target PPL, so each matching
                    // source Plage yields one copy in every PPL that passes the DateOUT check.
                    for (Int32 iter3 = 0; iter3 < myPPL[iter1].NbrPlage; iter3++)
                    {
                        if (myPPL[iter1].myPlage[iter3].YYYYMMDD == fromYYYYMMDD)
                        {
                            //PPL active or PPL nonactive but date operation can be done
                            if (myPPL[iter2].Active ||
                                (!myPPL[iter2].Active &&
                                toYYYYMMDD.CompareTo(myPPL[iter2].DateOUT) <= 0))
                            {
                                myPPL[iter2].myPlage[myPPL[iter2].NbrPlage] = new Plage(
                                    myPPL[iter2].FnReturnNewID(0).ToString(),
                                    myPPL[iter2].ID, toYYYYMMDD,
                                    myPPL[iter1].myPlage[iter3].HHMMStart,
                                    myPPL[iter1].myPlage[iter3].HHMMStop);
                                myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].X = myPPL[iter1].myPlage[iter3].X;
                                myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].Y = myPPL[iter1].myPlage[iter3].Y;
                                myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].H = myPPL[iter1].myPlage[iter3].H;
                                myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].W = myPPL[iter1].myPlage[iter3].W;
                                myPPL[iter2].NbrPlage++;
                            }
                        }
                    }
                }
            }
            #endregion

            //Add all Plage in DailyPanels
            if (affichageRefresh)
            {
                // The redraw follows the panel clearing above, so the panels are filled again from
                // the updated myPPL; the label reorganisation is given the index FnReturnIndice(2,
                // ...) finds for the target date.
                FnShowPlages();
                FnSetFilterViewOnCBFilterIndex(true);
                FnReorganizePPLLabels(FnReturnIndice(2, toYYYYMMDD));
                FnRefreshBTPPLHours();
                FnValidateHoraire();
                FnValidateHoraireHourMax();
            }

            //Save to disk all modif
            FnSaveData();
        }

        /// <summary>
        /// Copies the Plage entries of one source day onto every day from toYYYYMMDDSta to
        /// toYYYYMMDDSto inclusive, using the same modes as FnCopyDay. Each target day gets its own
        /// copies with new IDs. Example: a three-day range yields three copies of each matching
        /// source Plage per receiving PPL, fewer where DateOUT ends earlier.
        /// </summary>
        internal void FnCopyOneDayToMultipledays(String fromYYYYMMDD, String toYYYYMMDDSta, String toYYYYMMDDSto, Int32 PPLFrom, Int32 PPLTo)
        {
            /*
             * 0 = into ALL to ALL
             * 1 = into 1 to 1
             * 2 = into 1 to ALL
             */
            Int32 fonctionnement = 0;
            // Both set gives mode 1, only PPLFrom set gives mode 2, and PPLFrom 0 always gives
            // mode 0.
            if (PPLFrom != 0 && PPLTo != 0)
                fonctionnement = 1;
            if (PPLFrom != 0 && PPLTo == 0)
                fonctionnement = 2;
            if (PPLFrom != 0)
                PPLFrom--;
            if (PPLTo != 0)
                PPLTo--;

            Boolean affichageRefresh = false;
            // A start date inside the week already calls for a refresh; the next test adds ranges
            // that only overlap it.
            if (Int32.Parse(toYYYYMMDDSta) >= Int32.Parse(TabWeekYYYYMMDD[0]) &&
                Int32.Parse(toYYYYMMDDSta) <= Int32.Parse(TabWeekYYYYMMDD[6]))
            {
                affichageRefresh = true;
            }
            // A refresh is done if the target range meets the shown week, also when it covers
            // the whole week and starts and ends outside it.
            if (Int32.Parse(toYYYYMMDDSto) >= Int32.Parse(TabWeekYYYYMMDD[0]) &&
                Int32.Parse(toYYYYMMDDSta) <= Int32.Parse(TabWeekYYYYMMDD[6]))
            {
                affichageRefresh = true;
            }

            //Remove all Plage if already existing
            for (Int32 iter1 = 0; iter1 < NbrPPL; iter1++)
            {
                if (fonctionnement == 1 && PPLTo != iter1)
                    continue;

                for (Int32 iter2 = 0; iter2 < myPPL[iter1].NbrPlage; iter2++)
                {
                    // Removal covers every date from start to stop inclusive, compared as
                    // integers, so the ends must be valid yyyyMMdd strings or Int32.Parse throws.
                    // Plages not placed on a day have no date and are skipped.
                    if (myPPL[iter1].myPlage[iter2].YYYYMMDD != "YYYYMMDD" &&
                        Int32.Parse(myPPL[iter1].myPlage[iter2].YYYYMMDD) >= Int32.Parse(toYYYYMMDDSta) &&
                        Int32.Parse(myPPL[iter1].myPlage[iter2].YYYYMMDD) <= Int32.Parse(toYYYYMMDDSto))
                    {
                        // Every deletion finishes before the first copy is made, so nothing copied
                        // below is removed by this loop.
                        FnRemovePlagefromPPL(iter1, iter2);
                        iter2--;
                    }
                }
            }

            //Clear all daily panel
            if (affichageRefresh)
            {
                // With a range, any of the shown days may change, so all daily panels are cleared
                // rather than one.
                FnClearDailyPanels();
            }

            /*
             * Copie de Plage dans plus d'une journée
             */
            DateTime Sto = new DateTime(Int32.Parse(toYYYYMMDDSto.Substring(0, 4)), Int32.Parse(toYYYYMMDDSto.Substring(4, 2)), Int32.Parse(toYYYYMMDDSto.Substring(6, 2)));
            // The target bounds become DateTime values so the loop can step with AddDays across
            // month and year ends; each string needs at least 8 characters and a valid date or the
            // Substring or DateTime calls throw. The three while loops share tmp, but only the one
            // for the chosen mode runs, so tmp still starts at the range start.
            DateTime tmp = new DateTime(Int32.Parse(toYYYYMMDDSta.Substring(0, 4)), Int32.Parse(toYYYYMMDDSta.Substring(4, 2)), Int32.Parse(toYYYYMMDDSta.Substring(6, 2)));
            //Copier dans chaque PPL vers les nouvelles journées
            while (fonctionnement == 0 && Int32.Parse(tmp.ToString("yyyyMMdd")) <= Int32.Parse(Sto.ToString("yyyyMMdd")))
            {
                // In mode 0 each PPL copies its own source-day entries, once per target day.
                for (Int32 iter1 = 0; iter1 < NbrPPL; iter1++)
                {
                    for (Int32 iter2 = 0; iter2 < myPPL[iter1].NbrPlage; iter2++)
                    {
                        if (myPPL[iter1].myPlage[iter2].YYYYMMDD == fromYYYYMMDD)
                        {
                            //PPL active or PPL nonactive but date operation can be done
                            if (myPPL[iter1].Active ||
                                (!myPPL[iter1].Active &&
                                tmp.ToString("yyyyMMdd").CompareTo(myPPL[iter1].DateOUT) <= 0))
                            {
                                // The current loop day tmp is both the date checked against
                                // DateOUT and the date stored in the copy.
                                myPPL[iter1].myPlage[myPPL[iter1].NbrPlage] = new Plage(
                                    myPPL[iter1].FnReturnNewID(0).ToString(),
                                    myPPL[iter1].ID, tmp.ToString("yyyyMMdd"),
                                    myPPL[iter1].myPlage[iter2].HHMMStart,
                                    myPPL[iter1].myPlage[iter2].HHMMStop);
                                myPPL[iter1].myPlage[myPPL[iter1].NbrPlage].X = myPPL[iter1].myPlage[iter2].X;
                                myPPL[iter1].myPlage[myPPL[iter1].NbrPlage].Y = myPPL[iter1].myPlage[iter2].Y;
                                myPPL[iter1].myPlage[myPPL[iter1].NbrPlage].H = myPPL[iter1].myPlage[iter2].H;
                                myPPL[iter1].myPlage[myPPL[iter1].NbrPlage].W = myPPL[iter1].myPlage[iter2].W;
                                myPPL[iter1].NbrPlage++;
                            }
                        }
                    }
                }
                // The loop ends once tmp passes Sto; with a start after the stop no day is copied,
                // and the deletion above matched nothing either.
                tmp = tmp.AddDays(1);
            }
            //Copier d'une PPL vers une autre PPL
            while (fonctionnement == 1 && Int32.Parse(tmp.ToString("yyyyMMdd")) <= Int32.Parse(Sto.ToString("yyyyMMdd")))
            {
                // The for loops over iter1 and iter2 run once, on the chosen source and target
                // indexes.
                for (Int32 iter1 = PPLFrom; iter1 == PPLFrom; iter1++)
                {
                    for (Int32 iter2 = PPLTo; fonctionnement == 1 && iter2 == PPLTo; iter2++)
                    {
                        for (Int32 iter3 = 0; iter3 < myPPL[iter1].NbrPlage; iter3++)
                        {
                            if (myPPL[iter1].myPlage[iter3].YYYYMMDD == fromYYYYMMDD)
                            {
                                //PPL active or PPL nonactive but date operation can be done
                                if (myPPL[iter2].Active ||
                                    (!myPPL[iter2].Active &&
                                    tmp.ToString("yyyyMMdd").CompareTo(myPPL[iter2].DateOUT) <= 0))
                                {
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage] = new Plage(
                                        myPPL[iter2].FnReturnNewID(0).ToString(),
                                        myPPL[iter2].ID, tmp.ToString("yyyyMMdd"),
                                        myPPL[iter1].myPlage[iter3].HHMMStart,
                                        myPPL[iter1].myPlage[iter3].HHMMStop);
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].X = myPPL[iter1].myPlage[iter3].X;
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].Y = myPPL[iter1].myPlage[iter3].Y;
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].H = myPPL[iter1].myPlage[iter3].H;
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].W = myPPL[iter1].myPlage[iter3].W;
                                    myPPL[iter2].NbrPlage++;
                                }
                            }
                        }
                    }
                }
                tmp = tmp.AddDays(1);
            }
            //Copier d'une PPL vers toutes les PPL
            while (fonctionnement == 2 && Int32.Parse(tmp.ToString("yyyyMMdd")) <= Int32.Parse(Sto.ToString("yyyyMMdd")))
            {
                for (Int32 iter1 = PPLFrom; fonctionnement == 2 && iter1 == PPLFrom; iter1++)
                {
                    // For each target day, every PPL from index 0 to NbrPPL - 1 receives the
                    // source's matching entries, the source PPL included.
                    for (Int32 iter2 = 0; fonctionnement == 2 && iter2 < NbrPPL; iter2++)
                    {
                        for (Int32 iter3 = 0; iter3 < myPPL[iter1].NbrPlage; iter3++)
                        {
                            if (myPPL[iter1].myPlage[iter3].YYYYMMDD == fromYYYYMMDD)
                            {
                                //PPL active or PPL nonactive but date operation can be done
                                if (myPPL[iter2].Active ||
                                    (!myPPL[iter2].Active &&
                                    tmp.ToString("yyyyMMdd").CompareTo(myPPL[iter2].DateOUT) <= 0))
                                {
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage] = new Plage(
                                        myPPL[iter2].FnReturnNewID(0).ToString(),
                                        myPPL[iter2].ID, tmp.ToString("yyyyMMdd"),
                                        myPPL[iter1].myPlage[iter3].HHMMStart,
                                        myPPL[iter1].myPlage[iter3].HHMMStop);
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].X = myPPL[iter1].myPlage[iter3].X;
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].Y = myPPL[iter1].myPlage[iter3].Y;
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].H = myPPL[iter1].myPlage[iter3].H;
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].W = myPPL[iter1].myPlage[iter3].W;
                                    myPPL[iter2].NbrPlage++;
                                }
                            }
                        }
                    }
                }
                tmp = tmp.AddDays(1);
            }

            //Add all Plage in DailyPanels
            if (affichageRefresh)
            {
                // The refresh runs once after every day has been copied, not once per day.
                FnShowPlages();
                FnSetFilterViewOnCBFilterIndex(true);
                // Range copies pass a fixed 99 to FnReorganizePPLLabels, where FnCopyDay passes an
                // index from FnReturnIndice.
                FnReorganizePPLLabels(99);
                FnRefreshBTPPLHours();
                FnValidateHoraire();
                FnValidateHoraireHourMax();
            }

            //Save to disk all modif
            FnSaveData();
        }

        /// <summary>
        /// Copies a block of days onto a block of target days, pairing them in order. The target
        /// range sets the length: target day toYYYYMMDDSta + n takes the entries dated
        /// fromYYYYMMDDSta + n. Example: a three-day target range copies source days S, S+1 and S+2
        /// onto T, T+1 and T+2. Mode decoding, deletion and refresh follow
        /// FnCopyOneDayToMultipledays.
        /// </summary>
        internal void FnCopyMultipledaysToMultipledays(String fromYYYYMMDDSta, String fromYYYYMMDDSto, String toYYYYMMDDSta, String toYYYYMMDDSto, Int32 PPLFrom, Int32 PPLTo)
        {
            /*
             * 0 = into ALL to ALL
             * 1 = into 1 to 1
             * 2 = into 1 to ALL
             */
            Int32 fonctionnement = 0;
            if (PPLFrom != 0 && PPLTo != 0)
                fonctionnement = 1;
            if (PPLFrom != 0 && PPLTo == 0)
                fonctionnement = 2;
            if (PPLFrom != 0)
                PPLFrom--;
            if (PPLTo != 0)
                PPLTo--;

            Boolean affichageRefresh = false;
            if (Int32.Parse(toYYYYMMDDSta) >= Int32.Parse(TabWeekYYYYMMDD[0]) &&
                Int32.Parse(toYYYYMMDDSta) <= Int32.Parse(TabWeekYYYYMMDD[6]))
            {
                affichageRefresh = true;
            }
            // A refresh is done if the target range meets the shown week.
            if (Int32.Parse(toYYYYMMDDSto) >= Int32.Parse(TabWeekYYYYMMDD[0]) &&
                Int32.Parse(toYYYYMMDDSta) <= Int32.Parse(TabWeekYYYYMMDD[6]))
            {
                affichageRefresh = true;
            }

            //Remove all Plage if already existing
            for (Int32 iter1 = 0; iter1 < NbrPPL; iter1++)
            {
                if (fonctionnement == 1 && PPLTo != iter1)
                    continue;

                for (Int32 iter2 = 0; iter2 < myPPL[iter1].NbrPlage; iter2++)
                {
                    // The range test needs the stored dates to parse as integers; "YYYYMMDD" is
                    // the value the drop code writes when a Plage goes back to MainPanel.
                    if (myPPL[iter1].myPlage[iter2].YYYYMMDD != "YYYYMMDD" &&
                        Int32.Parse(myPPL[iter1].myPlage[iter2].YYYYMMDD) >= Int32.Parse(toYYYYMMDDSta) &&
                        Int32.Parse(myPPL[iter1].myPlage[iter2].YYYYMMDD) <= Int32.Parse(toYYYYMMDDSto))
                    {
                        FnRemovePlagefromPPL(iter1, iter2);
                        iter2--;
                    }
                }
            }

            //Clear all daily panel
            if (affichageRefresh)
            {
                FnClearDailyPanels();
            }

            /*
             * Copie de Plage dans plus d'une journée
             * Nombre de jour à copier doit être identique
             */
            DateTime tmp1 = new DateTime(Int32.Parse(fromYYYYMMDDSta.Substring(0, 4)), Int32.Parse(fromYYYYMMDDSta.Substring(4, 2)), Int32.Parse(fromYYYYMMDDSta.Substring(6, 2)));
            // tmp1 walks the source days and tmp2 the target days; both advance by one day per
            // pass, so they keep the same offset from their starts.
            DateTime tmp2 = new DateTime(Int32.Parse(toYYYYMMDDSta.Substring(0, 4)), Int32.Parse(toYYYYMMDDSta.Substring(4, 2)), Int32.Parse(toYYYYMMDDSta.Substring(6, 2)));
            // Only the target stop bounds the copy loops.
            DateTime Sto2 = new DateTime(Int32.Parse(toYYYYMMDDSto.Substring(0, 4)), Int32.Parse(toYYYYMMDDSto.Substring(4, 2)), Int32.Parse(toYYYYMMDDSto.Substring(6, 2)));
            //Copier dans chaque PPL vers les nouvelles journées
            while (fonctionnement == 0 && Int32.Parse(tmp2.ToString("yyyyMMdd")) <= Int32.Parse(Sto2.ToString("yyyyMMdd")))
            {
                for (Int32 iter1 = 0; iter1 < NbrPPL; iter1++)
                {
                    for (Int32 iter2 = 0; iter2 < myPPL[iter1].NbrPlage; iter2++)
                    {
                        // The source date is formatted from tmp1 for each test, so it matches
                        // stored yyyyMMdd text.
                        if (myPPL[iter1].myPlage[iter2].YYYYMMDD == tmp1.ToString("yyyyMMdd"))
                        {
                            //PPL active or PPL nonactive but date operation can be done
                            if (myPPL[iter1].Active ||
                                (!myPPL[iter1].Active &&
                                tmp2.ToString("yyyyMMdd").CompareTo(myPPL[iter1].DateOUT) <= 0))
                            {
                                myPPL[iter1].myPlage[myPPL[iter1].NbrPlage] = new Plage(
                                    myPPL[iter1].FnReturnNewID(0).ToString(),
                                    myPPL[iter1].ID, tmp2.ToString("yyyyMMdd"),
                                    myPPL[iter1].myPlage[iter2].HHMMStart,
                                    myPPL[iter1].myPlage[iter2].HHMMStop);
                                myPPL[iter1].myPlage[myPPL[iter1].NbrPlage].X = myPPL[iter1].myPlage[iter2].X;
                                myPPL[iter1].myPlage[myPPL[iter1].NbrPlage].Y = myPPL[iter1].myPlage[iter2].Y;
                                myPPL[iter1].myPlage[myPPL[iter1].NbrPlage].H = myPPL[iter1].myPlage[iter2].H;
                                myPPL[iter1].myPlage[myPPL[iter1].NbrPlage].W = myPPL[iter1].myPlage[iter2].W;
                                myPPL[iter1].NbrPlage++;
                            }
                        }
                    }
                }
                tmp2 = tmp2.AddDays(1);
                // Both dates must move together; advancing only one would change which source day
                // is paired with which target day.
                tmp1 = tmp1.AddDays(1);
            }
            //Copier d'une PPL vers une autre PPL
            while (fonctionnement == 1 && Int32.Parse(tmp2.ToString("yyyyMMdd")) <= Int32.Parse(Sto2.ToString("yyyyMMdd")))
            {
                for (Int32 iter1 = PPLFrom; iter1 == PPLFrom; iter1++)
                {
                    for (Int32 iter2 = PPLTo; fonctionnement == 1 && iter2 == PPLTo; iter2++)
                    {
                        for (Int32 iter3 = 0; iter3 < myPPL[iter1].NbrPlage; iter3++)
                        {
                            // In mode 1 only myPPL[PPLFrom] is searched for the current source
                            // day.
                            if (myPPL[iter1].myPlage[iter3].YYYYMMDD == tmp1.ToString("yyyyMMdd"))
                            {
                                //PPL active or PPL nonactive but date operation can be done
                                if (myPPL[iter2].Active ||
                                    (!myPPL[iter2].Active &&
                                    tmp2.ToString("yyyyMMdd").CompareTo(myPPL[iter2].DateOUT) <= 0))
                                {
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage] = new Plage(
                                        myPPL[iter2].FnReturnNewID(0).ToString(),
                                        myPPL[iter2].ID, tmp2.ToString("yyyyMMdd"),
                                        myPPL[iter1].myPlage[iter3].HHMMStart,
                                        myPPL[iter1].myPlage[iter3].HHMMStop);
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].X = myPPL[iter1].myPlage[iter3].X;
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].Y = myPPL[iter1].myPlage[iter3].Y;
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].H = myPPL[iter1].myPlage[iter3].H;
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].W = myPPL[iter1].myPlage[iter3].W;
                                    myPPL[iter2].NbrPlage++;
                                }
                            }
                        }
                    }
                }
                tmp2 = tmp2.AddDays(1);
                tmp1 = tmp1.AddDays(1);
            }
            //Copier d'une PPL vers toutes les PPL
            while (fonctionnement == 2 && Int32.Parse(tmp2.ToString("yyyyMMdd")) <= Int32.Parse(Sto2.ToString("yyyyMMdd")))
            {
                for (Int32 iter1 = PPLFrom; fonctionnement == 2 && iter1 == PPLFrom; iter1++)
                {
                    for (Int32 iter2 = 0; fonctionnement == 2 && iter2 < NbrPPL; iter2++)
                    {
                        for (Int32 iter3 = 0; iter3 < myPPL[iter1].NbrPlage; iter3++)
                        {
                            // Mode 2 copies the current source day's entries from myPPL[PPLFrom]
                            // to every PPL on the paired target day.
                            if (myPPL[iter1].myPlage[iter3].YYYYMMDD == tmp1.ToString("yyyyMMdd"))
                            {
                                //PPL active or PPL nonactive but date operation can be done
                                if (myPPL[iter2].Active ||
                                    (!myPPL[iter2].Active &&
                                    tmp2.ToString("yyyyMMdd").CompareTo(myPPL[iter2].DateOUT) <= 0))
                                {
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage] = new Plage(
                                        myPPL[iter2].FnReturnNewID(0).ToString(),
                                        myPPL[iter2].ID, tmp2.ToString("yyyyMMdd"),
                                        myPPL[iter1].myPlage[iter3].HHMMStart,
                                        myPPL[iter1].myPlage[iter3].HHMMStop);
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].X = myPPL[iter1].myPlage[iter3].X;
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].Y = myPPL[iter1].myPlage[iter3].Y;
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].H = myPPL[iter1].myPlage[iter3].H;
                                    myPPL[iter2].myPlage[myPPL[iter2].NbrPlage].W = myPPL[iter1].myPlage[iter3].W;
                                    myPPL[iter2].NbrPlage++;
                                }
                            }
                        }
                    }
                }
                tmp2 = tmp2.AddDays(1);
                tmp1 = tmp1.AddDays(1);
            }

            //Add all Plage in DailyPanels
            if (affichageRefresh)
            {
                // As in the other copy methods, the refresh runs only once the whole range is
                // copied.
                FnShowPlages();
                FnSetFilterViewOnCBFilterIndex(true);
                FnReorganizePPLLabels(99);
                FnRefreshBTPPLHours();
                FnValidateHoraire();
                FnValidateHoraireHourMax();
            }

            //Save to disk all modif
            FnSaveData();
        }
        #endregion

        #region Control move
        /// <summary>
        /// Commits a drop of MovingLabel. It either places the label in the daily panel under its
        /// top-left corner and sets that Plage's date and hours, or sends it back to MainPanel and
        /// resets the Plage to "YYYYMMDD" and "HHMM". The label's Name is split on '|': part 0
        /// locates the PPL through FnReturnIndice and part 3 the Plage within it.
        /// </summary>
        private void FnSetControlsIntoPanelsAfterMove()
        {
            // A label with no parent is not on screen, so nothing changes.
            if (MovingLabel != null && MovingLabel.Parent != null)
            {
                Int32 PPLIndice = FnReturnIndice(0, MovingLabel.Name.Split('|')[0]);
                Int32 iterP = myPPL[PPLIndice].FnReturnIndice(0, MovingLabel.Name.Split('|')[3]);

                // Only a result other than 999999 is processed; otherwise the label and its Plage
                // are left as they are.
                if (iterP != 999999)
                {
                    //Panel container
                    Control pc = MovingLabel.Parent;

                    //If control moved out of screen
                    if (MovingLabel.Location.X < 0 || MovingLabel.Location.Y < 0 ||
                        MovingLabel.Location.X > MovingLabel.Parent.Width ||
                        MovingLabel.Location.Y > MovingLabel.Parent.Height)
                    {
                        //Return to main panel
                        MainPanel.Controls.Add(MovingLabel);
                        // Only the top-left corner is tested against the parent's size, so a label
                        // partly past an edge still counts as inside; outside, the Plage is given
                        // no day and no times.
                        myPPL[PPLIndice].myPlage[iterP].YYYYMMDD = "YYYYMMDD";
                        myPPL[PPLIndice].myPlage[iterP].HHMMStart = "HHMM";
                        myPPL[PPLIndice].myPlage[iterP].HHMMStop = "HHMM";
                    }
                    #region Setting Control into Panel jour
                    //Setting des controls dans les panel jour
                    else
                    {
                        Boolean TROUVE = false;
                        // The first DailyPanel whose area strictly contains the top-left corner
                        // wins; a corner exactly on a panel edge matches none, and the label then
                        // stays in its current parent.
                        for (Int32 iter = 0; !TROUVE && iter < MainWindow.NbrDaysPerWeek; iter++)
                        {
                            if (MovingLabel.Location.X > DailyPanel[iter].Location.X &&
                                MovingLabel.Location.X < DailyPanel[iter].Location.X + DailyPanel[iter].Width &&
                                MovingLabel.Location.Y > DailyPanel[iter].Location.Y &&
                                MovingLabel.Location.Y < DailyPanel[iter].Location.Y + DailyPanel[iter].Height)
                            {
                                // Controls.Add leaves Location unchanged, so the label's
                                // coordinates stay relative to the old parent until they are
                                // converted below.
                                DailyPanel[iter].Controls.Add(MovingLabel);
                                if (myPPL[PPLIndice].myPlage[iterP] != null)
                                {
                                    // Panel index and day index are the same, so DailyPanel[iter]
                                    // takes TabWeekYYYYMMDD[iter] as its date.
                                    myPPL[PPLIndice].myPlage[iterP].YYYYMMDD = TabWeekYYYYMMDD[iter];
                                }
                                TROUVE = true;
                            }
                        }
                    }
                    #endregion

                    MovingLabel.BringToFront();

                    //si le control revient dans premier panel, remise a l origine
                    if (MovingLabel.Parent == MainPanel)
                    {
                        // A drop sent back above and a drop that found no daily panel while in
                        // MainPanel both end here: the label is restacked as in
                        // FnRestoreControlsToMainPanel and the Plage is reset.
                        Int32 ComptLabelPlage = 0;
                        foreach (Control obj in MainPanel.Controls)
                        {
                            if (obj.GetType().Name == "DoubleBufferLabel" && obj.Name.Contains("Plage"))
                            {
                                ComptLabelPlage++;
                            }

                        }

                        MovingLabel.Size = new Size(100, 25);
                        //+ 10 pour equivalent a traiteme avant
                        MovingLabel.Location = new Point(1, 10 + ComptLabelPlage * MovingLabel.Size.Height + FLPBasePPL.Location.Y + FLPBasePPL.Size.Height);
                        myPPL[PPLIndice].myPlage[iterP].YYYYMMDD = "YYYYMMDD";
                        myPPL[PPLIndice].myPlage[iterP].HHMMStart = "HHMM";
                        myPPL[PPLIndice].myPlage[iterP].HHMMStop = "HHMM";
                    }
                    else
                    {
                        // Subtracting the daily panel's Location turns old-parent coordinates into
                        // panel-relative ones. Example: a label at (350, 120) and a panel at (300,
                        // 80) give (50, 40). The hours are computed only after this, because they
                        // depend on the panel-relative Y.
                        MovingLabel.Location = new Point(
                            MovingLabel.Location.X - MovingLabel.Parent.Location.X,
                            MovingLabel.Location.Y - MovingLabel.Parent.Location.Y);
                        FnSetPlageHoursBasedOnLocation(PPLIndice, iterP);
                    }
                    MovingLabel.BringToFront();
                }
            }
        }

        /// <summary>
        /// Derives HHMMStart and HHMMStop for one Plage from MovingLabel's vertical span by
        /// comparing it with the hour labels in LBLHours. It then stores the label's position and
        /// size in the Plage and refreshes the label text and tooltip. Each LBLHours name, split on
        /// '|', holds a start at part 1 and an end at part 2. MovingLabel's Location must already
        /// be relative to its day panel.
        /// </summary>
        private void FnSetPlageHoursBasedOnLocation(Int32 PPLIndice, Int32 PlageIndice)
        {
            Boolean TROUVE = false;
            // iterB stays 0, so only the first column of LBLHours is read.
            Int32 iterB = 0, iterH = 0;
            while (!TROUVE && iterH < myConfig.NbrInterval)
            {
                // A top edge inside a label's span, both ends included, takes that label's start;
                // on a shared boundary the earlier label wins because the search runs top down.
                // Example: 20-pixel labels at Y 0, 20 and 40; a top at 25 takes label 1's start, a
                // top at 20 takes label 0's.
                if (MovingLabel.Location.Y <= LBLHours[iterB, iterH].Location.Y + LBLHours[iterB, iterH].Size.Height &&
                    MovingLabel.Location.Y >= LBLHours[iterB, iterH].Location.Y)
                {
                    if (myPPL[PPLIndice].myPlage[PlageIndice] != null)
                        myPPL[PPLIndice].myPlage[PlageIndice].HHMMStart = LBLHours[iterB, iterH].Name.Split('|')[1];
                    TROUVE = true;
                }
                iterH++;
            }
            iterH = 0;
            while (!TROUVE && iterH < myConfig.NbrInterval - 1)
            {
                // A top edge in the gap below label iterH and above label iterH + 1 takes the
                // start of the label above; the loop stops one short so iterH + 1 stays in range.
                if (MovingLabel.Location.Y >= LBLHours[iterB, iterH].Location.Y + LBLHours[iterB, iterH].Size.Height &&
                    MovingLabel.Location.Y < LBLHours[iterB, iterH + 1].Location.Y)
                {
                    if (myPPL[PPLIndice].myPlage[PlageIndice] != null)
                        myPPL[PPLIndice].myPlage[PlageIndice].HHMMStart = LBLHours[iterB, iterH].Name.Split('|')[1];
                    TROUVE = true;
                }
                iterH++;
            }
            // When no label matched, the block's top is below every label, so the last
            // interval's start time is used.
            if (!TROUVE)
            {
                iterH = myConfig.NbrInterval - 1;
                if (myPPL[PPLIndice].myPlage[PlageIndice] != null)
                    myPPL[PPLIndice].myPlage[PlageIndice].HHMMStart = LBLHours[iterB, iterH].Name.Split('|')[1];
            }
            // TROUVE is reset so the stop search runs on its own. The stop is taken from the label
            // that contains the block's bottom edge, or from the label just above a gap.
            TROUVE = false;
            iterH = 0;
            while (!TROUVE && iterH < myConfig.NbrInterval)
            {
                // The bottom edge is Y + Height, matched against a span open at its top and closed
                // at its bottom. Example: with the labels above, a block at Y 25 and 30 high ends
                // at 55, inside label 2 (40 to 60), so its stop is label 2's end.
                if (MovingLabel.Location.Y + MovingLabel.Height > LBLHours[iterB, iterH].Location.Y &&
                    MovingLabel.Location.Y + MovingLabel.Height <= LBLHours[iterB, iterH].Location.Y + LBLHours[iterB, iterH].Height)
                {
                    if (myPPL[PPLIndice].myPlage[PlageIndice] != null)
                        myPPL[PPLIndice].myPlage[PlageIndice].HHMMStop = LBLHours[iterB, iterH].Name.Split('|')[2];
                    TROUVE = true;
                }
                iterH++;
            }
            iterH = 0;
            while (!TROUVE && iterH < myConfig.NbrInterval - 1)
            {
                // A bottom edge in a gap takes the end of the label above the gap.
                if (MovingLabel.Location.Y + MovingLabel.Height < LBLHours[iterB, iterH + 1].Location.Y &&
                    MovingLabel.Location.Y + MovingLabel.Height >= LBLHours[iterB, iterH].Location.Y + LBLHours[iterB, iterH].Height)
                {
                    if (myPPL[PPLIndice].myPlage[PlageIndice] != null)
                        myPPL[PPLIndice].myPlage[PlageIndice].HHMMStop = LBLHours[iterB, iterH].Name.Split('|')[2];
                    TROUVE = true;
                }
                iterH++;

            }
            // When no label matched, the block's bottom is past every label, so the last
            // interval's end time is used.
            if (!TROUVE)
            {
                iterH = myConfig.NbrInterval - 1;
                if (myPPL[PPLIndice].myPlage[PlageIndice] != null)
                    myPPL[PPLIndice].myPlage[PlageIndice].HHMMStop = LBLHours[iterB, iterH].Name.Split('|')[2];
            }

            if (myPPL[PPLIndice].myPlage[PlageIndice] != null)
            {
                // The geometry stored here is panel-relative, and it is what the copy methods
                // duplicate onto other days.
                myPPL[PPLIndice].myPlage[PlageIndice].X = MovingLabel.Location.X;
                myPPL[PPLIndice].myPlage[PlageIndice].Y = MovingLabel.Location.Y;
                myPPL[PPLIndice].myPlage[PlageIndice].H = MovingLabel.Size.Height;
                myPPL[PPLIndice].myPlage[PlageIndice].W = MovingLabel.Size.Width;
                // ShowTextOnPPLLabel only decides the label text; the tooltip below is set either
                // way.
                if (myConfig.ShowTextOnPPLLabel)
                {
                    MovingLabel.Text = myPPL[PPLIndice].NickName + " \r\n" +
                      "[ " + myPPL[PPLIndice].myPlage[PlageIndice].HHMMStart + "-" + myPPL[PPLIndice].myPlage[PlageIndice].HHMMStop + "]";
                }
                else
                {
                    MovingLabel.Text = "";
                }

                // One ToolTip serves every block; each move replaces the block's text.
                TTPlage.SetToolTip(MovingLabel, myPPL[PPLIndice].FName + " " + myPPL[PPLIndice].LName + " - " + myPPL[PPLIndice].NickName + " \r\n" +
                      "[ " + myPPL[PPLIndice].myPlage[PlageIndice].HHMMStart + "-" + myPPL[PPLIndice].myPlage[PlageIndice].HHMMStop + "]");
            }
        }
        #endregion
    }
}
