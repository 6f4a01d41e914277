/*
 * Checks that saved data survives a restart. Each test builds a main window and changes staff,
 * time blocks, activities, preferences or shop details. It then compares them with the window that
 * Behind.Restart returns. Comparisons use reflection over all non-public instance fields, so a new
 * field on a compared type is checked without editing these tests. Other tests check holiday
 * labels, removing a time block, Easter-based dates, and the defaults and error log for missing or
 * unreadable files.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VistaPlan.Tests
{
    public class DataTests
    {
        private static Label DayType(MainWindow Main, string YYYYMMDD)
        {
            // FnReturnIndice with first argument 2 turns the date into the index of its LBLDayType
            // label in the shown week.
            return ((Label[])Behind.Field(Main, "LBLDayType"))[Main.FnReturnIndice(2, YYYYMMDD)];
        }

        private static void AssertSameFields(object Expected, object Actual)
        {
            // Only the non-public instance fields of the expected object's type are compared;
            // array fields are skipped and callers check their elements one by one.
            foreach (FieldInfo F in Expected.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(F => !F.FieldType.IsArray))
            {
                Assert.Equal(F.GetValue(Expected), F.GetValue(Actual));
            }
        }

        [Fact]
        public void StaffBlocksActivitiesAndTypesComeBackAfterARestart()
        {
            MainWindow Main = Behind.Start();
            Main.FnCreatePPL("4", "Dupont", "Jean", "255:10:20:30", false, "Jeannot");
            PPL P = Main.myPPL[0];
            // Every string field except ID gets its own name plus an accented letter, so swapped
            // fields or a lost non-ASCII character fail the comparison; ID keeps the value given
            // to FnCreatePPL.
            foreach (FieldInfo F in typeof(PPL).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (F.FieldType == typeof(string) && F.Name != "ID")
                {
                    F.SetValue(P, F.Name + " é");
                }
                else if (F.FieldType == typeof(int) && !F.Name.StartsWith("Color") && !F.Name.StartsWith("Nbr"))
                {
                    F.SetValue(P, 3);
                }
                else if (F.FieldType == typeof(float))
                {
                    F.SetValue(P, 7.5f);
                }
            }
            // The first block carries real times and layout values, while the second keeps
            // placeholder texts, so both kinds must survive the save.
            P.myPlage[0] = new Plage("0", "4", "20270105", "0900", "1230") { X = 60, Y = 44, H = 150, W = 100 };
            P.myPlage[1] = new Plage("1", "4", "YYYYMMDD", "HHMM", "HHMM");
            P.NbrPlage = 2;
            P.FnSetActivity("20270106", "2");
            // A seventh type is added after the six defaults, so nbrTPPLA must come back as 7 and
            // slot 6 must match.
            Main.myTPPLA[Main.nbrTPPLA++] = new TypePPLActivity("6", "Formation", "F  ", false);

            MainWindow Next = Behind.Restart();

            Assert.Equal(1, Next.NbrPPL);
            AssertSameFields(P, Next.myPPL[0]);
            Assert.Equal(2, Next.myPPL[0].NbrPlage);
            AssertSameFields(P.myPlage[0], Next.myPPL[0].myPlage[0]);
            AssertSameFields(P.myPlage[1], Next.myPPL[0].myPlage[1]);
            Assert.Equal("2", Next.myPPL[0].FnReturnActivityTypeID("20270106"));
            Assert.Equal(7, Next.nbrTPPLA);
            AssertSameFields(Main.myTPPLA[6], Next.myTPPLA[6]);
            // The staff button shows the nickname, so the rebuilt window's first button must read
            // "NickName é", the value written above.
            Assert.Equal(P.NickName, Next.BTCreatePPL[0].Text);
        }

        [Fact]
        public void PreferencesAndShopSavedFromThePreferencesComeBackAfterARestart()
        {
            MainWindow Main = Behind.Start();
            Behind.Preferences(Main, F =>
            {
                ((ComboBox)Behind.Field(F, "CBFirstDayOfWorkingWeek")).SelectedIndex = 0;
                ((ComboBox)Behind.Field(F, "CBCountry")).SelectedIndex = 2;
                ((CheckBox)Behind.Field(F, "CKBTextOnLabel")).Checked = false;
                ((CheckBox)Behind.Field(F, "CKBFixedWidth")).Checked = true;
                ((NumericUpDown)Behind.Field(F, "NumPPLLabelWidth")).Value = 40;
                ((CheckBox)Behind.Field(F, "CKBReorg")).Checked = true;
                ((CheckBox)Behind.Field(F, "CKBReorgToShowHours")).Checked = false;
                ((ComboBox)Behind.Field(F, "CBInterval")).Text = "60";
                ((ComboBox)Behind.Field(F, "CBStart")).Text = "07:00";
                ((ComboBox)Behind.Field(F, "CBEnd")).Text = "20:00";
                ((CheckBox)Behind.Field(F, "CKMaxDay")).Checked = true;
                ((CheckBox)Behind.Field(F, "CKMaxPPLMonth")).Checked = true;
                ((NumericUpDown)Behind.Field(F, "NumMaxWeek")).Value = 38;
                ((TextBox[])Behind.Field(F, "TBDetail"))[1].Text = "Boulangerie du Coin";
                ((TextBox[])Behind.Field(F, "TBDetail"))[4].Text = "123-4567-89";
                ((DateTimePicker)Behind.Field(F, "DTPOpen")).Value = new DateTime(2019, 3, 4);
            });
            // A 07:00 start and a 20:00 end in steps of 60 minutes give 20 - 7 = 13 intervals, and
            // the start hour is stored without its colon.
            Assert.Equal("0700", Main.myConfig.StartHourDay);
            Assert.Equal(13, Main.myConfig.NbrInterval);

            MainWindow Next = Behind.Restart();

            AssertSameFields(Main.myConfig, Next.myConfig);
            AssertSameFields(Main.myPOS, Next.myPOS);
            // The date picker's value comes back as yyyyMMdd text in DateOpen.
            Assert.Equal("20190304", Next.myPOS.DateOpen);
            Assert.Equal("Boulangerie du Coin", Next.myPOS.POSName);
        }

        [Fact]
        public void TheChosenCountrysHolidaysShowAsFerieOnTheDayLabels()
        {
            MainWindow Main = Behind.Start();
            // Setting ACTUALDATE and reloading week 0 puts that date's week on screen, so its
            // label can be read.
            Main.ACTUALDATE = new DateTime(2027, 7, 21);
            Main.FnLoadWeek(0);
            // A holiday label reads Férié followed by two spaces, and an ordinary day's label is
            // empty.
            Assert.Equal("Férié  ", DayType(Main, "20270721").Text);
            Assert.Equal("", DayType(Main, "20270722").Text);
            Main.ACTUALDATE = new DateTime(2027, 3, 29);
            Main.FnLoadWeek(0);
            Assert.Equal("Férié  ", DayType(Main, "20270329").Text);

            Main.ACTUALDATE = new DateTime(2027, 7, 14);
            Main.FnLoadWeek(0);
            // After the country changes in the preferences, the labels are rebuilt without another
            // FnLoadWeek, and the earlier country's holiday stops counting.
            Behind.Preferences(Main, F => ((ComboBox)Behind.Field(F, "CBCountry")).SelectedIndex = 1);

            Assert.Equal("Férié  ", DayType(Main, "20270714").Text);
            Assert.True(Main.FnCheckIfClosedDay("20270714"));
            Assert.False(Main.FnCheckIfClosedDay("20270721"));
        }

        [Fact]
        public void TheSecondStartKeepsADatedCopyOfTheData()
        {
            // The first start creates the data file, so only the second start has something to
            // copy.
            Behind.Start();
            Behind.Restart();

            Assert.True(File.Exists("data\\data.dat"));
            Assert.Contains(Directory.GetFiles("."), F => Path.GetFileName(F).StartsWith("data\\save\\" + DateTime.Now.ToString("yyyyMMdd")) && F.EndsWith(".data.dat"));
        }

        [Fact]
        public void RemovingAPlageMovesTheLaterOnesDown()
        {
            MainWindow Main = Behind.Start();
            Main.FnCreatePPL("0", "Dupont", "Jean", "255:10:20:30", true, "Jean");
            for (int i = 0; i < 3; i++)
            {
                Main.myPPL[0].myPlage[i] = new Plage(i.ToString(), "0", "20270105", "0900", "1000");
            }
            Main.myPPL[0].NbrPlage = 3;

            // Removing block 0 moves blocks 1 and 2 into slots 0 and 1 and clears slot 2. IDs are
            // kept, so ID 2 is found in slot 1 and ID 0 gives the not-found value 999999. The next
            // new ID is 3, one above the highest kept ID, not the count 2.
            Main.FnRemovePlagefromPPL(0, 0);

            Assert.Equal(2, Main.myPPL[0].NbrPlage);
            Assert.Equal("1", Main.myPPL[0].myPlage[0].ID);
            Assert.Equal("2", Main.myPPL[0].myPlage[1].ID);
            Assert.Null(Main.myPPL[0].myPlage[2]);
            Assert.Equal(1, Main.myPPL[0].FnReturnIndice(0, "2"));
            Assert.Equal(999999, Main.myPPL[0].FnReturnIndice(0, "0"));
            Assert.Equal(3, Main.myPPL[0].FnReturnNewID(0));
        }

        [Fact]
        public void EasterBasedHolidaysLandOnTheRightDates()
        {
            MainWindow Main = Behind.Start();
            Main.myConfig.Country = 2;
            // Both countries' tables are set up, but FnCheckIfClosedDay answers for
            // myConfig.Country, so switching Country to 3 changes the answer for the last date.
            Main.FnSetupHolidayForCountry(2);
            Main.FnSetupHolidayForCountry(3);

            // The six expected flags pair in order with the six dates.
            Assert.Equal(new[] { true, false, true, true, true, false },
                new[] { "20300419", "20300421", "20300422", "20300530", "20300610", "20300611" }.Select(Main.FnCheckIfClosedDay));
            Main.myConfig.Country = 3;
            Assert.False(Main.FnCheckIfClosedDay("20301225"));
        }

        [Fact]
        public void MissingFilesGiveTheDefaultsAndAnUnreadableDataFileIsLogged()
        {
            MainWindow Main = Behind.Start();

            // With no files on disk, the config equals a new Config field by field, and the shop
            // opens today.
            AssertSameFields(new Config(), Main.myConfig);
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), Main.myPOS.DateOpen);
            Assert.Equal(0, Main.NbrPPL);
            Assert.Equal(new[] { "Présent", "Absent", "Maladie", "Congé", "Chomage Technique", "Petit chomage" }, Main.myTPPLA.Take(Main.nbrTPPLA).Select(T => T.Name));

            Main.Close();
            // A short byte sequence that the reader cannot parse must lead to a captured message
            // and the error log, not a failed start.
            File.WriteAllBytes("data\\data.dat", new byte[] { 1, 0, 0, 0, 9 });
            Behind.Restart();

            Assert.Contains(Behind.Messages, M => M.StartsWith("Erreur lors de la lecture des données"));
            Assert.True(File.Exists("data\\errors.log"));
        }
    }
}
