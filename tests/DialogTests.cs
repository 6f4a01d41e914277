/*
 * Drives the dialogs as a user would. Behind.When sets what to do with the next form of a type
 * once it opens, Behind.Click calls a named handler, and Behind.Field reads a private control.
 * Each test sets controls, clicks, and then checks the main window's data. Opens pairs When with
 * Click to capture the form a menu item shows. SetDays selects a range in the presence dialog,
 * picks a type by its text and applies it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VistaPlan.Tests
{
    public class DialogTests
    {
        [Fact]
        public void TheHelpShowsAtStartUntilItsBoxIsUntickedAndF1OpensIt()
        {
            // Both locals are captured by the lambdas, so they record what happened inside the
            // dialog.
            int Shown = 0;
            bool Ticked = false;
            Behind.When<FrmTips>(T =>
            {
                Shown++;
                CheckBox CKB = (CheckBox)Behind.Field(T, "CKBShowAtStartup");
                Ticked = CKB.Checked;
                // UserClick toggles the box, so a box that started ticked ends unticked, and the
                // next start must not show the help.
                UserClick(CKB);
                T.Close();
            });
            Behind.Start();
            Assert.Equal(1, Shown);
            Assert.True(Ticked);

            // This handler would raise Shown to 2 if the help opened again on the second start.
            Behind.When<FrmTips>(T => { Shown++; T.Close(); });
            MainWindow Main = Behind.Restart();
            Assert.Equal(1, Shown);

            Assert.NotNull(Opens<FrmTips>(Main, "helpToolStripMenuItem_Click"));
        }

        [Fact]
        public void ADayOfTheCalendarShowsOnItsLabelAtOnceAndAfterARestart()
        {
            MainWindow Main = Behind.Start();
            Label[] Types = (Label[])Behind.Field(Main, "LBLDayType");
            bool OtherDayEmpty = false;
            string BackText = null;
            Behind.When<FrmCalendar>(C =>
            {
                // All three boxes are ticked and applied to the day the dialog opened on, the date
                // of label 2.
                Box(C, "CKBClosedDay").Checked = true;
                Box(C, "CKBSchoolHoliday").Checked = true;
                Box(C, "CKBTypeDay").Checked = true;
                ((TextBox)Behind.Field(C, "TBTypeDayDetail")).Text = "Inventaire";
                Behind.Click(C, "BTApply_Click");

                MonthCalendar Cal = (MonthCalendar)Behind.Field(C, "MCalDay");
                // Moving to another day reloads the boxes from that day, which has nothing set, so
                // all three must read unticked.
                Cal.SetDate(new DateTime(2031, 3, 12));
                OtherDayEmpty = !Box(C, "CKBClosedDay").Checked && !Box(C, "CKBSchoolHoliday").Checked && !Box(C, "CKBTypeDay").Checked;
                Box(C, "CKBSchoolHoliday").Checked = true;
                Behind.Click(C, "BTApply_Click");

                // Back on the first day, the detail text must come back from the stored day.
                Cal.SetDate(DateTime.ParseExact(Main.TabWeekYYYYMMDD[2], "yyyyMMdd", null));
                BackText = ((TextBox)Behind.Field(C, "TBTypeDayDetail")).Text;
                C.Close();
            });
            // Clicking label 2 opens the calendar on TabWeekYYYYMMDD[2].
            Behind.Click(Main, "LBLDayType_Click", Types[2]);

            // The label joins the parts in this order, with two spaces after each: Férié, Congé
            // scolaire, then the detail text.
            Assert.Equal("Férié  Congé scolaire  Inventaire", Types[2].Text);
            Assert.True(OtherDayEmpty);
            Assert.Equal("Inventaire", BackText);

            MainWindow Next = Behind.Restart();
            Assert.Equal("Férié  Congé scolaire  Inventaire", ((Label[])Behind.Field(Next, "LBLDayType"))[2].Text);
            // The other day was stored as well: its index is found rather than 999999, and its
            // flag is set in the current country's table.
            int i = Next.FnReturnIndice(1, "20310312");
            Assert.NotEqual(999999, i);
            Assert.True(Next.myDAY[Next.myConfig.Country, i].SchoolHoliday);
        }

        [Fact]
        public void UntickingFerieOnAHolidayChangesThatDayAndAddsNone()
        {
            MainWindow Main = Behind.Start();
            // The date is built from next year, and the first assert requires it to be closed in
            // the default tables.
            string Christmas = (DateTime.Now.Year + 1) + "1225";
            int Count = Main.NbrDAY[Main.myConfig.Country];
            Assert.True(Main.FnCheckIfClosedDay(Christmas));

            FrmCalendar C = new FrmCalendar(Main, Christmas);
            Box(C, "CKBClosedDay").Checked = false;
            Behind.Click(C, "BTApply_Click");

            Assert.False(Main.FnCheckIfClosedDay(Christmas));
            // Unticking changes the existing entry, so the country's day count stays the same.
            Assert.Equal(Count, Main.NbrDAY[Main.myConfig.Country]);
        }

        [Fact]
        public void AbsencesSetFromThePersonsFormAreCountedByTheStatistics()
        {
            MainWindow Main = Behind.Start();
            Main.FnCreatePPL("0", "Dupont", "Marie", "255:255:0:0", true, "Marie");
            FrmPPL P = new FrmPPL(Main, 0);
            P.Show();
            int Listed = 0;
            Behind.When<FrmPPLActivity>(A =>
            {
                SetDays(A, new DateTime(2030, 4, 1), new DateTime(2030, 4, 3), "Maladie");
                SetDays(A, new DateTime(2030, 4, 10), new DateTime(2030, 4, 10), "Congé");
                Listed = ((ListBox)Behind.Field(A, "LSTActivity")).Items.Count;
                A.Close();
            });
            Behind.Click(P, "BTActivity_Click");
            P.Close();
            // Three Maladie days plus one Congé day make four list entries.
            Assert.Equal(4, Listed);

            FrmStats S = new FrmStats(Main, 0);
            S.Show();
            ((DateTimePicker)Behind.Field(S, "DTPStart")).Value = new DateTime(2030, 4, 1);
            ((DateTimePicker)Behind.Field(S, "DTPStop")).Value = new DateTime(2030, 4, 30);
            // Generating over the chosen range fills TBListing with one count per activity type.
            Behind.Click(S, "BTGen_Click");
            // Columns A (Absent), C (Congé), M (Maladie).
            Assert.Contains(":  0  :  1  :  3  :", ((TextBox)Behind.Field(S, "TBListing")).Text);
            S.Close();
        }

        [Fact]
        public void PresencesFromTheMenuTakeTheFilteredPersonElseTheFirstAndClearADay()
        {
            MainWindow Main = Behind.Start();
            Behind.Click(Main, "activitésToolStripMenuItem_Click");
            // With no staff, the handler shows one warning and opens nothing.
            Assert.Single(Behind.Messages);

            Main.FnCreatePPL("0", "Dupont", "Marie", "255:255:0:0", true, "Marie");
            Main.FnCreatePPL("1", "Martin", "Paul", "255:0:0:255", true, "Paul");
            Main.myPPL[1].FnSetActivity("20300402", "2");
            Main.myPPL[1].FnSetActivity("20300403", "2");
            Main.FnFillCBFilter();
            // Filter entry 2 is the second person, because entry 0 is not a person.
            Main.CBFilter.SelectedIndex = 2;
            Behind.When<FrmPPLActivity>(A =>
            {
                ((MonthCalendar)Behind.Field(A, "MCalDays")).SetDate(new DateTime(2030, 4, 2));
                // Clearing the selected day removes only that day's activity; the next day keeps
                // type 2.
                Behind.Click(A, "BTClear_Click");
            });
            Assert.Equal("Paul Martin", ((Label)Behind.Field(Opens<FrmPPLActivity>(Main, "activitésToolStripMenuItem_Click"), "LBLName")).Text);
            Assert.Equal("", Main.myPPL[1].FnReturnActivityTypeID("20300402"));
            Assert.Equal("2", Main.myPPL[1].FnReturnActivityTypeID("20300403"));

            Main.CBFilter.SelectedIndex = 0;
            Assert.Equal("Marie Dupont", ((Label)Behind.Field(Opens<FrmPPLActivity>(Main, "activitésToolStripMenuItem_Click"), "LBLName")).Text);
        }

        [Fact]
        public void EachMenuOpensItsDialog()
        {
            MainWindow Main = Behind.Start();
            string Week = Main.TabWeekYYYYMMDD[0];
            Assert.NotNull(Opens<FrmConfig>(Main, "préférencesToolStripMenuItem_Click"));
            // The option field keeps the mode passed by each handler: 0 for statistics, 1 for the
            // monthly report.
            Assert.Equal(0, Behind.Field(Opens<FrmStats>(Main, "statistiquesToolStripMenuItem_Click"), "option"));
            Assert.Equal(1, Behind.Field(Opens<FrmStats>(Main, "rapportMensuelToolStripMenuItem_Click"), "option"));
            Assert.Equal(Week, Behind.Field(Opens<FrmCopy>(Main, "copieToolStripMenuItem_Click"), "fromYYYYMMDD"));
            Assert.Equal(Week, Behind.Field(Opens<FrmCalendar>(Main, "calendrierToolStripMenuItem1_Click"), "YYYYMMDD"));
            Assert.NotNull(Opens<FrmLicence>(Main, "licenceToolStripMenuItem_Click"));
            Assert.True(Main.registered);

            // The filter is refreshed after the staff form, from the menu and from the button.
            Behind.When<FrmPPL>(F => Main.FnCreatePPL("0", "Dupont", "Marie", "255:255:0:0", true, "Marie"));
            Opens<FrmPPL>(Main, "gérerToolStripMenuItem_Click");
            // One person makes two filter entries, because entry 0 is not a person.
            Assert.Equal(2, Main.CBFilter.Items.Count);
            Behind.When<FrmPPL>(F => Main.FnCreatePPL("1", "Martin", "Paul", "255:0:0:255", true, "Paul"));
            Opens<FrmPPL>(Main, "BTPPL_Click");
            Assert.Equal(3, Main.CBFilter.Items.Count);

            Behind.Click(Main, "aProposToolStripMenuItem_Click");
            // Messages are captured in order, so index 0 is the about box and index 1 the
            // missing-file warning.
            Assert.StartsWith("VistaPlan version 1.0.0", Behind.Messages[0]);

            // Under the test runner the program's folder is the runner's, where the brochure is
            // absent: the message names the file that Acheter asks for.
            Behind.Click(Main, "acheterToolStripMenuItem_Click");
            Assert.Equal("Le document VistaPlan2011.pdf est introuvable.", Behind.Messages[1]);
        }

        [Fact]
        public void QuitterClosesTheWindowAndSaves()
        {
            MainWindow Main = Behind.Start();
            Main.FnCreatePPL("0", "Dupont", "Marie", "255:255:0:0", true, "Marie");
            Main.Show();
            Behind.Click(Main, "quitterToolStripMenuItem_Click");
            // Close may dispose or only hide the form, depending on how it was shown, so either
            // state passes.
            Assert.True(Main.IsDisposed || !Main.Visible);
            // The person added before quitting must be there after a restart, which proves the
            // save on closing ran.
            Assert.Equal(1, Behind.Restart().NbrPPL);
        }

        /// <summary>
        /// Closes the next T that the handler opens, and returns it.
        /// </summary>
        private static T Opens<T>(MainWindow Main, string Handler) where T : Form
        {
            // Got stays null if the handler opens no form of type T.
            T Got = null;
            Behind.When<T>(F => { Got = F; F.Close(); });
            Behind.Click(Main, Handler);
            return Got;
        }

        private static CheckBox Box(Form F, string Name)
        {
            return (CheckBox)Behind.Field(F, Name);
        }

        /// <summary>
        /// A click of the user: the box toggles, then its Click handlers run.
        /// </summary>
        private static void UserClick(CheckBox CKB)
        {
            // OnClick is protected, so it is reached through reflection. It flips Checked when
            // AutoCheck is on and then raises Click, whereas setting Checked directly raises no
            // Click.
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(CKB, new object[] { EventArgs.Empty });
        }

        private static void SetDays(FrmPPLActivity A, DateTime From, DateTime To, string TypeName)
        {
            ((MonthCalendar)Behind.Field(A, "MCalDays")).SelectionRange = new SelectionRange(From, To);
            ComboBox CB = (ComboBox)Behind.Field(A, "CBType");
            // IndexOf gives -1 for an unknown name, which leaves nothing selected.
            CB.SelectedIndex = CB.Items.IndexOf(TypeName);
            Behind.Click(A, "BTApply_Click");
        }
    }
}
