/*
 * Checks the week view of the main window: placing, dragging and stretching plage labels in the
 * day columns, navigation, filtering, clearing, copying, staff edits and preferences. Tests fix
 * the shown week, add plages through Block or by clicking a person's create button, and move
 * labels by calling the private mouse handlers through reflection. Between the press and the
 * release the test changes the label's Location or Height. Results are read in two places: Plages
 * renders a person's stored plages as sorted text, while Labels and the hour buttons show what is
 * on screen. Hours are written with a decimal comma, so 3,5 is three and a half hours.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VistaPlan.Tests
{
    public class WeekTests
    {
        /// <summary>
        /// Calls a private instance handler of MainWindow by name with a left-button press at (X,
        /// Y) in the label's own coordinates; GetMethod returns null for a wrong name, so Invoke
        /// then throws a NullReferenceException.
        /// </summary>
        private static void Mouse(MainWindow Main, string Handler, Control L, int X, int Y)
        {
            typeof(MainWindow).GetMethod(Handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, new object[] { L, new MouseEventArgs(MouseButtons.Left, 1, X, Y, 0) });
        }

        /// <summary>
        /// Lifts the block, puts its corner at To (MainPanel coordinates) and drops it.
        /// </summary>
        private static void Drag(MainWindow Main, Control L, Point To)
        {
            // The press at (5, 5) is away from the lower edge that StretchTo grabs, and the
            // release at the same point leaves the label where its new Location puts it.
            Mouse(Main, "PlageLabel_MouseDown", L, 5, 5);
            L.Location = To;
            Mouse(Main, "PlageLabel_MouseUp", L, 5, 5);
        }

        /// <summary>
        /// Pulls the lower edge of the block down to the end of the hour row that starts at HHMM.
        /// </summary>
        private static void Stretch(MainWindow Main, Control L, string HHMM)
        {
            // Two pixels above the row's bottom keeps the edge inside the row, so the block ends
            // where that row ends: a 30-minute row starting at 1200 gives an end of 1230.
            StretchTo(Main, L, Row(Main, HHMM).Bottom - 2);
        }

        /// <summary>
        /// Pulls the lower edge of the block to Bottom (day-column coordinates).
        /// </summary>
        private static void StretchTo(MainWindow Main, Control L, int Bottom)
        {
            // The press is two pixels above the lower edge, on the edge itself, and Height changes
            // while Top stays, so Bottom lands at the given y.
            Mouse(Main, "PlageLabel_MouseDown", L, 5, L.Height - 2);
            L.Height = Bottom - L.Top;
            Mouse(Main, "PlageLabel_MouseUp", L, 5, L.Height - 2);
        }

        private static Label Row(MainWindow Main, string HHMM)
        {
            // LBLHours is a 2D array that may have empty cells, so Cast flattens it and nulls are
            // skipped. Row names read LBLHOURS|start|end, so part 1 is the start HHMM, and First
            // throws when no shown row starts there.
            return ((DoubleBufferLabel[,])Behind.Field(Main, "LBLHours")).Cast<DoubleBufferLabel>().First(R => R != null && R.Name.Split('|')[1] == HHMM);
        }

        private static Panel Column(MainWindow Main, int Day)
        {
            // One panel per day of the shown week, index 0 being its first day.
            return ((DoubleBufferPanel[])Behind.Field(Main, "DailyPanel"))[Day];
        }

        private static Point At(MainWindow Main, int Day, string HHMM)
        {
            // The point is 70 pixels into the column and 2 below the row's top, so it lies inside
            // that row; adding the column's Left and Top turns it into MainPanel coordinates,
            // where unplaced labels sit.
            return new Point(Column(Main, Day).Left + 70, Column(Main, Day).Top + Row(Main, HHMM).Top + 2);
        }

        /// <summary>
        /// Gives person i a placed plage and shows the week, the block following its hours.
        /// </summary>
        private static void Block(MainWindow Main, int i, string YYYYMMDD, string Start, string Stop)
        {
            // The plage goes into the same storage the screen uses: the slot at NbrPlage is
            // filled, then counted.
            PPL P = Main.myPPL[i];
            P.myPlage[P.NbrPlage] = new Plage(P.FnReturnNewID(0).ToString(), P.ID, YYYYMMDD, Start, Stop);
            P.NbrPlage++;
            // FnShowPlages makes the labels for the shown week and FnRelocatePlagesBasedOnHours
            // moves them to the rows of their hours; a block outside the shown week gets no label.
            Main.FnShowPlages();
            Main.FnRelocatePlagesBasedOnHours();
        }

        private static string Plages(MainWindow Main, int i)
        {
            // Only the first NbrPlage slots count. Each plage is written day:start-stop and the
            // list is sorted, so results do not depend on insertion order, and unplaced ones read
            // YYYYMMDD:HHMM-HHMM and sort after those with digits.
            return string.Join(" ", Main.myPPL[i].myPlage.Take(Main.myPPL[i].NbrPlage).Select(P => P.YYYYMMDD + ":" + P.HHMMStart + "-" + P.HHMMStop).OrderBy(S => S));
        }

        private static Control[] Labels(MainWindow Main, int Day)
        {
            // Plage labels are told apart from the column's other controls by the word Plage in
            // their name.
            return Column(Main, Day).Controls.Cast<Control>().Where(C => C.Name.Contains("Plage")).ToArray();
        }

        private static MainWindow TwoPersons()
        {
            MainWindow Main = Behind.Start();
            // ACTUALDATE fixes the shown week so that column indexes match known days, and
            // FnLoadWeek(0) shows the week holding it.
            Main.ACTUALDATE = new DateTime(2027, 1, 6);
            Main.FnLoadWeek(0);
            Main.FnCreatePPL("0", "Dupont", "Jean", "255:255:128:0", true, "Jean");
            Main.FnCreatePPL("1", "Martin", "Anne", "255:120:200:255", true, "Anne");
            // The filter list is filled once both persons exist: entry 0 shows everyone and entry
            // k shows the person at index k − 1, as the filter test expects.
            Main.FnFillCBFilter();
            return Main;
        }

        /// <summary>
        /// Writes the last name, first name and nickname into cells [0, 1], [0, 2] and [0, 6] of
        /// the TBDetail grid.
        /// </summary>
        private static void Person(FrmPPL F, string LName, string FName, string NickName)
        {
            ((TextBox[,])Behind.Field(F, "TBDetail"))[0, 1].Text = LName;
            ((TextBox[,])Behind.Field(F, "TBDetail"))[0, 2].Text = FName;
            ((TextBox[,])Behind.Field(F, "TBDetail"))[0, 6].Text = NickName;
        }

        [Fact]
        public void StaffAddedEditedDeactivatedAndDeletedThroughTheStaffForm()
        {
            MainWindow Main = Behind.Start();
            Main.ACTUALDATE = new DateTime(2027, 1, 6);
            Main.FnLoadWeek(0);
            FrmPPL F = new FrmPPL(Main);
            F.Show();
            // Without a nickname, the person's create button shows the first name, and the first
            // person gets red.
            Person(F, "Dupont", "Jean", "");
            Behind.Click(F, "BTAdd_Click");
            ((Button)Behind.Field(F, "BTColor")).BackColor = Color.Blue;
            Person(F, "Martin", "Anne", "Nanou");
            Behind.Click(F, "BTAdd_Click");

            Assert.Equal(new[] { "Jean", "Nanou" }, new[] { Main.BTCreatePPL[0].Text, Main.BTCreatePPL[1].Text });
            Assert.Equal(Color.Red.ToArgb(), Main.BTCreatePPL[0].BackColor.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), Main.BTPPLHours[1].BackColor.ToArgb());
            // Two blocks of the second person, in columns 1 and 4, to see which of them survives
            // the deactivation.
            Block(Main, 1, "20270105", "0900", "1000");
            Block(Main, 1, "20270108", "0900", "1000");

            // A colour picked for Jean, then Anne chosen: her colour stays, as after a cancelled
            // colour dialog. Saved without her name, the editor keeps her and what was typed.
            ((ComboBox)Behind.Field(F, "CBPPL")).SelectedIndex = 1;
            ((ColorDialog)Behind.Field(F, "ColorDialog")).Color = Color.Green;
            // BTColorClicked is private and is set by reflection, as if a colour had been picked
            // in the dialog.
            typeof(FrmPPL).GetField("BTColorClicked", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(F, true);
            ((ComboBox)Behind.Field(F, "CBPPL")).SelectedIndex = 2;
            Person(F, "", "Anne", "Anouk");
            Behind.Click(F, "BTAdd_Click");
            Assert.Equal("Veuillez introduire un nom et prénom", Behind.Messages.Single());
            Assert.Equal(2, ((ComboBox)Behind.Field(F, "CBPPL")).SelectedIndex);
            Assert.Equal("Anouk", ((TextBox[,])Behind.Field(F, "TBDetail"))[0, 6].Text);
            Person(F, "Martin", "Anne", "Anouk");
            ((CheckBox)Behind.Field(F, "CKBActive")).Checked = false;
            ((DateTimePicker[,])Behind.Field(F, "DTP"))[1, 1].Value = new DateTime(2027, 1, 6);
            // Saved inactive with the date in DTP[1, 1]: the block after that date is removed from
            // data and screen, and the earlier one stays, its label showing the new nickname.
            Behind.Click(F, "BTAdd_Click");

            Assert.Equal("Anouk", Main.BTCreatePPL[1].Text);
            Assert.Equal(Color.Blue.ToArgb(), Main.BTPPLHours[1].BackColor.ToArgb());
            Assert.StartsWith("Anouk", Labels(Main, 1)[0].Text);
            Assert.Equal("20270105:0900-1000", Plages(Main, 1));
            Assert.Empty(Labels(Main, 4));
            Assert.True(Main.BTCreatePPL[1].Visible);
            // FnLoadWeek(7) shows the following week, where the inactive person's buttons are
            // hidden while the first person's stay.
            Main.FnLoadWeek(7);
            Assert.False(Main.BTCreatePPL[1].Visible);
            Assert.True(Main.BTCreatePPL[0].Visible);

            ((ComboBox)Behind.Field(F, "CBPPL")).SelectedIndex = 1;
            Behind.Answer = DialogResult.Yes;
            // Entry 1 is the first person; once that person is deleted, the other person moves
            // down to index 0 and only one create button is left in FLPBasePPL.
            Behind.Click(F, "BTDel_Click");

            Assert.Equal(1, Main.NbrPPL);
            Assert.Equal("Anouk", Main.myPPL[0].NickName);
            Assert.Equal(new[] { "Anouk" }, ((FlowLayoutPanel)Behind.Field(Main, "FLPBasePPL")).Controls.OfType<Button>().Where(B => B.Name.StartsWith("BTCreatePPL")).Select(B => B.Text));

            // Right after a deletion a new person is added, in the red the form shows.
            Person(F, "Leroy", "Paul", "");
            // The new person takes index 1, which the deletion freed.
            Behind.Click(F, "BTAdd_Click");
            Assert.Equal("Paul", Main.BTCreatePPL[1].Text);
            Assert.Equal(Color.Red.ToArgb(), Main.BTCreatePPL[1].BackColor.ToArgb());
        }

        [Fact]
        public void ABlockIsMadeDraggedOntoADayStretchedMovedAndSentBack()
        {
            MainWindow Main = TwoPersons();
            // Clicking a person's create button makes an unplaced plage whose label sits on
            // MainPanel rather than on a day column.
            Main.BTCreatePPL[0].PerformClick();
            Control L = Main.myPPLLabel[0, 0];
            Assert.Equal("YYYYMMDD", Main.myPPL[0].myPlage[0].YYYYMMDD);
            Assert.Same(Behind.Field(Main, "MainPanel"), L.Parent);

            // Dropped at 0900 in column 1 and stretched to the 1200 row, the block runs 0900 to
            // 1230, which is 3,5 h. That total shows on the person's button and on that day's
            // button, which becomes visible.
            Drag(Main, L, At(Main, 1, "0900"));
            Stretch(Main, L, "1200");

            Assert.Equal("20270105:0900-1230", Plages(Main, 0));
            Assert.Same(Column(Main, 1), L.Parent);
            Assert.Equal("3,5", Main.BTPPLHours[0].Text);
            Assert.Equal("3,5", Main.BTPPLDailyHours[1, 0].Text);
            Assert.True(Main.BTPPLDailyHours[1, 0].Visible);

            // Column 3's Left with the block's current Top moves it to another day at the same
            // hours, so only the day changes.
            Drag(Main, L, new Point(Column(Main, 3).Left + 70, Column(Main, 1).Top + L.Top));
            Assert.Equal("20270107:0900-1230", Plages(Main, 0));
            Assert.Same(Column(Main, 3), L.Parent);

            // A drop below the day columns sends the block back to MainPanel: the plage is
            // unplaced again and the person's total falls to 0.
            Drag(Main, L, new Point(5, Column(Main, 3).Bottom + 200));
            Assert.Equal("YYYYMMDD:HHMM-HHMM", Plages(Main, 0));
            Assert.Same(Behind.Field(Main, "MainPanel"), L.Parent);
            Assert.Equal("0", Main.BTPPLHours[0].Text);
        }

        [Fact]
        public void ABlockEndingOnARowsLowerLineOrBelowTheLastRowEndsThere()
        {
            MainWindow Main = TwoPersons();
            Main.BTCreatePPL[0].PerformClick();
            Main.BTCreatePPL[1].PerformClick();
            // The first person's block goes into the last row, 2330, of column 1.
            Drag(Main, Main.myPPLLabel[0, 0], At(Main, 1, "2330"));
            Control L = Main.myPPLLabel[1, 0];
            Drag(Main, L, At(Main, 2, "2200"));
            // Pulled 20 pixels below the last row, the lower edge is read as the end of that row,
            // 2400.
            StretchTo(Main, L, Row(Main, "2330").Bottom + 20);

            Assert.Equal("20270105:2330-2400", Plages(Main, 0));
            Assert.Equal("20270106:2200-2400", Plages(Main, 1));

            // A lower edge on the line between two rows ends at the upper one.
            StretchTo(Main, L, Row(Main, "2230").Bottom);
            // Here the end is 2300 and not 2330, because the bottom of row 2230 counts as the end
            // of that row.
            Assert.Equal("20270106:2200-2300", Plages(Main, 1));

            // A top in the strip under the last row starts in that row.
            Main.BTCreatePPL[0].PerformClick();
            // The new block's top is one pixel below the last row, in the strip between that row
            // and the column's bottom; the next line checks that such a strip exists.
            Drag(Main, Main.myPPLLabel[0, 1], new Point(Column(Main, 3).Left + 70, Column(Main, 3).Top + Row(Main, "2330").Bottom + 1));
            Assert.True(Row(Main, "2330").Bottom + 1 < Column(Main, 3).Height);
            Assert.Equal("20270105:2330-2400 20270107:2330-2400", Plages(Main, 0));
            // Column 3's button shows 0,5 h, the half hour from 2330 to 2400.
            Assert.Equal("0,5", Main.BTPPLDailyHours[3, 0].Text);
        }

        [Fact]
        public void ABlockDroppedOverTheHourTextMovesRightOfItAndTheOthersStay()
        {
            MainWindow Main = TwoPersons();
            Main.BTCreatePPL[1].PerformClick();
            Control Other = Main.myPPLLabel[1, 0];
            // The second person's block is placed first and its Left is kept, to check that moving
            // another block leaves it alone.
            Drag(Main, Other, At(Main, 1, "0900"));
            int Left = Other.Left;
            Main.BTCreatePPL[0].PerformClick();
            Control L = Main.myPPLLabel[0, 0];

            // Only 10 pixels into the column, the drop lands over the row's hour text; the block
            // is pushed right until its Left equals the text's measured width.
            Drag(Main, L, new Point(Column(Main, 1).Left + 10, At(Main, 1, "1000").Y));

            Assert.Equal(TextRenderer.MeasureText(Row(Main, "1000").Text, Row(Main, "1000").Font).Width, L.Left);
            Assert.Equal(Left, Other.Left);
        }

        [Fact]
        public void TheNavigationButtonsShowTheWeekAndItsBlocks()
        {
            MainWindow Main = TwoPersons();
            // A block one week after the shown week gets no label until that week is shown.
            Block(Main, 0, "20270112", "0900", "1000");
            Assert.Empty(Enumerable.Range(0, 7).SelectMany(D => Labels(Main, D)));

            // Entry 0 of TabWeekYYYYMMDD is the first day of the shown week, so after each click
            // the test checks where the week now starts.
            Behind.Click(Main, "BTNextWeek_Click");
            Assert.Equal("20270111", Main.TabWeekYYYYMMDD[0]);
            Assert.Single(Labels(Main, 1));
            // The next week shows the block in column 1 and a total of 1 h for the person.
            Assert.Equal("1", Main.BTPPLHours[0].Text);
            Behind.Click(Main, "BTPrevWeek_Click");
            Assert.Equal("20270104", Main.TabWeekYYYYMMDD[0]);
            Behind.Click(Main, "BTNextMonth_Click");
            Assert.Equal("20270201", Main.TabWeekYYYYMMDD[0]);
            Behind.Click(Main, "BTPrevMonth_Click");
            Behind.Click(Main, "BTPrevMonth_Click");
            Assert.Equal("20261130", Main.TabWeekYYYYMMDD[0]);
            Behind.Click(Main, "BTTodayWeek_Click");
            // Today's week is checked by whether it holds the clock's date, since that date
            // changes with each run.
            Assert.Contains(DateTime.Now.ToString("yyyyMMdd"), Main.TabWeekYYYYMMDD);
        }

        [Fact]
        public void TheFilterShowsOnlyTheChosenPersonsBlocksAndOutlivesTheirDeletion()
        {
            MainWindow Main = TwoPersons();
            Block(Main, 0, "20270105", "0900", "1000");
            Block(Main, 1, "20270105", "0900", "1000");

            // Entry 2 is the second person, so only that person's label stays visible; entry 0
            // shows everyone again.
            Main.CBFilter.SelectedIndex = 2;
            Assert.Equal(new[] { false, true }, new[] { Main.myPPLLabel[0, 0].Visible, Main.myPPLLabel[1, 0].Visible });
            Main.CBFilter.SelectedIndex = 0;
            Assert.Equal(new[] { true, true }, new[] { Main.myPPLLabel[0, 0].Visible, Main.myPPLLabel[1, 0].Visible });

            Main.CBFilter.SelectedIndex = 2;
            // Deleting the filtered person sets the filter back to entry 0, so the remaining
            // person's labels are visible again.
            Main.FnDelPPL("1");
            Assert.Equal(0, Main.CBFilter.SelectedIndex);
            Assert.True(Main.myPPLLabel[0, 0].Visible);
        }

        [Fact]
        public void ClearingADayRemovesItsBlocksFromScreenAndData()
        {
            MainWindow Main = TwoPersons();
            Block(Main, 0, "20270105", "0900", "1000");
            Block(Main, 0, "20270105", "1400", "1500");
            Block(Main, 1, "20270105", "0900", "1000");
            Block(Main, 1, "20270106", "0900", "1000");
            // Answer Yes lets the clearing go ahead.
            Behind.Answer = DialogResult.Yes;

            // The clear button of column 1 empties that day for every person, in data and on
            // screen, while the other day's block stays.
            Behind.Click(Main, "BTClearDay_Click", ((Button[])Behind.Field(Main, "BTClearDay"))[1]);

            Assert.Equal("", Plages(Main, 0));
            Assert.Equal("20270106:0900-1000", Plages(Main, 1));
            Assert.Empty(Labels(Main, 1));
            Assert.Single(Labels(Main, 2));
        }

        /// <summary>
        /// Fills FrmCopy's source and target ranges and person entries, runs the copy and returns
        /// the status label's text after closing the form. Person entries follow the filter list: 0
        /// is everyone and k is the person at index k − 1.
        /// </summary>
        private static string Copy(MainWindow Main, DateTime From, DateTime FromEnd, DateTime To, DateTime ToEnd, int PPLFrom, int PPLTo)
        {
            FrmCopy F = new FrmCopy(Main, From.ToString("yyyyMMdd"));
            F.Show();
            ((MonthCalendar)Behind.Field(F, "MCalFrom")).SelectionRange = new SelectionRange(From, FromEnd);
            ((MonthCalendar)Behind.Field(F, "MCalTo")).SelectionRange = new SelectionRange(To, ToEnd);
            ((ComboBox)Behind.Field(F, "CBFrom")).SelectedIndex = PPLFrom;
            ((ComboBox)Behind.Field(F, "CBTo")).SelectedIndex = PPLTo;
            Behind.Click(F, "BTCopy_Click");
            F.Close();
            return ((Label)Behind.Field(F, "LBLStatus")).Text;
        }

        [Fact]
        public void CopiesGiveTheRightBlocksOnScreenAndInData()
        {
            MainWindow Main = TwoPersons();
            // The first person has two afternoon blocks in column 2 and a morning block in column
            // 0; the second person has a block in column 1 and, from the create button, an
            // unplaced plage.
            Block(Main, 0, "20270106", "1400", "1500");
            Block(Main, 0, "20270106", "1600", "1700");
            Block(Main, 0, "20270104", "0900", "1000");
            Block(Main, 1, "20270105", "1400", "1600");
            Main.BTCreatePPL[1].PerformClick();

            // Copying one day onto another replaces what the target day held: both afternoon
            // blocks are gone and one label remains in column 2.
            Copy(Main, new DateTime(2027, 1, 4), new DateTime(2027, 1, 4), new DateTime(2027, 1, 6), new DateTime(2027, 1, 6), 0, 0);
            Assert.Equal("20270104:0900-1000 20270106:0900-1000", Plages(Main, 0));
            Assert.Single(Labels(Main, 2));

            // One source day onto a two-day range is repeated on each target day, and the unplaced
            // plage is kept.
            Copy(Main, new DateTime(2027, 1, 5), new DateTime(2027, 1, 5), new DateTime(2027, 1, 7), new DateTime(2027, 1, 8), 0, 0);
            Assert.Equal("20270105:1400-1600 20270107:1400-1600 20270108:1400-1600 YYYYMMDD:HHMM-HHMM", Plages(Main, 1));
            Assert.Single(Labels(Main, 4));

            // Two days onto two days are copied in order, first onto first and second onto second,
            // here into the next week.
            Copy(Main, new DateTime(2027, 1, 4), new DateTime(2027, 1, 5), new DateTime(2027, 1, 11), new DateTime(2027, 1, 12), 0, 0);
            Assert.Contains("20270111:0900-1000", Plages(Main, 0));
            Assert.Contains("20270112:1400-1600", Plages(Main, 1));

            // From entry 2 to entry 1, the second person's block is copied onto the first person
            // only.
            Copy(Main, new DateTime(2027, 1, 5), new DateTime(2027, 1, 5), new DateTime(2027, 1, 9), new DateTime(2027, 1, 9), 2, 1);
            Assert.Contains("20270109:1400-1600", Plages(Main, 0));
            Assert.DoesNotContain("20270109", Plages(Main, 1));

            // From entry 1 to entry 0, the first person's block is copied to everyone, so column 6
            // shows two labels.
            Copy(Main, new DateTime(2027, 1, 4), new DateTime(2027, 1, 4), new DateTime(2027, 1, 10), new DateTime(2027, 1, 10), 1, 0);
            Assert.Contains("20270110:0900-1000", Plages(Main, 0));
            Assert.Contains("20270110:0900-1000", Plages(Main, 1));
            Assert.Equal(2, Labels(Main, 6).Length);
        }

        [Fact]
        public void CopiesOntoTheirSourceOrOntoARangeOfAnotherLengthCopyNothing()
        {
            MainWindow Main = TwoPersons();
            Block(Main, 0, "20270105", "0900", "1000");
            Block(Main, 0, "20270106", "1400", "1500");

            // A target range that includes the source day is refused with a message, and nothing
            // is copied.
            Copy(Main, new DateTime(2027, 1, 6), new DateTime(2027, 1, 6), new DateTime(2027, 1, 5), new DateTime(2027, 1, 6), 0, 0);
            Assert.StartsWith("Veuillez choisir des dates différentes de la source", Behind.Messages.Single());
            // A two-day source onto a three-day target is refused with that status text.
            Assert.Equal("Sélection incorrecte", Copy(Main, new DateTime(2027, 1, 5), new DateTime(2027, 1, 6), new DateTime(2027, 1, 29), new DateTime(2027, 1, 31), 0, 0));
            Assert.Equal("20270105:0900-1000 20270106:1400-1500", Plages(Main, 0));
        }

        [Fact]
        public void PreferencesTakeEffectAtOnce()
        {
            MainWindow Main = TwoPersons();
            Block(Main, 0, "20270105", "0900", "1230");
            Block(Main, 1, "20270105", "1000", "1100");
            Control L = Main.myPPLLabel[0, 0];

            Behind.Preferences(Main, F =>
            {
                ((ComboBox)Behind.Field(F, "CBFirstDayOfWorkingWeek")).SelectedIndex = 0;
                ((CheckBox)Behind.Field(F, "CKBTextOnLabel")).Checked = false;
                ((CheckBox)Behind.Field(F, "CKBReorg")).Checked = true;
                ((CheckBox)Behind.Field(F, "CKBFixedWidth")).Checked = true;
                ((NumericUpDown)Behind.Field(F, "NumPPLLabelWidth")).Value = 40;
                ((ComboBox)Behind.Field(F, "CBInterval")).Text = "60";
                ((ComboBox)Behind.Field(F, "CBStart")).Text = "07:00";
                ((ComboBox)Behind.Field(F, "CBEnd")).Text = "20:00";
                ((TextBox[])Behind.Field(F, "TBDetail"))[1].Text = "Boulangerie du Coin";
            });

            // First-day entry 0 starts the week one day before the Monday it started on.
            Assert.Equal("20270103", Main.TabWeekYYYYMMDD[0]);
            // The labels are fetched again after the preferences change.
            L = Main.myPPLLabel[0, 0];
            Control L2 = Main.myPPLLabel[1, 0];
            Assert.Equal("", L.Text);
            // The fixed width of 40 applies to both labels; with reorganising on they sit side by
            // side, both to the right of the hour text.
            Assert.Equal(new[] { 40, 40 }, new[] { L.Width, L2.Width });
            Assert.True(L.Right <= L2.Left);
            Assert.True(L.Left >= TextRenderer.MeasureText(Row(Main, "0700").Text, Row(Main, "0700").Font).Width);
            Assert.Equal("LBLHOURS|0700|0800", Row(Main, "0700").Name);
            // Rows of 60 minutes from 07:00 to 20:00 make 20 − 7 = 13 rows, the first named
            // LBLHOURS|0700|0800.
            Assert.Equal(13, Main.myConfig.NbrInterval);
            // With hourly rows, a 0900-1230 block starts in the 0900 row and ends inside the 1200
            // row.
            Assert.InRange(L.Top, Row(Main, "0900").Top, Row(Main, "0900").Bottom);
            Assert.InRange(L.Bottom, Row(Main, "1200").Top, Row(Main, "1200").Bottom);
            Assert.Equal("Boulangerie du Coin", ((Label)Behind.Field(Main, "LBLHeader")).Text);
            Assert.True(((Label)Behind.Field(Main, "LBLHeader")).Visible);

            // A start on the half hour is the first row of 30 minutes.
            Behind.Preferences(Main, F =>
            {
                ((ComboBox)Behind.Field(F, "CBInterval")).Text = "30";
                ((ComboBox)Behind.Field(F, "CBStart")).Text = "08:30";
            });
            // With 30-minute rows from 08:30, the first cell [0, 0] is the 0830-0900 row.
            Assert.Equal("LBLHOURS|0830|0900", ((DoubleBufferLabel[,])Behind.Field(Main, "LBLHours"))[0, 0].Name);
        }

        [Fact]
        public void APersonShowsWhileItsEntryAndExitDatesMeetTheWeek()
        {
            MainWindow Main = TwoPersons();
            PPL P = Main.myPPL[0];
            // Sets both dates, reruns FnShowHideBTPPLBasedOnActiveDate and reports whether all
            // three of the person's buttons are visible.
            Func<string, string, bool> Shown = (IN, OUT) =>
            {
                P.DateIN = IN;
                P.DateOUT = OUT;
                Main.FnShowHideBTPPLBasedOnActiveDate();
                return Main.BTCreatePPL[0].Visible && Main.BTInfoPPL[0].Visible && Main.BTPPLHours[0].Visible;
            };

            // An entry on the week's last day and an exit on its first day still show the person,
            // because each date is compared with the opposite end of the week and not with the
            // other date.
            Assert.True(Shown("20270110", "20270104"));
            // An entry on the day after the week hides the person.
            Assert.False(Shown("20270111", "29500101"));
            // An exit on the day before the week hides the person too.
            Assert.False(Shown("19500101", "20270103"));
        }

        [Fact]
        public void DeactivatingKeepsThePlagesUpToTheExitDateAndThoseNotPlaced()
        {
            MainWindow Main = TwoPersons();
            Block(Main, 0, "20270105", "0900", "1000");
            Block(Main, 0, "20270106", "0900", "1000");
            Block(Main, 0, "20270107", "0900", "1000");
            // The create button adds an unplaced plage, which must survive the clean-up.
            Main.BTCreatePPL[0].PerformClick();
            Main.myPPL[0].DateOUT = "20270106";

            // Plages after DateOUT are removed from data and screen, while those on or before it
            // and the unplaced ones stay.
            Main.FnCleanUpPlagesWhenInactivate(0);

            Assert.Equal("20270105:0900-1000 20270106:0900-1000 YYYYMMDD:HHMM-HHMM", Plages(Main, 0));
            Assert.Empty(Labels(Main, 3));
        }

        [Fact]
        public void BlocksFollowTheirHoursWhenTheHourRowsChange()
        {
            MainWindow Main = TwoPersons();
            Block(Main, 0, "20270105", "0830", "1000");
            Block(Main, 0, "20270106", "0600", "2400");
            // Rows of 15 minutes, 64 of them, show 16 hours, and FnRefreshLBLHours rebuilds the
            // rows.
            Main.myConfig.Interval = "15";
            Main.myConfig.NbrInterval = 64;
            Main.FnRefreshLBLHours();

            // Each label is dropped where it already is, so its plage is read back from its
            // position. The first block keeps 0830-1000, while the block from 0600 now starts at
            // the first shown row, 0800.
            Drag(Main, Main.myPPLLabel[0, 0], new Point(Column(Main, 1).Left + 70, Column(Main, 1).Top + Main.myPPLLabel[0, 0].Top));
            Drag(Main, Main.myPPLLabel[0, 1], new Point(Column(Main, 2).Left + 70, Column(Main, 2).Top + Main.myPPLLabel[0, 1].Top));

            Assert.Equal("20270105:0830-1000 20270106:0800-2400", Plages(Main, 0));
        }
    }
}
