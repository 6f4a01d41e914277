/*
 * Builds and runs the weekly planning screen. The constructor first checks the directory, saves
 * data and shows the licence dialog. Only if the program is then registered or in demo does it
 * load configuration and data, work out the displayed week, build one column of controls per day
 * with hour-slot labels, and fill the per-person buttons and the filter list. The week's dates in
 * TabWeekYYYYMMDD, myConfig, the person array myPPL with its count NbrPPL, and the control arrays
 * indexed by day are shared by every method here. Order matters: configuration must be loaded
 * before the week and slot labels are computed, and the day panels must exist before slot labels
 * are sized to them. Each day's buttons and labels carry their day index in their Name after a
 * '|', and the click handlers parse it back to find the date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VistaPlan
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Per-window copies of the class-wide day and post limits, taken when the form is
        /// constructed.
        /// </summary>
        internal int NbrDaysPerWeekUse = MainWindow.NbrDaysPerWeek;

        internal int NbrMaxPosteUse = MainWindow.NbrMaxPoste;
        internal int InitialW;
        internal int initialH;

        /// <summary>
        /// Both dates are set to the clock time in the constructor; the day column whose date
        /// equals ACTUALDATEREFERENCE gets a green header.
        /// </summary>
        internal DateTime ACTUALDATE;
        internal DateTime ACTUALDATEREFERENCE;

        /// <summary>
        /// Read right after the licence dialog closes; the planning screen is built only when
        /// registered or demo is true, otherwise ForceClose is set and the form closes.
        /// </summary>
        internal bool demo;
        internal bool registered;
        internal bool ForceClose;

        /// <summary>
        /// Set true only at the very end of a successful startup; FnResizeDailyPanel uses it to
        /// choose between relocating plages and merely checking labels.
        /// </summary>
        internal bool pgmLoaded;



        internal string strAlertMessage = string.Empty;
        internal string strAlertMessageHourMax = string.Empty;
        private Control MovingLabel;
        private int relativeX;
        private int relativeY;
        internal ToolTip ttBTSwitchOption;
        /// <summary>
        /// BTPPLDailyHours is indexed [day, person], while LBLDailyHours below is indexed [person,
        /// day]; BTGenDailyHours holds one "H" button per day, created in FnInitDailyPanel.
        /// </summary>
        internal Button[] BTPPLHours = new Button[MainWindow.NbrMaxPPL];
        internal Button[,] BTPPLDailyHours = new Button[MainWindow.NbrDaysPerWeek, MainWindow.NbrMaxPPL];
        internal Button[] BTGenDailyHours = new Button[MainWindow.NbrDaysPerWeek];

        /// <summary>
        /// Count of used entries in myTPPLA; when it is still zero after FnLoadData, the
        /// constructor adds the six default activity types.
        /// </summary>
        internal int nbrTPPLA;

        /// <summary>
        /// Indexed [country, day entry]; entries are looked up through FnReturnIndice and read with
        /// myConfig.Country as the first index. The array reserves NbrMaxCountry × 99999 references
        /// as soon as the form is created.
        /// </summary>
        internal DAY[,] myDAY = new DAY[MainWindow.NbrMaxCountry, 99999];
        internal int[] NbrDAY = new int[MainWindow.NbrMaxCountry];

        internal Config myConfig;
        internal POS myPOS;
        /// <summary>
        /// Holds at most 99 activity types; nbrTPPLA is the next free slot.
        /// </summary>
        internal TypePPLActivity[] myTPPLA = new TypePPLActivity[99];

        private Control OldParent;
        private ToolTip TTBTCopyDay;
        private ToolTip TTBTClearDay;
        private ToolTip TTPlage = new ToolTip();
        /// <summary>
        /// Clock date from construction, used only to pick the week shown at startup.
        /// </summary>
        private DateTime Today;
        private bool bIsResizing;
        private Point oldPoint;
        private Size oldSize;
        /// <summary>
        /// Number of used slots in myPPL; every loop over people stops at this count, not at
        /// NbrMaxPPL.
        /// </summary>
        internal int NbrPPL;

        private System.ComponentModel.IContainer components;
        private DoubleBufferPanel MainPanel;
        private Button BTPrevWeek;
        private Button BTNextWeek;
        private Button BTPPL;
        private FlowLayoutPanel FLPBasePPL;
        /// <summary>
        /// One flow panel per day, placed just under that day's panel, holding the day's "H"
        /// button.
        /// </summary>
        private FlowLayoutPanel[] FLPDailyHoursPPL = new FlowLayoutPanel[MainWindow.NbrDaysPerWeek];
        /// <summary>
        /// Slot labels indexed [day, slot], at most 99 slots per day, so myConfig.NbrInterval must
        /// stay below 100.
        /// </summary>
        private DoubleBufferLabel[,] LBLHours = new DoubleBufferLabel[MainWindow.NbrDaysPerWeek, 99];
        private DoubleBufferPanel[] DailyPanel = new DoubleBufferPanel[MainWindow.NbrDaysPerWeek];
        private DoubleBufferPanel[,] PostePanel = new DoubleBufferPanel[MainWindow.NbrDaysPerWeek, MainWindow.NbrMaxPoste];
        private Label[] LBLDay = new Label[MainWindow.NbrDaysPerWeek];
        private Label[] LBLDayType = new Label[MainWindow.NbrDaysPerWeek];
        private Button[] BTCopyDay = new Button[MainWindow.NbrDaysPerWeek];
        private Button[] BTClearDay = new Button[MainWindow.NbrDaysPerWeek];
        private Button BTTest;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fichierToolStripMenuItem;
        private ToolStripMenuItem quitterToolStripMenuItem;
        private ToolStripMenuItem horaireToolStripMenuItem;
        private ToolStripMenuItem listingExcelToolStripMenuItem;
        private ToolStripMenuItem imprimerToolStripMenuItem;
        private ToolStripMenuItem tableauExcelToolStripMenuItem;
        private ToolStripMenuItem imageToolStripMenuItem;
        private ToolStripMenuItem aideToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem personnelToolStripMenuItem;
        private ToolStripMenuItem gérerToolStripMenuItem;
        private ToolStripMenuItem listingRécapitulatifToolStripMenuItem;
        private ToolStripMenuItem statistiquesToolStripMenuItem;
        private ToolStripMenuItem préférencesToolStripMenuItem;
        private Label LBLHeader;
        private Button BTTodayWeek;
        private Button BTNextMonth;
        private Button BTPrevMonth;
        private ToolStripMenuItem rapportMensuelToolStripMenuItem;
        private ToolStripMenuItem calendrierToolStripMenuItem;
        private ToolStripMenuItem calendrierToolStripMenuItem1;
        private Label[,] LBLDailyHours = new Label[MainWindow.NbrMaxPPL, MainWindow.NbrDaysPerWeek];
        internal PPL[] myPPL = new PPL[MainWindow.NbrMaxPPL];
        internal int[] NbrLBLperPPL = new int[MainWindow.NbrMaxPPL];
        internal Button[] BTCreatePPL = new Button[MainWindow.NbrMaxPPL];
        internal Button[] BTInfoPPL = new Button[MainWindow.NbrMaxPPL];
        /// <summary>
        /// Up to 9999 labels per person; NbrLBLperPPL holds how many are in use for each person.
        /// </summary>
        internal DoubleBufferLabel[,] myPPLLabel = new DoubleBufferLabel[MainWindow.NbrMaxPPL, 9999];
        private FlowLayoutPanel FLPHoursPPL;
        private Button BTHours;
        private Button BTSwitchOption;
        internal ComboBox CBFilter;
        private ToolStripMenuItem aProposToolStripMenuItem;
        private ToolStripMenuItem dimonaToolStripMenuItem;
        private ToolStripMenuItem semaineAffichéeToolStripMenuItem;
        private ToolStripMenuItem moisEnCoursToolStripMenuItem;
        private ToolStripMenuItem activitésToolStripMenuItem;
        private Button BTPlanningIsValid;
        private ToolStripMenuItem copieToolStripMenuItem;
        private ToolStripMenuItem licenceToolStripMenuItem;
        private Button BTHoursBeyondMax;
        /// <summary>
        /// Filled by FnSetupScreen with the primary screen's working area.
        /// </summary>
        private Rectangle rect = new Rectangle();

        /// <summary>
        /// Dates of the displayed week as yyyyMMdd strings and culture day names, where index 0 is
        /// the configured first working day; every day column and handler finds its date here by
        /// column index.
        /// </summary>
        internal string[] TabWeekYYYYMMDD = new string[MainWindow.NbrDaysPerWeek];
        internal string[] TabWeekdddd = new string[MainWindow.NbrDaysPerWeek];
        private ToolStripMenuItem mnuBuy;

        public MainWindow()
        {
            // All three dates come from the clock at startup; Today decides which week is first
            // shown.
            this.ACTUALDATE = DateTime.Now;
            this.ACTUALDATEREFERENCE = DateTime.Now;
            this.Today = DateTime.Now;

            // The form and MainPanel stay hidden while the layout is built piece by piece;
            // MainPanel is only shown at the end of a successful startup.
            this.Visible = false;

            //
            // Prépare le MainWindow
            InitializeComponent();

            MainPanel.Hide();

            //Création du répertoire s'il nexiste pas
            checkdir myCheckDir = new checkdir();
            // The directory check and auto-save run before the licence dialog, so they happen
            // whether or not the program is then allowed to open.
            myCheckDir.NewDirOk();

            //Sauvegarde auto
            AutoSave myAutoSave = new AutoSave();
            myAutoSave.SaveData();

            //On charge la licence ou on s’inscrit
            FrmLicence L = new FrmLicence(this);
            // Modal: construction waits here until the dialog is closed, and registered and demo
            // are read only afterwards.
            L.ShowDialog();

            if (registered || demo)
            {
                if (demo)
                {
                    // In demo mode the buy entry and the licence entry of the menu are made
                    // visible.
                    mnuBuy.Visible = true;
                    this.licenceToolStripMenuItem.Visible = true;
                }


                // Place le MainWindow dans le bon sens ( souvent tassé vers la gauche )
                FnSetupScreen();

                // Config is created before the loaders run; FnInitDateDayWeek and FnInitLBLHours
                // then read FirstDayOfWorkingWeek, StartHourDay, Interval, NbrInterval and Country
                // from it, so these loads must come first.
                myConfig = new Config();
                this.FnLoadCFG();
                this.FnLoadCalendar();
                this.FnLoadPOS();
                this.FnLoadClosedDays();

                // Fills the week arrays before any panel exists, because FnInitDailyPanel writes
                // header text from them; LBLDay and LBLDayType are still null here, so only the
                // arrays are set.
                this.FnInitDateDayWeek((int)this.Today.DayOfWeek, this.Today);
                this.FnInitDailyPanel();

                // Must follow FnInitDailyPanel: slot labels take their width from DailyPanel and
                // are added to it.
                this.FnInitLBLHours();

                this.FnLoadData();

                // Default activity types are added only when loading produced none.
                if (nbrTPPLA == 0)
                {
                    this.FnInitTPPA();
                }

                this.FnRefreshBTPPLHours();
                this.FnFillCBFilter();
                this.FnReorganizePPLLabels(99);

                if (myConfig.ShowHelpAtStartup)
                {
                    FrmTips TIPS = new FrmTips(this);
                    TIPS.ShowDialog();
                }

                this.FnShowHideBTPPLBasedOnActiveDate();
                this.FnValidateHoraire();
                this.FnValidateHoraireHourMax();



                // Tooltip for the switch button that decides whether the day listings open on
                // click.
                this.ttBTSwitchOption = new System.Windows.Forms.ToolTip();
                this.ttBTSwitchOption.SetToolTip(this.BTSwitchOption, "Les listings (Jour-Semaine-Mois) vont être affichés en cliquant sur leur case");



                // Set just before MainPanel is shown, so any resize that happens during
                // construction takes the lighter path in FnResizeDailyPanel.
                this.pgmLoaded = true;
                this.MainPanel.Show();

            }
            else
            {
                // Neither registered nor demo: nothing is loaded, ForceClose is set and the form
                // is closed.
                this.ForceClose = true;
                this.Close();
            }
        }

        /// <summary>
        /// Appends six default activity types starting at the current nbrTPPLA, each with its index
        /// as id text, so from an empty list the ids are "0" to "5". Only "Présent" gets true as
        /// its last argument; the short codes are padded to three characters, as in " M ".
        /// </summary>
        internal void FnInitTPPA()
        {
            this.myTPPLA[this.nbrTPPLA] = new TypePPLActivity(this.nbrTPPLA.ToString(), "Présent", "PR ", true);
            this.nbrTPPLA++;
            this.myTPPLA[this.nbrTPPLA] = new TypePPLActivity(this.nbrTPPLA.ToString(), "Absent", "ABS", false);
            this.nbrTPPLA++;
            this.myTPPLA[this.nbrTPPLA] = new TypePPLActivity(this.nbrTPPLA.ToString(), "Maladie", " M ", false);
            this.nbrTPPLA++;
            this.myTPPLA[this.nbrTPPLA] = new TypePPLActivity(this.nbrTPPLA.ToString(), "Congé", " C ", false);
            this.nbrTPPLA++;
            this.myTPPLA[this.nbrTPPLA] = new TypePPLActivity(this.nbrTPPLA.ToString(), "Chomage Technique", "CT ", false);
            this.nbrTPPLA++;
            this.myTPPLA[this.nbrTPPLA] = new TypePPLActivity(this.nbrTPPLA.ToString(), "Petit chomage", "PC ", false);
            this.nbrTPPLA++;
        }

        /// <summary>
        /// Rebuilds the filter list while keeping the selected position: item 0 is "Filtrer" and
        /// person i sits at index i + 1. If the old index no longer fits, for example 5 when only
        /// three people remain (four items), selection falls back to 0.
        /// </summary>
        internal void FnFillCBFilter()
        {
            int SelectedIndex = 0;

            // On the first fill the list is empty and SelectedIndex would be -1, so 0 is used
            // instead.
            if (this.CBFilter.Items.Count > 0)
            {
                SelectedIndex = this.CBFilter.SelectedIndex;
            }

            this.CBFilter.Items.Clear();
            this.CBFilter.Items.Add("Filtrer");

            for (int i = 0; i < this.NbrPPL; i++)
            {
                this.CBFilter.Items.Add(this.myPPL[i].NickName);
            }

            if (SelectedIndex < this.CBFilter.Items.Count)
            {
                this.CBFilter.SelectedIndex = SelectedIndex;
            }
            else
            {
                this.CBFilter.SelectedIndex = 0;
            }
        }

        internal void FnLoadClosedDays()
        {
            switch (this.myConfig.Country)
            {
                case 0: //B
                    break;

                case 1: //F
                    break;

                case 2: //CH
                    break;
                case 3: //Autre
                    break;
            }
        }

        /// <summary>
        /// Sums in decimal hours the length of every plage of person PPLIndice on the given
        /// yyyyMMdd date; returns 0 when there are none. Times are four-digit "HHMM" strings and
        /// the literal "HHMM" marks an unset time, which skips that plage.
        /// </summary>
        internal float FnCalculHoursPerDayForPPL(int PPLIndice, string YYYYMMDD)
        {
            float retour = 0f;

            for (int i = 0; i < myPPL[PPLIndice].NbrPlage; i++)
            {
                if (myPPL[PPLIndice].myPlage[i].YYYYMMDD == YYYYMMDD)
                {
                    if (myPPL[PPLIndice].myPlage[i].HHMMStop != "HHMM" && myPPL[PPLIndice].myPlage[i].HHMMStart != "HHMM")
                    {
                        // Hours plus minutes / 60 for each end; for start "0830" and stop "1215"
                        // this gives (12 + 0.25) − (8 + 0.5) = 3.75.
                        retour += (float.Parse(myPPL[PPLIndice].myPlage[i].HHMMStop.Substring(0, 2)) +
                                  (float.Parse(myPPL[PPLIndice].myPlage[i].HHMMStop.Substring(2, 2)) / 60f)
                                  - (float.Parse(myPPL[PPLIndice].myPlage[i].HHMMStart.Substring(0, 2)) +
                                  ((float.Parse(myPPL[PPLIndice].myPlage[i].HHMMStart.Substring(2, 2)) / 60f))));
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Finds the configured first working day on or before CurrentDate, then fills the week
        /// arrays and, once they exist, the header labels.
        /// </summary>
        internal void FnInitDateDayWeek(int dow, DateTime CurrentDate)
        {
            // Drops the time of day so later date strings and comparisons depend only on the date.
            DateTime dt = new DateTime(CurrentDate.Year, CurrentDate.Month, CurrentDate.Day);

            // Steps back a day at a time until DayOfWeek (Sunday = 0) equals
            // FirstDayOfWorkingWeek; with a Wednesday and first day 1 it goes back two days to
            // Monday. The setting must be 0 to 6 for this loop to end.
            while ((int)dt.DayOfWeek != myConfig.FirstDayOfWorkingWeek)
            {
                dt = dt.AddDays(-1);
            }

            // The incoming dow value is overwritten by this loop, so only CurrentDate decides the
            // week.
            for (dow = 0; dow < MainWindow.NbrDaysPerWeek; dow++)
            {
                this.TabWeekdddd[dow] = dt.ToString("dddd");
                this.TabWeekYYYYMMDD[dow] = dt.ToString("yyyyMMdd");

                if (this.LBLDay[dow] != null)
                {
                    // Rebuilds the date as day/month/year from the yyyyMMdd string: characters 6–7
                    // are the day, 4–5 the month, 0–3 the year.
                    this.LBLDay[dow].Text = this.TabWeekdddd[dow] +
                                            " " + this.TabWeekYYYYMMDD[dow].Substring(6, 2) +
                                            "/" + this.TabWeekYYYYMMDD[dow].Substring(4, 2) +
                                            "/" + this.TabWeekYYYYMMDD[dow].Substring(0, 4);

                    if (this.TabWeekYYYYMMDD[dow] == this.ACTUALDATEREFERENCE.ToString("yyyyMMdd"))
                    {
                        this.LBLDay[dow].ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        this.LBLDay[dow].ForeColor = System.Drawing.Color.Black;
                    }
                }

                if (this.LBLDayType[dow] != null)
                {
                    // Any result other than 999999 is used as the myDAY index for the configured
                    // country and its type text is shown; otherwise the label is blanked.
                    if (this.FnReturnIndice(1, this.TabWeekYYYYMMDD[dow]) != 999999)
                    {
                        this.LBLDayType[dow].Text = this.myDAY[this.myConfig.Country, this.FnReturnIndice(1, this.TabWeekYYYYMMDD[dow])].FnReturnTypeString();
                    }
                    else
                    {
                        this.LBLDayType[dow].Text = "";
                    }
                }

                dt = dt.AddDays(1);
            }
        }

        /// <summary>
        /// AutoScrollMinSize is taken from the form's size before it is enlarged, so scroll bars
        /// appear if the window is later made smaller than that size. The form is then moved to the
        /// top-left and sized to the primary screen's working area.
        /// </summary>
        private void FnSetupScreen()
        {

            this.VScroll = true;
            this.AutoScroll = true;

            this.AutoScrollMinSize = this.Size;

            this.rect = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            this.Left = 0;
            this.Top = 0;
            this.Size = new Size(this.rect.Width, this.rect.Height);
        }

        /// <summary>
        /// Returns true for even numbers, including zero and negative even numbers; -3 % 2 is -1,
        /// so negative odd numbers give false.
        /// </summary>
        internal bool FnCheckOddEven(int num)
        {
            if (num % 2 == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds myConfig.NbrInterval slot labels for each day, each showing "start &gt; end". i
        /// counts intervals from the full hour of StartHourDay, and times are computed as hour + i
        /// × Interval / 60.
        /// </summary>
        private void FnInitLBLHours()
        {
            for (int dow = 0; dow < MainWindow.NbrDaysPerWeek; dow++)
            {
                int i = 0;

                // Only minutes 15, 30 and 45 shift the first slot, by that many quarter hours
                // turned into intervals; any other minute value starts on the full hour.
                if (this.myConfig.StartHourDay.Substring(2, 2).Contains("15"))
                {
                    i = 1;
                }
                else if (this.myConfig.StartHourDay.Substring(2, 2).Contains("30"))
                {
                    i = 2;
                }
                else if (this.myConfig.StartHourDay.Substring(2, 2).Contains("45"))
                {
                    i = 3;
                }
                // Turns quarter hours into intervals with integer division: "0830" with Interval
                // "30" gives 2 × 15 / 30 = 1, while with Interval "60" it gives 0, so the first
                // label starts at 08:00.
                i = i * 15 / int.Parse(this.myConfig.Interval);

                for (int j = 0; j < myConfig.NbrInterval; j++)
                {
                    // Start of slot j; for "0830", Interval "30" and i = 1 this is 8 + 1 × 0.5 =
                    // 8.5.
                    double x = (double.Parse(this.myConfig.StartHourDay.Substring(0, 2)) + (i * ((double.Parse(this.myConfig.Interval) / 60))));

                    // Wraps past midnight, so 24.5 becomes 0.5.
                    if (x >= 24)
                    {
                        x -= 24;
                    }

                    // The tests below expect a comma as decimal separator in the current culture:
                    // 8.5 prints as "8,5" and becomes "8:30", then gets a leading zero; a whole 9
                    // prints as "9" and becomes "09:00".
                    string S1 = x.ToString();

                    if (S1.Contains(",5"))
                    {
                        S1 = x.ToString().PadLeft(2, '0').Replace(",5", ":30");
                    }
                    else if (S1.Contains(",25"))
                    {
                        S1 = x.ToString().PadLeft(2, '0').Replace(",25", ":15");
                    }
                    else if (S1.Contains(",75"))
                    {
                        S1 = x.ToString().PadLeft(2, '0').Replace(",75", ":45");
                    }
                    else
                    {
                        S1 = S1 + ":00";
                    }

                    if (S1.Length < 5)
                    {
                        S1 = "0" + S1;
                    }

                    // Midnight is written "24:00": with start "2200" and Interval "60", the second
                    // slot's end y = 24 wraps to 0, prints "0:00", is padded to "00:00" and ends
                    // up as "24:00".
                    if (S1 == "00:00")
                    {
                        S1 = "24:00";
                    }

                    // End of the same slot, one interval after its start.
                    double y = (double.Parse(this.myConfig.StartHourDay.Substring(0, 2)) + ((i + 1) * ((double.Parse(this.myConfig.Interval) / 60))));

                    if (y >= 24)
                    {
                        y -= 24;
                    }

                    string S2 = y.ToString();

                    if (S2.Contains(",5"))
                    {
                        S2 = y.ToString().PadLeft(2, '0').Replace(",5", ":30");
                    }
                    else if (S2.Contains(",25"))
                    {
                        S2 = y.ToString().PadLeft(2, '0').Replace(",25", ":15");
                    }
                    else if (S2.Contains(",75"))
                    {
                        S2 = y.ToString().PadLeft(2, '0').Replace(",75", ":45");
                    }
                    else
                    {
                        S2 = S2 + ":00";
                    }

                    if (S2.Length < 5)
                    {
                        S2 = "0" + S2;
                    }

                    if (S2 == "00:00")
                    {
                        S2 = "24:00";
                    }

                    this.LBLHours[dow, j] = new DoubleBufferLabel();

                    // Label height follows the interval: 22, 40 and 10 pixels for 30, 60 and 15
                    // minutes; any other Interval leaves the label at its default size.
                    if (this.myConfig.Interval == "30")
                    {
                        this.LBLHours[dow, j].Size = new System.Drawing.Size(this.DailyPanel[dow].Width, 22);
                    }
                    else if (this.myConfig.Interval == "60")
                    {
                        this.LBLHours[dow, j].Size = new System.Drawing.Size(this.DailyPanel[dow].Width, 40);
                    }
                    else if (this.myConfig.Interval == "15")
                    {
                        this.LBLHours[dow, j].Size = new System.Drawing.Size(this.DailyPanel[dow].Width, 10);
                    }

                    this.LBLHours[dow, j].Text = S1 + " > " + S2;
                    this.LBLHours[dow, j].TextAlign = ContentAlignment.MiddleLeft;
                    // The name encodes the slot's start and end in the same HHMM form as plage
                    // times, for example "LBLHOURS|0830|0900" once the colons are removed.
                    this.LBLHours[dow, j].Name = "LBLHOURS|" + S1 + "|" + S2;
                    this.LBLHours[dow, j].Name = this.LBLHours[dow, j].Name.Replace(":", "");
                    this.LBLHours[dow, j].Font = new System.Drawing.Font("Arial", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

                    // 2 + (j × Height − 2) equals j × Height, so the labels touch: with height 22
                    // they sit at 0, 22, 44 and so on.
                    this.LBLHours[dow, j].Location = new System.Drawing.Point(-1, 2 + (j * this.LBLHours[dow, j].Height - 2));
                    this.LBLHours[dow, j].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

                    this.DailyPanel[dow].Controls.Add(this.LBLHours[dow, j]);
                    // Keeps slot labels behind anything else later placed in the day panel.
                    this.LBLHours[dow, j].SendToBack();

                    i++;
                }

                // Fits the panel to its last slot label plus 10 pixels; NbrInterval must be at
                // least 1. With height 22 and 20 slots: 19 × 22 + 22 + 10 = 450.
                this.DailyPanel[dow].Height = this.LBLHours[dow, myConfig.NbrInterval - 1].Location.Y + this.LBLHours[dow, myConfig.NbrInterval - 1].Height + 10;
            }
        }

        /// <summary>
        /// Recomputes every day column from MainPanel's current size. MainPanel is hidden and child
        /// layout suspended while controls are moved, then both are restored in the same way at the
        /// end.
        /// </summary>
        internal void FnResizeDailyPanel()
        {
            this.MainPanel.Hide();

            foreach (Control C1 in this.MainPanel.Controls)
            {
                C1.SuspendLayout();
            }

            for (int i = 0; i < MainWindow.NbrDaysPerWeek; i++)
            {
                // Days whose panel has not been built yet are skipped.
                if (this.DailyPanel[i] != null)
                {
                    foreach (Control C1 in this.DailyPanel[i].Controls)
                    {
                        C1.SuspendLayout();
                    }

                    // Same formulas as FnInitDailyPanel: width a ninth of MainPanel, height four
                    // fifths, x = 180 + i × (width + 10), y = 80. A MainPanel 1800 pixels wide
                    // gives panels 200 wide at x = 180, 390, 600 and so on.
                    this.DailyPanel[i].Size = new System.Drawing.Size(this.MainPanel.Width / 9, (this.MainPanel.Height * 4) / 5);
                    this.DailyPanel[i].Location = new System.Drawing.Point(180 + (i * (this.DailyPanel[i].Width + 10)), 80);

                    // The date label sits 30 pixels above the panel and the type label 15 above;
                    // the type label is 32 pixels narrower to leave room for the clear button at
                    // +1 and the copy button at +17, each 15 wide.
                    this.LBLDayType[i].Size = new System.Drawing.Size(this.DailyPanel[i].Width - 32, 15);
                    this.LBLDayType[i].Location = new System.Drawing.Point(this.DailyPanel[i].Location.X, this.DailyPanel[i].Location.Y - 15);

                    this.LBLDay[i].Size = new System.Drawing.Size(this.DailyPanel[i].Width, 15);
                    this.LBLDay[i].Location = new System.Drawing.Point(this.DailyPanel[i].Location.X, this.DailyPanel[i].Location.Y - 30);

                    this.BTCopyDay[i].Size = new Size(15, 16);
                    this.BTCopyDay[i].Location = new System.Drawing.Point(LBLDayType[i].Location.X + LBLDayType[i].Size.Width + 17, this.DailyPanel[i].Location.Y - 15);
                    this.BTClearDay[i].Size = new Size(15, 16);
                    this.BTClearDay[i].Location = new System.Drawing.Point(LBLDayType[i].Location.X + LBLDayType[i].Size.Width +1, this.DailyPanel[i].Location.Y - 15);

                    // Keeps the flow panel directly under the day panel, as wide as it and between
                    // 30 and 90 pixels high.
                    this.FLPDailyHoursPPL[i].Location = new System.Drawing.Point(this.DailyPanel[i].Location.X, this.DailyPanel[i].Location.Y + DailyPanel[i].Size.Height);
                    this.FLPDailyHoursPPL[i].MinimumSize = new System.Drawing.Size(this.DailyPanel[i].Size.Width, 30);
                    this.FLPDailyHoursPPL[i].MaximumSize = new System.Drawing.Size(this.DailyPanel[i].Size.Width, 90);

                    for (int j = 0; j < this.myConfig.NbrInterval; j++)
                    {
                        // Slot height is panel height / NbrInterval + 1, and each label after the
                        // first starts one pixel above the previous label's bottom so borders
                        // overlap. A 600-pixel panel with 20 slots gives height 31 and a 30-pixel
                        // step; label 0 keeps its position.
                        this.LBLHours[i, j].Size = new System.Drawing.Size(this.DailyPanel[i].Width, this.DailyPanel[i].Height / this.myConfig.NbrInterval + 1);

                        if (j > 0)
                        {
                            this.LBLHours[i, j].Location = new System.Drawing.Point(this.LBLHours[i, j].Location.X, this.LBLHours[i, j - 1].Location.Y + this.LBLHours[i, j].Size.Height - 1);
                        }
                    }

                    foreach (Control C1 in this.DailyPanel[i].Controls)
                    {
                        C1.ResumeLayout();
                    }
                }
            }

            // After startup, plages are moved to match the new slot positions and person labels
            // are reorganised; before that, labels are only checked to be inside the panel.
            if (this.pgmLoaded)
            {
                this.FnRelocatePlagesBasedOnHours();
                this.FnReorganizePPLLabels(99);
            }
            else
            {
                this.FnCheckThatLabelAreWellInPanel();
            }

            foreach (Control C1 in this.MainPanel.Controls)
            {
                C1.ResumeLayout();
            }

            this.MainPanel.Show();
        }

        /// <summary>
        /// Creates, for each day, the day panel, its date and type labels, the copy and clear
        /// buttons and the flow panel with its "H" button, all added to MainPanel. Names end in "|"
        /// plus the day index, which the click handlers parse back.
        /// </summary>
        private void FnInitDailyPanel()
        {
            for (int i = 0; i < MainWindow.NbrDaysPerWeek; i++)
            {
                this.DailyPanel[i] = new DoubleBufferPanel();
                // Layout formulas shared with FnResizeDailyPanel; both must change together.
                this.DailyPanel[i].Size = new System.Drawing.Size(this.MainPanel.Width / 9, (this.MainPanel.Height * 4) / 5);
                this.DailyPanel[i].Location = new System.Drawing.Point(180 + (i * (this.DailyPanel[i].Width + 10)), 80);
                this.DailyPanel[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.DailyPanel[i].BackColor = Color.LightCyan;
                this.DailyPanel[i].Name = "DP|" + i;
                this.DailyPanel[i].SendToBack();

                this.LBLDay[i] = new Label();
                this.LBLDay[i].Size = new System.Drawing.Size(this.DailyPanel[i].Width, 15);
                this.LBLDay[i].Location = new System.Drawing.Point(this.DailyPanel[i].Location.X, this.DailyPanel[i].Location.Y - 30);
                this.LBLDay[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.LBLDay[i].BackColor = Color.Khaki;
                this.LBLDay[i].Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
                this.LBLDay[i].Text = this.TabWeekdddd[i] +
                                        " " + this.TabWeekYYYYMMDD[i].Substring(6, 2) +
                                        "/" + this.TabWeekYYYYMMDD[i].Substring(4, 2) +
                                        "/" + this.TabWeekYYYYMMDD[i].Substring(0, 4);

                // Only the column for ACTUALDATEREFERENCE's date gets a green header.
                if (this.TabWeekYYYYMMDD[i] == this.ACTUALDATEREFERENCE.ToString("yyyyMMdd"))
                {
                    this.LBLDay[i].ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    this.LBLDay[i].ForeColor = System.Drawing.Color.Black;
                }

                this.LBLDayType[i] = new Label();
                this.LBLDayType[i].Size = new System.Drawing.Size(this.DailyPanel[i].Width - 32, 15);
                this.LBLDayType[i].Location = new System.Drawing.Point(this.DailyPanel[i].Location.X, this.DailyPanel[i].Location.Y - 15);
                this.LBLDayType[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.LBLDayType[i].BackColor = Color.Khaki;
                // In the default font the text is too high for this 15 pixel label, and Mono then
                // draws none of it.
                this.LBLDayType[i].Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.LBLDayType[i].Click += new EventHandler(LBLDayType_Click);
                this.LBLDayType[i].Name = "LBLDayType|" + i;
                // Same lookup as in FnInitDateDayWeek: a result other than 999999 selects the
                // myDAY entry whose type text is shown.
                if (this.FnReturnIndice(1, this.TabWeekYYYYMMDD[i]) != 999999)
                {
                    this.LBLDayType[i].Text = this.myDAY[this.myConfig.Country, this.FnReturnIndice(1, this.TabWeekYYYYMMDD[i])].FnReturnTypeString();
                }
                else
                {
                    this.LBLDayType[i].Text = "";
                }

                this.FLPDailyHoursPPL[i] = new FlowLayoutPanel();
                this.FLPDailyHoursPPL[i].Location = new System.Drawing.Point(this.DailyPanel[i].Location.X, this.DailyPanel[i].Location.Y + DailyPanel[i].Size.Height);
                this.FLPDailyHoursPPL[i].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.FLPDailyHoursPPL[i].BackColor = Color.Khaki;
                // Right-to-left flow puts the "H" button, and anything added after it, against the
                // panel's right edge.
                this.FLPDailyHoursPPL[i].FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
                this.FLPDailyHoursPPL[i].MinimumSize = new System.Drawing.Size(this.DailyPanel[i].Size.Width, 30);
                this.FLPDailyHoursPPL[i].MaximumSize = new System.Drawing.Size(this.DailyPanel[i].Size.Width, 90);
                this.FLPDailyHoursPPL[i].AutoSize = true;
                this.FLPDailyHoursPPL[i].AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

                this.BTCopyDay[i] = new Button();
                this.BTCopyDay[i].Size = new Size(15, 16);
                this.BTCopyDay[i].Location = new System.Drawing.Point(LBLDayType[i].Location.X + LBLDayType[i].Size.Width + 17, this.DailyPanel[i].Location.Y - 15);
                this.BTCopyDay[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.BTCopyDay[i].BackColor = Color.Khaki;
                this.BTCopyDay[i].Text = "c";
                this.BTCopyDay[i].Font = new System.Drawing.Font("Arial", 5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.BTCopyDay[i].Click += new EventHandler(BTCopyDay_Click);
                this.BTCopyDay[i].Name = "BTCopyDay|" + i;
                this.BTCopyDay[i].SendToBack();

                this.BTClearDay[i] = new Button();
                this.BTClearDay[i].Size = new Size(15, 16);
                this.BTClearDay[i].Location = new System.Drawing.Point(LBLDayType[i].Location.X + LBLDayType[i].Size.Width + 1, this.DailyPanel[i].Location.Y - 15);
                this.BTClearDay[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.BTClearDay[i].BackColor = Color.Khaki;
                this.BTClearDay[i].Text = "x";
                this.BTClearDay[i].Font = new System.Drawing.Font("Arial", 5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.BTClearDay[i].Click += new EventHandler(BTClearDay_Click);
                this.BTClearDay[i].Name = "BTClearDay|" + i;
                this.BTClearDay[i].SendToBack();

                // Each day gets its own ToolTip instance; the field keeps only the last one
                // created.
                this.TTBTClearDay = new System.Windows.Forms.ToolTip();
                this.TTBTClearDay.SetToolTip(this.BTClearDay[i], "Effacer l'horaire de la journée");

                this.TTBTCopyDay = new System.Windows.Forms.ToolTip();
                this.TTBTCopyDay.SetToolTip(this.BTCopyDay[i], "Copie d'horaire");

                //BTGenDH
                this.BTGenDailyHours[i] = new Button();
                this.BTGenDailyHours[i].MaximumSize = new System.Drawing.Size(30, 30);
                this.BTGenDailyHours[i].AutoSize = true;
                this.BTGenDailyHours[i].FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                this.BTGenDailyHours[i].BackColor = Color.Gray;
                this.BTGenDailyHours[i].Text = "H";
                this.BTGenDailyHours[i].Font = new System.Drawing.Font("Arial", 6f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.BTGenDailyHours[i].Click += new EventHandler(BTGenDailyHours_Click);
                this.BTGenDailyHours[i].Name = "BTGenDH|" + i;
                this.BTGenDailyHours[i].SendToBack();
                FLPDailyHoursPPL[i].Controls.Add(this.BTGenDailyHours[i]);

                // Only the day panel's contents are built elsewhere; everything else for the
                // column is parented to MainPanel here.
                this.MainPanel.Controls.Add(this.DailyPanel[i]);
                this.MainPanel.Controls.Add(this.LBLDayType[i]);
                this.MainPanel.Controls.Add(this.LBLDay[i]);
                this.MainPanel.Controls.Add(this.BTCopyDay[i]);
                this.MainPanel.Controls.Add(this.BTClearDay[i]);

                this.MainPanel.Controls.Add(this.FLPDailyHoursPPL[i]);
            }
        }

        /// <summary>
        /// Opens the calendar dialog for the clicked column's date; the index comes from the name,
        /// so "LBLDayType|3" selects TabWeekYYYYMMDD[3].
        /// </summary>
        private void LBLDayType_Click(object sender, EventArgs e)
        {
            string S1 = ((Label)sender).Name;
            int i = int.Parse(S1.Split('|')[1]);

            FrmCalendar myCAL = new FrmCalendar(this, this.TabWeekYYYYMMDD[i]);
            myCAL.ShowDialog();
        }

        /// <summary>
        /// Opens the copy dialog for the clicked column's date, found the same way from the
        /// button's name.
        /// </summary>
        private void BTCopyDay_Click(object sender, EventArgs e)
        {
            string S1 = ((Button)sender).Name;
            int i = int.Parse(S1.Split('|')[1]);

            FrmCopy myCopy = new FrmCopy(this, this.TabWeekYYYYMMDD[i]);
            myCopy.ShowDialog();
        }

        /// <summary>
        /// After confirmation, removes every plage of every person on the column's date, then
        /// clears that day panel, refreshes the hour buttons and reruns both schedule checks.
        /// </summary>
        private void BTClearDay_Click(object sender, EventArgs e)
        {
            string S1 = ((Button)sender).Name;
            int i = int.Parse(S1.Split('|')[1]);
            int PPLINDICE;

            // The prompt shows the raw yyyyMMdd date; answering No leaves all data unchanged.
            if (System.Windows.Forms.MessageBox.Show("La journée du " + this.TabWeekYYYYMMDD[i] + " va être nettoyée." + Environment.NewLine + "Veuillez confirmer.", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                for (PPLINDICE = 0; PPLINDICE < NbrPPL; PPLINDICE++)
                {
                    for (int j = 0; j < myPPL[PPLINDICE].NbrPlage; j++)
                    {
                        // k steps back after a removal, so the slot that moves into position k
                        // is checked too.
                        for (int k = 0; k < myPPL[PPLINDICE].NbrPlage; k++)
                        {
                            if (myPPL[PPLINDICE].myPlage[k].YYYYMMDD == this.TabWeekYYYYMMDD[i])
                            {
                                this.FnRemovePlagefromPPL(PPLINDICE, k);
                                k--;
                            }
                        }
                    }
                }

                // Runs only after all removals, so the panel, hour totals and checks reflect the
                // emptied day.
                this.FnClearOneDailyPanel(this.TabWeekYYYYMMDD[i]);
                this.FnRefreshBTPPLHours();
                this.FnValidateHoraire();
                this.FnValidateHoraireHourMax();
            }
        }

        /// <summary>
        /// Shows the general listing for the clicked column's date; the switch button's text
        /// decides which FrmListing constructor is used, and any text other than "A" or "I" does
        /// nothing.
        /// </summary>
        private void BTGenDailyHours_Click(object sender, EventArgs e)
        {
            string S1 = ((Button)sender).Name;
            int i = int.Parse(S1.Split('|')[1]);

            if (BTSwitchOption.Text == "A")
            {
                FrmListing myLST = new FrmListing(FnGenerateGeneralDailyHoraire(TabWeekYYYYMMDD[i]), false);
                myLST.ShowDialog();
            }
            else if (BTSwitchOption.Text == "I")
            {
                FrmListing myLST = new FrmListing(FnGenerateGeneralDailyHoraire(TabWeekYYYYMMDD[i]), false, true);
                myLST.ShowDialog();
            }
        }



    }
}
