/*
 * Builds a text report over the people held by the parent MainWindow, and lets the user print it
 * or pass it to TransformToExcel. The constructor's option picks the mode. Mode 0 walks a date
 * range day by day, for one person or all of them, and writes per-category day counts in
 * fixed-width columns. Mode 1 takes one person's monthly text from the parent's
 * FnGenerateMonthlyActivityReportForPPL. Both modes write into TBListing, and printing and export
 * read that text back. Printing keeps a StringReader field whose position carries over from one
 * page event to the next.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace VistaPlan
{
    public partial class FrmStats : Form
    {
        /// <summary>
        /// Source of the people list (myPPL, NbrPPL), the week table and the day checks that every
        /// report reads.
        /// </summary>
        private MainWindow frmParent;
        /// <summary>
        /// Width of the name column, set by FnGenerateListing before FnGenerateHeader runs, because
        /// the header is padded to it.
        /// </summary>
        int NameLength;
        /// <summary>
        /// Length of the whole header string including its leading "\r\n", which is why the rules
        /// padded from "\r\n" to it get exactly the visible header width in dashes.
        /// </summary>
        int headerLength;
        int legendLength;
        private bool directPrint;
        private int NbrLines;
        /// <summary>
        /// Created fresh in FnPrint and read line by line across PrintPage calls, so each page
        /// starts where the previous one stopped.
        /// </summary>
        private StringReader myReader;
        private string XlsOutputFile;
        private int NbrLinesInXLS;
        internal System.Drawing.Rectangle rect = new System.Drawing.Rectangle();
        private int option;

        //0 stats
        //1 monthly report

        public FrmStats(MainWindow frmParent, int option)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            this.option = option;
        }

        private void FrmStats_Load(object sender, EventArgs e)
        {
            if (option == 0)
            {
                Text = "Statistiques de l'activité";
                CKBFullDayOnly.Visible = false;
                // The range defaults to the whole month of the parent's first TabWeekYYYYMMDD
                // entry (year from characters 0–3, month from 4–5); a first entry in March gives
                // the 1st to the 31st of March, by adding one month and going back one day.
                DTPStart.Value = new DateTime(int.Parse(frmParent.TabWeekYYYYMMDD[0].Substring(0, 4)), int.Parse(frmParent.TabWeekYYYYMMDD[0].Substring(4, 2)), 1);
                DTPStop.Value = DTPStart.Value.AddMonths(1);
                DTPStop.Value = DTPStop.Value.AddDays(-1);
            }
            else if (option == 1)
            {
                Text = "Rapport mensuel de l'activité";
                CKBFullDayOnly.Visible = true;
                // Only month and year are shown, but the value still carries a day, and that full
                // yyyyMMdd is what FnGen passes on.
                DTPStart.CustomFormat = "MMMM yyyy";
                DTPStart.Format = DateTimePickerFormat.Custom;
                DTPStop.Visible = false;
                LBLEnd.Visible = false;
                LBLStart.Visible = false;
                CKBFullDayOnly.Visible = false;
            }
            // Filled after the mode is set, because FnFillCB picks its first entry from option.
            FnFillCB(CBPPL);
        }

        /// <summary>
        /// Item 0 is a placeholder ("TOUS" in mode 0, blank in mode 1), and the people follow in
        /// myPPL order, so combo index i+1 stands for myPPL[i], which FnGenerateListing and FnGen
        /// rely on.
        /// </summary>
        private void FnFillCB(ComboBox CB)
        {
            CB.Items.Clear();
            if (option == 0)
            {
                CB.Items.Add("TOUS");
            }
            else if (option == 1)
            {
                CB.Items.Add("");
            }
            for (int i = 0; i < frmParent.NbrPPL; i++)
            {
                CB.Items.Add(frmParent.myPPL[i].FName + " " + frmParent.myPPL[i].LName);
            }
            // Going from -1 after Clear to 0 raises SelectedIndexChanged, so in mode 1 Générer
            // starts disabled.
            CB.SelectedIndex = 0;
        }

        /// <summary>
        /// Longest "FName LName" length, counting the joining space; this is 0 when there are no
        /// people.
        /// </summary>
        private int FnCalculateNameLength()
        {
            int i;
            int TempNameLength = 0;
            for (i = 0; i < frmParent.NbrPPL; i++)
            {
                if (TempNameLength < frmParent.myPPL[i].FName.Length + 1 + frmParent.myPPL[i].LName.Length)
                    TempNameLength = frmParent.myPPL[i].FName.Length + 1 + frmParent.myPPL[i].LName.Length;
            }
            return TempNameLength;
        }

        private string FnGenerateHeader()
        {
            // The "\r\n" counts toward the padding. With NameLength 20, "Travailleur" plus spaces
            // takes 18 visible characters, and the three spaces make 21 before the colon, which
            // matches a row's 20-character name plus one space.
            string Header = "\r\nTravailleur".PadRight(NameLength, ' ') + @"   :  JT :  DT :  FT :  A  :  C  :  M  :  CT :  PC ";
            headerLength = Header.Length;
            return Header;
        }

        private string FnGenerateLegend()
        {
            string Legend = "\r\nLégende";
            Legend += "\r\n(JT)Jour Travaillé";
            Legend += "\r\n(DT)Dimanche Travaillé";
            Legend += "\r\n(FT)Férié Travaillé";
            Legend += "\r\n(A)Absence";
            Legend += "\r\n(C)Congé";
            Legend += "\r\n(M)Maladie";
            Legend += "\r\n(CT)Chomage Technique";
            Legend += "\r\n(PC)Petit Chomage";
            legendLength = Legend.Length;
            return Legend;
        }

        private void FnGenerateListing()
        {
            TBListing.Text = String.Empty;
            int FirstUserNumber;
            int LastUserNumber;
            // Entry 0 is the "TOUS" item, so a person's index is the combo index minus one.
            // Choosing entry 0 runs from person 0 up to NbrPPL. The names are padded to the
            // longest one either way.
            FirstUserNumber = CBPPL.SelectedIndex;
            LastUserNumber = CBPPL.SelectedIndex;
            NameLength = FnCalculateNameLength();
            // This checks the combo index before the decrement, so 0 means the placeholder and
            // selects every person.
            if (FirstUserNumber == 0)
            {
                FirstUserNumber = 0;
                LastUserNumber = frmParent.NbrPPL;
            }
            else
            {
                FirstUserNumber--;
            }

            String Header = FnGenerateHeader();
            // The top rule has no leading "\r\n", so it holds headerLength dashes. The later rules
            // hold headerLength-2 dashes after their line break.
            TBListing.Text = "".PadRight(headerLength, '-');
            TBListing.Text += "\r\nSTATISTIQUES pour la période du " + DTPStart.Value.ToString("dd/MM/yyyy") + " au " + DTPStop.Value.ToString("dd/MM/yyyy");
            TBListing.Text += "\r\n".PadRight(headerLength, '-');
            TBListing.Text += Header;
            TBListing.Text += "\r\n".PadRight(headerLength, '-');
            for (int cptPPL = FirstUserNumber; cptPPL < LastUserNumber; cptPPL++)
            {
                // Rebuilding from year, month and day drops the picker's time of day.
                DateTime myTempDate = new DateTime(int.Parse(DTPStart.Value.ToString("yyyy")), int.Parse(DTPStart.Value.ToString("MM")), int.Parse(DTPStart.Value.ToString("dd")));
                int NbrWorkingDays = 0;
                int SundayAtWork = 0;
                int HolidaysAtWork = 0;
                int NbrWorkingDaysTemp = 0;
                int NbrAbsDays = 0;
                int NbrCongDays = 0;
                int NbrMaladieDays = 0;
                int NbrConTechnDays = 0;
                int NbrPetitConDays = 0;

                // Comparing yyyyMMdd as integers makes both ends inclusive and ignores time; the
                // 1st to the 31st gives 31 passes.
                while (int.Parse(myTempDate.ToString("yyyyMMdd")) <= int.Parse(DTPStop.Value.ToString("yyyyMMdd")))
                {
                    // DT and FT are counted only inside worked days, so they are subsets of JT,
                    // and a worked closed Sunday adds to both.
                    if (frmParent.FnCheckWorkOnDay(cptPPL, myTempDate.ToString("yyyyMMdd")))
                    {
                        NbrWorkingDays++;
                        if (myTempDate.DayOfWeek == DayOfWeek.Sunday)
                            SundayAtWork++;
                        if (frmParent.FnCheckIfClosedDay(myTempDate.ToString("yyyyMMdd")))
                            HolidaysAtWork++;
                    }
                    // Types "1" (Absent), "2" (Maladie), "3" (Congé), "4" (Chomage Technique) and
                    // "5" (Petit chomage) each have their own counter and also add to
                    // NbrWorkingDaysTemp. Présent ("0") and an empty type count nowhere.
                    if (frmParent.myPPL[cptPPL].FnReturnActivityTypeID(myTempDate.ToString("yyyyMMdd")) == "1")
                    {
                        NbrAbsDays++;
                        NbrWorkingDaysTemp++;
                    }
                    else if (frmParent.myPPL[cptPPL].FnReturnActivityTypeID(myTempDate.ToString("yyyyMMdd")) == "3")
                    {
                        NbrCongDays++;
                        NbrWorkingDaysTemp++;
                    }
                    else if (frmParent.myPPL[cptPPL].FnReturnActivityTypeID(myTempDate.ToString("yyyyMMdd")) == "2")
                    {
                        NbrMaladieDays++;
                        NbrWorkingDaysTemp++;
                    }
                    else if (frmParent.myPPL[cptPPL].FnReturnActivityTypeID(myTempDate.ToString("yyyyMMdd")) == "4")
                    {
                        NbrConTechnDays++;
                        NbrWorkingDaysTemp++;
                    }
                    else if (frmParent.myPPL[cptPPL].FnReturnActivityTypeID(myTempDate.ToString("yyyyMMdd")) == "5")
                    {
                        NbrPetitConDays++;
                        NbrWorkingDaysTemp++;
                    }
                    myTempDate = myTempDate.AddDays(1);
                }

                string Name = frmParent.myPPL[cptPPL].FName + " " + frmParent.myPPL[cptPPL].LName;
                Name = Name.PadRight(NameLength, ' ');
                // Each count is padded to 3 characters and followed by ":  ", so the columns stay
                // under the header's labels as long as no count goes past 999.
                TBListing.Text += "\r\n" + Name + @" :  " + NbrWorkingDays.ToString().PadRight(3, ' ') + @":  " +
                SundayAtWork.ToString().PadRight(3, ' ') + @":  " + HolidaysAtWork.ToString().PadRight(3, ' ') + @":  " + NbrAbsDays.ToString().PadRight(3, ' ') + @":  " + NbrCongDays.ToString().PadRight(3, ' ') + @":  " +
                NbrMaladieDays.ToString().PadRight(3, ' ') + @":  " + NbrConTechnDays.ToString().PadRight(3, ' ') + @":  " + NbrPetitConDays.ToString().PadRight(3, ' ');
            }

            TBListing.Text += "\r\n".PadRight(headerLength, '-');
            // The legend is framed by the same dash rules as the table.
            TBListing.Text += FnGenerateLegend();
            TBListing.Text += "\r\n".PadRight(headerLength, '-');
        }

        private void BTGen_Click(object sender, EventArgs e)
        {
            FnGen();
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BTPrint_Click(object sender, EventArgs e)
        {
            FnPrint();
        }

        private void FnPrint()
        {
            PrintDocument myPrintDocument = new PrintDocument();
            PrintDialog myPrintDialog = new PrintDialog();
            myPrintDialog.Document = myPrintDocument;
            myPrintDocument.PrintPage += new PrintPageEventHandler(myPrintDocument_PrintPage);
            // The reader is made before the dialog on every call, so a second print starts from
            // the top of the current text.
            myReader = new StringReader(TBListing.Text);
            if (myPrintDialog.ShowDialog() == DialogResult.OK)
            {
                myPrintDocument.Print();
            }
        }

        private void myPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            NbrLines = TBListing.Lines.Length;

            Font myFont;
            // The font shrinks with the total line count of the listing, not of the page: 75 lines
            // give 8.25 pt, and 95 give 6 pt.
            if (NbrLines < 70)
                myFont = new Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point);
            else if (NbrLines < 80)
                myFont = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            else if (NbrLines < 90)
                myFont = new Font("Courier New", 7.50F, FontStyle.Regular, GraphicsUnit.Point);
            else
                myFont = new Font("Courier New", 6, FontStyle.Regular, GraphicsUnit.Point);
            Graphics g = e.Graphics;
            // Drawn in points, the margins (1/100 inch) turned into points, as FrmListing does:
            // under Mono, text drawn in the default unit is placed and spaced 100/72 too large.
            g.PageUnit = GraphicsUnit.Point;
            string myTextLine = myReader.ReadLine();
            // MarginBounds is in hundredths of an inch, and 0.72 turns it into points to match the
            // page unit set above. A 900-unit margin height is 648 pt, which with a 12-pt line
            // height gives 54 lines.
            float LinesPerPage = e.MarginBounds.Height * 0.72f / myFont.GetHeight(e.Graphics);
            float x;
            float y;
            x = e.MarginBounds.Left * 0.72f;
            y = e.MarginBounds.Top * 0.72f;
            // Past 60 lines, drawing starts 10 points from the page corner instead of at the
            // margins, while LinesPerPage is still worked out from the margin height.
            if (NbrLines > 60)
            {
                y = 10;
                x = 10;
            }
            // A full page stops before reading on, so the next page starts with the next line.
            for (int H = 0; H < NbrLines && myTextLine != null; H++)
            {
                float LineY = y + myFont.GetHeight(e.Graphics) * H;
                g.DrawString(myTextLine, myFont, Brushes.Black, x, LineY, new StringFormat());
                // The line just drawn is counted before the check, so a page holds exactly
                // (int)LinesPerPage lines.
                if (H + 1 >= (int)LinesPerPage)
                    break;
                myTextLine = myReader.ReadLine();
            }
            // Another page is asked for only while the reader still has text left.
            e.HasMorePages = myReader.Peek() != -1;
            myFont.Dispose();
        }

        private void TSBPrint_Click(object sender, EventArgs e)
        {
            FnPrint();
        }

        private void BTExcelPrint_Click(object sender, EventArgs e)
        {

        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TSBOpenExcel_Click(object sender, EventArgs e)
        {
            string XlsDir = System.Windows.Forms.Application.StartupPath;
            // The file name joins the start and stop dates with the current time to the second,
            // and the file goes in the application's startup folder.
            string ExcelOutputFile = "ListingStatistiques" + DTPStart.Value.ToString("yyyyMMdd") + "_" + DTPStop.Value.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("yyyyMMddhhmmss");
            new TransformToExcel(XlsDir, ExcelOutputFile, TBListing.Text, true, false, 1, false);
        }

        private void BTExcel_Click(object sender, EventArgs e)
        {
        }

        private void TSBPrintExcel_Click(object sender, EventArgs e)
        {
            string XlsDir = System.Windows.Forms.Application.StartupPath;
            string ExcelOutputFile = "ListingStatistiques" + DTPStart.Value.ToString("yyyyMMdd") + "_" + DTPStop.Value.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("yyyyMMddhhmmss");
            // This call differs from TSBOpenExcel_Click only in the swapped fourth and fifth
            // arguments.
            new TransformToExcel(XlsDir, ExcelOutputFile, TBListing.Text, false, true, 1, false);
        }

        private void BTMonthlyReport_Click(object sender, EventArgs e)
        {
            // Same path as mode 1 in FnGen: index 0 is the blank entry, and a person's index is
            // the combo index minus one.
            if (CBPPL.SelectedIndex != 0)
            {
                TBListing.Text = frmParent.FnGenerateMonthlyActivityReportForPPL(CBPPL.SelectedIndex - 1, DTPStart.Value.ToString("yyyyMMdd"));
            }
        }

        private void FnGen()
        {
            if (option == 0)
            {
                // The dates are compared as yyyyMMdd integers, so equal days pass and the time of
                // day is ignored.
                if (int.Parse(DTPStart.Value.ToString("yyyyMMdd")) <= int.Parse(DTPStop.Value.ToString("yyyyMMdd")))
                {
                    // The button is disabled while the listing runs on the UI thread, and enabled
                    // again afterwards.
                    BTGen.Enabled = false;
                    FnGenerateListing();
                    BTGen.Enabled = true;
                }
                else
                {
                    MessageBox.Show("Veuillez vérifier les dates de début et fin", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (option == 1)
            {
                // With the blank entry selected, nothing is generated and TBListing keeps its
                // previous text.
                if (CBPPL.SelectedIndex != 0)
                {
                    TBListing.Text = frmParent.FnGenerateMonthlyActivityReportForPPL(CBPPL.SelectedIndex - 1, DTPStart.Value.ToString("yyyyMMdd"));
                }
            }
        }

        private void CBPPL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only mode 1 gates Générer on a person being chosen, while mode 0 allows the "TOUS"
            // entry.
            if (option == 1)
            {
                if (CBPPL.SelectedIndex != 0)
                    BTGen.Enabled = true;
                else
                    BTGen.Enabled = false;
            }
        }
    }
}
