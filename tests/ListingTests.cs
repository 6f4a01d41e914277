/*
 * Drives the main window and its forms to check the overlap and hour-maximum indicators, the text
 * listings and reports, and the sheets, prints and captures they hand on. Each test starts a
 * program on a known week and adds plages straight into a person's array with Add. It then clicks
 * a handler through Behind and reads back button colours, collected messages or listing text.
 * Listing captures the text of a listing form, Handed puts logging scripts ahead on PATH and
 * returns their log, and Printed waits for the PDF folder to grow. The decimal commas in the
 * expected texts mean numbers are written with a comma.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VistaPlan.Tests
{
    public class ListingTests
    {
        /// <summary>
        /// Appends a plage to person i as a day in yyyyMMdd and start and stop in HHmm; an unplaced
        /// plage is written with the literal texts YYYYMMDD and HHMM. Nothing is redrawn, so only
        /// code that reads myPlage sees it.
        /// </summary>
        private static void Add(MainWindow Main, int i, string Day, string Start, string Stop)
        {
            PPL P = Main.myPPL[i];
            // The slot at NbrPlage must already exist in myPlage, and NbrPlage is raised only
            // after the store, so the new plage is the last one counted.
            P.myPlage[P.NbrPlage] = new Plage(P.FnReturnNewID(0).ToString(), P.ID, Day, Start, Stop);
            P.NbrPlage++;
        }

        /// <summary>
        /// A started program with Jean Dupont (and Marie Martin), shown on the week of 27/01/2025
        /// to 02/02/2025.
        /// </summary>
        private static MainWindow Start(bool Two = false)
        {
            MainWindow Main = Behind.Start();
            // Offset 0 shows the week holding the given day; the week listings and week totals
            // below are all measured on it.
            Main.FnInitDateDayWeek(0, new DateTime(2025, 1, 29));
            // The first person created is myPPL[0], which every Add(Main, 0, ...) targets.
            Main.FnCreatePPL("0", "Dupont", "Jean", "255:255:0:0", true, "Jean");
            if (Two)
            {
                // Only Start(true) creates myPPL[1], so Add(Main, 1, ...) is only used after it.
                Main.FnCreatePPL("1", "Martin", "Marie", "255:0:0:255", true, "Marie");
            }
            return Main;
        }

        /// <summary>
        /// Runs the action and gives the text of the listing it opens.
        /// </summary>
        private static string Listing(Action Act)
        {
            // Stays null when the handler never runs during Act.
            string Text = null;
            // Registered before Act so it is in place when the click opens the form; it copies the
            // text and closes the form, so no window is left open.
            Behind.When<FrmListing>(F =>
            {
                Text = ((TextBox)Behind.Field(F, "TBListing")).Text;
                F.Close();
            });
            Act();
            return Text;
        }

        /// <summary>
        /// Puts logging stand-ins for xdg-open and lp first on PATH while the action runs, and
        /// gives what they were called with.
        /// </summary>
        private static string Handed(Action Act)
        {
            // A fresh folder per call, named from a new Guid without dashes, keeps the logs of
            // separate calls apart.
            string Dir = Path.Combine(Path.GetTempPath(), "planning-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            foreach (string Name in new[] { "xdg-open", "lp" })
            {
                // Each script is a POSIX shell file that appends its own name and all its
                // arguments ($*) as one line to Dir/log. A caller can then take a Substring past
                // the name to get the path that was handed over.
                File.WriteAllText(Path.Combine(Dir, Name), "#!/bin/sh\necho \"" + Name + " $*\" >> \"" + Dir + "/log\"\n");
                // Without the execute bit set by chmod, the shell would not run the script from
                // PATH; WaitForExit makes sure the mode is set before Act runs.
                System.Diagnostics.Process.Start("chmod", "755 " + Path.Combine(Dir, Name)).WaitForExit();
            }
            string Path0 = Environment.GetEnvironmentVariable("PATH");
            // Dir goes first, so these scripts are found before any installed command of the same
            // name; ':' is the Unix PATH separator.
            Environment.SetEnvironmentVariable("PATH", Dir + ":" + Path0);
            try
            {
                Act();
                // The command may be launched without being waited for, so the log is polled up to
                // 50 × 100 ms, about 5 s.
                for (int i = 0; i < 50 && !File.Exists(Path.Combine(Dir, "log")); i++)
                {
                    Thread.Sleep(100);
                }
                // An empty string means no command ran in time; callers then fail on their
                // StartsWith, or Substring throws.
                return File.Exists(Path.Combine(Dir, "log")) ? File.ReadAllText(Path.Combine(Dir, "log")) : "";
            }
            finally
            {
                // Restored even when Act throws, so later tests see the original PATH.
                Environment.SetEnvironmentVariable("PATH", Path0);
            }
        }

        /// <summary>
        /// True once the PDF printer has written one more file than Before.
        /// </summary>
        private static bool Printed(int Before)
        {
            // Polls up to 600 × 100 ms, about a minute, because the file appears some time after
            // the print is handed on.
            for (int i = 0; i < 600 && PDFs() <= Before; i++)
            {
                Thread.Sleep(100);
            }
            // Counted again after the loop, so a file written during the last sleep still counts.
            return PDFs() > Before;
        }

        private static int PDFs()
        {
            // The folder is $HOME/PDF; a missing folder counts as zero files, so a first print
            // makes the count 1.
            string Dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            return Directory.Exists(Dir) ? Directory.GetFiles(Dir).Length : 0;
        }

        /// <summary>
        /// Runs the overlap check and returns the colour it left on its indicator button: Red when
        /// blocks overlap, Green otherwise, as the tests below expect.
        /// </summary>
        private static Color Valid(MainWindow Main)
        {
            Main.FnValidateHoraire();
            return ((Button)Behind.Field(Main, "BTPlanningIsValid")).BackColor;
        }

        /// <summary>
        /// Same as Valid, for the hour-maximum check and its button.
        /// </summary>
        private static Color HoursOK(MainWindow Main)
        {
            Main.FnValidateHoraireHourMax();
            return ((Button)Behind.Field(Main, "BTHoursBeyondMax")).BackColor;
        }

        [Fact]
        public void TwoOverlappingBlocksTurnValideRedAndItsClickNamesThem()
        {
            MainWindow Main = Start();
            // The two blocks share 11h00 to 12h00 on one day, so the check turns the button red,
            // and its click reports one line naming the person, both blocks and the day.
            Add(Main, 0, "20250128", "0800", "1200");
            Add(Main, 0, "20250128", "1100", "1400");

            Assert.Equal(Color.Red, Valid(Main));
            // Messages.Single() also proves that the click gives exactly one message.
            Behind.Click(Main, "BTPlanningIsValid_Click");
            Assert.Contains("Jean Dupont : les plages 08h00-12h00 et 11h00-14h00 se chevauchent le 28/01/2025", Behind.Messages.Single());
        }

        [Fact]
        public void TouchingEndsUnplacedBlocksOtherPersonsAndOtherWeeksAreNoOverlap()
        {
            MainWindow Main = Start(true);
            // A block ending at 12h00 and one starting at 12h00 only touch, which the check does
            // not count as an overlap.
            Add(Main, 0, "20250128", "0800", "1200");
            Add(Main, 0, "20250128", "1200", "1600");
            // Two unplaced plages have no day or hours and are never compared.
            Add(Main, 0, "YYYYMMDD", "HHMM", "HHMM");
            Add(Main, 0, "YYYYMMDD", "HHMM", "HHMM");
            // Same hours but another person: overlap is judged within one person only.
            Add(Main, 1, "20250128", "0900", "1000");
            // These two do overlap, but they lie in the next week, outside the shown one, so they
            // are not checked.
            Add(Main, 0, "20250203", "0800", "1200");
            Add(Main, 0, "20250203", "0900", "1000");

            Assert.Equal(Color.Green, Valid(Main));
            Behind.Click(Main, "BTPlanningIsValid_Click");
            Assert.StartsWith("Aucune plage", Behind.Messages.Single());

            // Starting at 11h59 overlaps the 08h00-12h00 block by one minute, which is enough to
            // turn the button red.
            Add(Main, 0, "20250128", "1159", "1300");
            Assert.Equal(Color.Red, Valid(Main));
        }

        [Fact]
        public void OverTheDailyMaximumTurnsHeuresOKRedAndItsClickSaysWhoAndByHowMuch()
        {
            MainWindow Main = Start();
            // The daily maximum is left as set at start, 8 h according to the expected message.
            Main.myConfig.AlertMaxHourDay = true;
            // 08h00 to 16h30 is 8,5 h, which is 0,5 h over the 8 h maximum.
            Add(Main, 0, "20250128", "0800", "1630");

            Assert.Equal(Color.Red, HoursOK(Main));
            Behind.Click(Main, "BTHoursBeyondMax_Click");
            Assert.Contains("Jean Dupont : 8,5 h le 28/01/2025, maximum par jour 8 h, dépassé de 0,5 h", Behind.Messages.Single());
        }

        [Fact]
        public void MaximaCountOnlyHoursAboveThemWithTheirAlertOn()
        {
            MainWindow Main = Start();
            Add(Main, 0, "20250127", "0800", "1600");
            // An 8 h day with the daily alert off counts nothing.
            Assert.Equal(Color.Green, HoursOK(Main));
            Main.myConfig.AlertMaxHourDay = true;
            // Turning the alert on still gives green: 8 h equals the maximum, and only hours above
            // it count.
            Assert.Equal(Color.Green, HoursOK(Main));

            // The week (27/01 to 02/02) holds 8 + 2 + 20 + 10 hours, January 8 + 2 + 6 * 24 + 6.
            Main.myConfig.AlertMaxHourDay = false;
            for (int d = 1; d <= 6; d++)
            {
                // Days one to six of January are filled 0000 to 2400, 24 h each and 144 h in all;
                // they lie outside the shown week and count only for the month.
                Add(Main, 0, "2025010" + d, "0000", "2400");
            }
            Add(Main, 0, "20250107", "0000", "0600");
            Add(Main, 0, "20250131", "1000", "1200");
            Add(Main, 0, "20250201", "0000", "2000");
            Add(Main, 0, "20250202", "0800", "1800");
            Main.myConfig.AlertMaxHourWeek = true;
            // Maxima equal to the totals, 40 and 160, leave the button green, again because only
            // hours above a maximum count.
            Main.myConfig.MaxHourWeekValue = 40;
            Main.myConfig.AlertMaxHourMonth = true;
            Main.myConfig.MaxHourMonthValue = 160;
            Assert.Equal(Color.Green, HoursOK(Main));

            // Lowering each maximum just below its total gives exceedances of 40 − 39,5 = 0,5 and
            // 160 − 159,75 = 0,25. strAlertMessageHourMax puts the week line before the month
            // line, and each ends in CRLF.
            Main.myConfig.MaxHourWeekValue = 39.5f;
            Main.myConfig.MaxHourMonthValue = 159.75f;
            Assert.Equal(Color.Red, HoursOK(Main));
            Assert.Equal("Jean Dupont : 40 h dans la semaine, maximum par semaine 39,5 h, dépassé de 0,5 h\r\n" +
                         "Jean Dupont : 160 h en janvier 2025, maximum par mois 159,75 h, dépassé de 0,25 h\r\n", Main.strAlertMessageHourMax);

            Main.myConfig.AlertMaxHourWeek = false;
            Main.myConfig.AlertMaxHourMonth = false;
            // With the general alerts off and the per-person ones on, the button stays green until
            // the person's own maxima are set.
            Main.myConfig.AlertPPLMaxHourWeek = true;
            Main.myConfig.AlertPPLMaxHourMonth = true;
            Assert.Equal(Color.Green, HoursOK(Main));
            // A personal weekly maximum of 40 equals the week total and is not exceeded, while 160
            // beats the monthly 150 by 10. Only the month line remains, worded with "son maximum".
            Main.myPPL[0].MaxHourWeek = 40;
            Main.myPPL[0].MaxHourMonth = 150;
            Assert.Equal(Color.Red, HoursOK(Main));
            Assert.Equal("Jean Dupont : 160 h en janvier 2025, son maximum par mois 150 h, dépassé de 10 h\r\n", Main.strAlertMessageHourMax);
        }

        [Fact]
        public void AWeeklyMaximumChangedInTheStaffFormCountsAtOnce()
        {
            MainWindow Main = Start();
            Main.myConfig.AlertPPLMaxHourWeek = true;
            // A 5 h block against a personal weekly maximum of 4 makes the indicator red to begin
            // with.
            Main.myPPL[0].MaxHourWeek = 4;
            Add(Main, 0, "20250128", "0800", "1300");
            Assert.Equal(Color.Red, HoursOK(Main));
            // Staff opens the staff form through Open; the FrmPPL handler selects entry 1, sets
            // NumUD[1, 9] to Max, saves with BTAdd and closes. The colour is then read straight
            // from the button without calling HoursOK, so the save itself must refresh the
            // indicator.
            Func<Action, decimal, Color> Staff = (Open, Max) =>
            {
                Behind.When<FrmPPL>(F =>
                {
                    ((ComboBox)Behind.Field(F, "CBPPL")).SelectedIndex = 1;
                    ((NumericUpDown[,])Behind.Field(F, "NumUD"))[1, 9].Value = Max;
                    Behind.Click(F, "BTAdd_Click");
                    F.Close();
                });
                Open();
                return ((Button)Behind.Field(Main, "BTHoursBeyondMax")).BackColor;
            };

            // Raised to 5 through the person's info button, the 5 h week is no longer above the
            // maximum, so the button is green.
            Assert.Equal(Color.Green, Staff(() => Behind.Click(Main, "BTInfoPPL_Click", Main.BTInfoPPL[0]), 5));
            // Lowered to 4,5 through the menu, the 5 h are above it again, so both ways of opening
            // the form refresh the check.
            Assert.Equal(Color.Red, Staff(() => Behind.Click(Main, "gérerToolStripMenuItem_Click"), 4.5m));
        }

        [Fact]
        public void HListsTheDaysBlocksAndTotalsAndItsExcelButtonOpensTheSheet()
        {
            MainWindow Main = Start(true);
            Add(Main, 0, "20250128", "0800", "1200");
            Add(Main, 0, "20250128", "1300", "1730");
            Add(Main, 0, "YYYYMMDD", "HHMM", "HHMM");
            // The unplaced plage and the next day's block are left out of the day listing.
            Add(Main, 1, "20250128", "1000", "1215");
            Add(Main, 1, "20250129", "1000", "1200");

            // BTGenDailyHours[1] lists the second day of the shown week, the day that holds every
            // block above except the last.
            string Day = Listing(() => Behind.Click(Main, "BTGenDailyHours_Click", Main.BTGenDailyHours[1]));
            // The line indexes follow the listing's fixed header lines: index 1 is the heading and
            // the block rows start at index 5.
            string[] Lines = Day.Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal("HORAIRE DU mardi 28/01/2025", Lines[1]);
            // Each row pads the name to 30 characters, then gives start, stop and hours: 13h00 to
            // 17h30 gives 4,5 and 10h00 to 12h15 gives 2,25.
            Assert.Equal(new[]
            {
                "Jean Dupont                    : 08h00 : 12h00 : 4",
                "Jean Dupont                    : 13h00 : 17h30 : 4,5",
                "Marie Martin                   : 10h00 : 12h15 : 2,25"
            }, Lines.Skip(5).Take(3));
            // Person totals are 4 + 4,5 = 8,5 and 2,25, and the day total is 8,5 + 2,25 = 10,75.
            Assert.Contains("\r\nTotal Jean Dupont              :       :       : 8,5\r\nTotal Marie Martin             :       :       : 2,25", Day);
            Assert.Contains("\r\nTOTAL DE LA JOURNEE            :       :       : 10,75", Day);

            // A listing form built straight from the text; its Excel button writes a
            // semicolon-separated sheet and hands its path to xdg-open, and the log shows that
            // path after the command name.
            FrmListing F = new FrmListing(Day, false);
            string Log = Handed(() => Behind.Click(F, "TSBExcel_Click"));
            string Sheet = Log.Substring("xdg-open ".Length).Trim();
            Assert.Contains("Jean Dupont;13h00;17h30;4,5", File.ReadAllLines(Sheet));
        }

        [Fact]
        public void SListsTheWeekAndEachPersonsTotal()
        {
            MainWindow Main = Start(true);
            Add(Main, 0, "20250127", "0800", "1200");
            Add(Main, 0, "20250202", "0800", "1000");
            // The second person's only block lies in the next week, so that person is left out of
            // the week totals.
            Add(Main, 1, "20250203", "0800", "1200");

            // BTHours lists the whole shown week: seven day headings, the last one for the Sunday,
            // then the week totals.
            string Week = Listing(() => Behind.Click(Main, "BTHours_Click"));
            Assert.Equal(7, Week.Split(new[] { "HORAIRE DU " }, StringSplitOptions.None).Length - 1);
            Assert.Contains("HORAIRE DU dimanche 02/02/2025", Week);
            // Only the first person appears in the totals, with 4 + 2 = 6 h. The separators are 60
            // dashes, and the text ends on the last one with no CRLF.
            Assert.EndsWith("TOTAL DE LA SEMAINE DU 27/01/2025 AU 02/02/2025\r\n" + "".PadRight(60, '-') +
                            "\r\nJean Dupont                    : 6\r\n" + "".PadRight(60, '-') +
                            "\r\nTOTAL                          : 6\r\n" + "".PadRight(60, '-'), Week);
        }

        [Fact]
        public void WithTheSwitchOnIAListingPrintsAtOnce()
        {
            MainWindow Main = Start();
            Add(Main, 0, "20250128", "0800", "1200");
            // One click switches BTSwitchOption to the mode shown as I, in which a generated
            // listing is also printed.
            Behind.Click(Main, "BTSwitchOption_Click");
            Assert.Equal("I", ((Button)Behind.Field(Main, "BTSwitchOption")).Text);

            int Before = PDFs();
            // Listing is used so that any listing form this opens is closed again.
            Listing(() => Behind.Click(Main, "BTGenDailyHours_Click", Main.BTGenDailyHours[1]));
            // Printed waits for one more PDF than was counted before the click.
            Assert.True(Printed(Before));
        }

        [Fact]
        public void APersonsHoursButtonShowsHisMonthlyReport()
        {
            MainWindow Main = Start(true);
            Add(Main, 1, "20250127", "0800", "1200");

            // BTPPLHours[1] gives the second person's monthly report for the month of the shown
            // week, where the 4 h of 08h00-12h00 are that person's only hours.
            string Report = Listing(() => Behind.Click(Main, "BTPPLHours_Click", Main.BTPPLHours[1]));
            Assert.StartsWith("".PadRight(60, '-') + "\r\nRAPPORT MENSUEL DE Marie Martin\r\nMois : janvier 2025", Report);
            Assert.Contains("\r\nTotal des heures     : 4\r\n", Report);
        }

        [Fact]
        public void TheMonthlyReportHoldsEachDayOfTheMonthWithItsActivityAndHours()
        {
            MainWindow Main = Start();
            // Blocks on the last day of the previous month and the first day of the next one frame
            // the month and must not be counted; only the 3,5 h of 08h00-11h30 remain.
            Add(Main, 0, "20240131", "0800", "1200");
            Add(Main, 0, "20240229", "0800", "1130");
            Add(Main, 0, "20240301", "0800", "1200");
            Main.myPPL[0].FnSetActivity("20240201", "2");
            Main.myPPL[0].FnSetActivity("20240229", "0");

            // The report covers the whole month holding the given day, not just the days from it
            // on: 29 day lines here, each found by the year followed by a space.
            string[] Lines = Main.FnGenerateMonthlyActivityReportForPPL(0, "20240215").Split(new[] { "\r\n" }, StringSplitOptions.None);
            string[] Days = Lines.Where(L => L.Contains("/2024 ")).ToArray();
            Assert.Equal(29, Days.Length);
            Assert.Contains("01/02/2024", Days[0]);
            // The activity set on the first day is written on that day's line as Maladie and
            // counted once in the Maladie total.
            Assert.Contains(": Maladie ", Days[0]);
            Assert.Contains("29/02/2024", Days[28]);
            // The last day has both a block and an activity, and it shows Présent with its 3,5 h.
            Assert.EndsWith(": Présent              : 3,5", Days[28]);
            Assert.Contains("Total des heures     : 3,5", Lines);
            Assert.Contains("Jours travaillés     : 1", Lines);
            Assert.Contains("Maladie              : 1", Lines);
            Assert.Contains("Absent               : 0", Lines);
        }

        [Fact]
        public void TheDetailListingsShowEveryPerson()
        {
            MainWindow Main = Start(true);
            Main.myPPL[1].NNat = "90.02.02-222.33";
            Main.myPPL[1].TypePPL = 2;

            string Menu = Listing(() => Behind.Click(Main, "listingRécapitulatifToolStripMenuItem_Click"));
            // The list button of a fresh staff form must give exactly the text of the menu item.
            string FromPPL = Listing(() => Behind.Click(new FrmPPL(Main), "TSBList_Click"));
            Assert.Equal(Menu, FromPPL);
            Assert.Contains("\r\nNom                            : Dupont\r\n", Menu);
            Assert.Contains("\r\nNom                            : Martin\r\n", Menu);
            // The TypePPL and the national number set on the second person come out as that
            // person's Type and Numéro national lines.
            Assert.Contains("\r\nType                           : Etudiant\r\n", Menu);
            Assert.Contains("\r\nNuméro national                : 90.02.02-222.33\r\n", Menu);
        }

        [Fact]
        public void TheDetailPrintsOfTheShopAndOfAPersonShowTheirText()
        {
            MainWindow Main = Start();
            Main.myPOS.NONSS = "123-4567890-12";
            Main.myPPL[0].NNat = "85.01.01-123.45";

            // FrmConfig opened with 2; its print button lists the shop details, including the ONSS
            // number set on myPOS.
            FrmConfig C = new FrmConfig(Main, 2);
            C.Show();
            Assert.Contains(": 123-4567890-12", Listing(() => Behind.Click(C, "TSBPrint_Click")));
            C.Close();
            // FrmPPL opened on person 0 prints that person's details, including the national
            // number.
            FrmPPL P = new FrmPPL(Main, 0);
            P.Show();
            Assert.Contains(": 85.01.01-123.45", Listing(() => Behind.Click(P, "TSBPrint_Click")));
            P.Close();
        }

        [Fact]
        public void StatisticsCountWorkedDaysSundaysHolidaysAndAbsencesAndGoToASheet()
        {
            MainWindow Main = Start(true);
            // New Year's Day of next year is a holiday of the calendar set up at the first start.
            int Y = DateTime.Now.Year + 1;
            // The first Sunday from the eighth day of January on, so it never coincides with the
            // block on the first day.
            DateTime Sunday = new DateTime(Y, 1, 8);
            while (Sunday.DayOfWeek != DayOfWeek.Sunday)
            {
                Sunday = Sunday.AddDays(1);
            }
            Add(Main, 0, Y + "0101", "0800", "1200");
            Add(Main, 0, Sunday.ToString("yyyyMMdd"), "0800", "1200");
            Add(Main, 0, Sunday.AddDays(1).ToString("yyyyMMdd"), "0800", "1200");
            // A plage with a day but no hours, which the worked-days count of 3 leaves out.
            Add(Main, 0, Y + "0121", "HHMM", "HHMM");
            // A block in February lies outside the chosen period and counts for nothing.
            Add(Main, 0, Y + "0201", "0800", "1200");
            // Activity codes on seven other days of the period feed the remaining counts of the
            // expected row.
            Main.myPPL[0].FnSetActivity(Y + "0122", "2");
            Main.myPPL[0].FnSetActivity(Y + "0123", "3");
            Main.myPPL[0].FnSetActivity(Y + "0124", "3");
            Main.myPPL[0].FnSetActivity(Y + "0127", "4");
            Main.myPPL[0].FnSetActivity(Y + "0128", "5");
            Main.myPPL[0].FnSetActivity(Y + "0129", "0");
            Main.myPPL[0].FnSetActivity(Y + "0130", "1");

            FrmStats S = new FrmStats(Main, 0);
            S.Show();
            ((DateTimePicker)Behind.Field(S, "DTPStart")).Value = new DateTime(Y, 1, 1);
            ((DateTimePicker)Behind.Field(S, "DTPStop")).Value = new DateTime(Y, 1, 31);
            Behind.Click(S, "BTGen_Click");
            string Text = ((TextBox)Behind.Field(S, "TBListing")).Text.ToUpper();
            // When the first day of the year is a Sunday, both it and the later Sunday block fall
            // on Sundays, which gives 2; otherwise the count is 1.
            int Sundays = new DateTime(Y, 1, 1).DayOfWeek == DayOfWeek.Sunday ? 2 : 1;
            // Worked days are 3: the first day, the Sunday and the Monday after it. The text is
            // upper-cased first, so the comparison ignores case.
            Assert.Contains("JEAN DUPONT  :  3  :  " + Sundays + "  :  1  :  1  :  2  :  1  :  1  :  1  ", Text);
            // A person with nothing in the period still gets a row, filled with zeros.
            Assert.Contains("MARIE MARTIN :  0  :  0  :  0  :  0  :  0  :  0  :  0  :  0  ", Text);

            // TSBPrintExcel hands its sheet to lp; the file path follows the 3 characters of "lp
            // ", and the sheet repeats the counts separated by semicolons.
            string Log = Handed(() => Behind.Click(S, "TSBPrintExcel_Click"));
            Assert.StartsWith("lp ", Log);
            Assert.Contains("JEAN DUPONT;3;" + Sundays + ";1;1;2;1;1;1", File.ReadAllText(Log.Substring(3).Trim()).ToUpper());
            // TSBOpenExcel hands its sheet to xdg-open instead.
            Assert.StartsWith("xdg-open ", Handed(() => Behind.Click(S, "TSBOpenExcel_Click")));
            S.Close();
        }

        [Fact]
        public void DimonaListsWhoWorksWhenWithTheShopsOnssNumber()
        {
            MainWindow Main = Start(true);
            Main.myPOS.NONSS = "123-4567890-12";
            Main.myPPL[0].NNat = "85.01.01-123.45";
            // TypePPL 1 is written as Employé next to the national number in the week listing.
            Main.myPPL[0].TypePPL = 1;
            Add(Main, 0, "20250128", "0800", "1200");
            // The second person's only block is in the next week, so that person does not appear
            // in the week listing.
            Add(Main, 1, "20250203", "0800", "1200");

            string Week = Listing(() => Behind.Click(Main, "semaineAffichéeToolStripMenuItem_Click"));
            Assert.Contains("\r\nNuméro ONSS                    : 123-4567890-12\r\n", Week);
            Assert.Contains("\r\nJean Dupont                    : 85.01.01-123.45 : Employé\r\nmardi 28/01/2025               : 08h00 : 12h00\r\n", Week);
            Assert.DoesNotContain("Marie", Week);

            // The first day of the current month, taken from the clock, because the month listing
            // follows today's month and not the shown week.
            DateTime First = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Add(Main, 1, First.ToString("yyyyMMdd"), "0900", "1300");
            // These blocks on the day before the month and on the first day of the next month fall
            // outside it, so the first person is absent from the month listing.
            Add(Main, 0, First.AddDays(-1).ToString("yyyyMMdd"), "0900", "1300");
            Add(Main, 0, First.AddMonths(1).ToString("yyyyMMdd"), "0900", "1300");
            string Month = Listing(() => Behind.Click(Main, "moisEnCoursToolStripMenuItem_Click"));
            // The escaped slashes make ToString write a literal '/' whatever the culture's date
            // separator is, matching the listing's dd/MM/yyyy dates.
            Assert.Contains(First.ToString("dd\\/MM\\/yyyy") + " AU " + First.AddMonths(1).AddDays(-1).ToString("dd\\/MM\\/yyyy"), Month);
            Assert.Contains("Marie Martin", Month);
            Assert.Contains("09h00 : 13h00", Month);
            Assert.DoesNotContain("Jean", Month);
        }

        [Fact]
        public void ListingExcelOpensAndTableauExcelPrintsTheWeekAsASheetInDataXls()
        {
            MainWindow Main = Start();
            Add(Main, 0, "20250128", "0800", "1200");

            // The Listing Excel menu item hands its sheet to xdg-open and Tableau Excel hands it
            // to lp. Both names hold the shown week's first and last day as yyyyMMdd, followed by
            // more text.
            string Open = Handed(() => Behind.Click(Main, "listingExcelToolStripMenuItem_Click"));
            string Print = Handed(() => Behind.Click(Main, "tableauExcelToolStripMenuItem_Click"));
            Assert.StartsWith("xdg-open " + Path.Combine(Application.StartupPath, "data\\xls\\ListingHoraire20250127_20250202_"), Open);
            Assert.StartsWith("lp " + Path.Combine(Application.StartupPath, "data\\xls\\ListingHoraire20250127_20250202_"), Print);
            // 9 is the length of "xdg-open ", so what follows is the sheet's path.
            string[] Rows = File.ReadAllLines(Open.Substring(9).Trim());
            Assert.Contains("Jean Dupont;08h00;12h00;4", Rows);
            // The sheet's header row, followed by one row per block as in the day listing.
            Assert.Contains("Travailleur;Début;Fin;Heures", Rows);
        }

        [Fact]
        public void ACaptureIsKeptInDataPrintAndPrinted()
        {
            MainWindow Main = Start();
            // The window is shown first, so there is something on screen to capture.
            Main.Show();
            int Before = PDFs();
            Behind.Click(Main, "imageToolStripMenuItem_Click");
            // The capture is looked for in the current folder; Single fails unless exactly one
            // file there starts with that name and ends in .png.
            string Png = Directory.GetFiles(".").Single(F => Path.GetFileName(F).StartsWith("data\\print\\Capture") && F.EndsWith(".png"));
            using (Image I = Image.FromFile(Png))
            {
                // Both sides above 100 px show that the window was drawn into the image.
                Assert.True(I.Width > 100 && I.Height > 100);
            }
            // The capture is also printed, which adds one more file to the PDF folder.
            Assert.True(Printed(Before));
            Main.Close();
        }
    }
}
