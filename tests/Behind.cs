using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono and the working folder belong to the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VistaPlan.Tests
{
    /// <summary>
    /// Starts the program behind its licence, as a valid licence would let it: the test's own
    /// call sets registered on the MainWindow that the open FrmLicence belongs to, then closes
    /// the dialog and the startup help. Message boxes are noted in Messages and answered with
    /// Answer; a dialog that a test waits for gets its action through When.
    /// </summary>
    internal static class Behind
    {
        internal static readonly List<string> Messages = new List<string>();
        internal static DialogResult Answer = DialogResult.OK;
        private static readonly List<KeyValuePair<Type, Action<Form>>> Waiting = new List<KeyValuePair<Type, Action<Form>>>();
        private static bool Hooked;
        private static MainWindow Last;

        /// <summary>
        /// A fresh working folder and a MainWindow built there.
        /// </summary>
        internal static MainWindow Start()
        {
            Close();
            string Dir = Path.Combine(Path.GetTempPath(), "planning-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(Dir);
            return Restart();
        }

        /// <summary>
        /// Another MainWindow in the same working folder, as the next start of the program; the
        /// one before is closed first, which saves its data.
        /// </summary>
        internal static MainWindow Restart()
        {
            Close();
            if (!Hooked)
            {
                Application.Idle += OnIdle;
                Hooked = true;
            }
            Messages.Clear();
            Answer = DialogResult.OK;
            When<FrmLicence>(L =>
            {
                ((MainWindow)Field(L, "frmParent")).registered = true;
                L.Close();
            });
            When<FrmTips>(T => T.Close());
            MainWindow Main = new MainWindow();
            Waiting.RemoveAll(W => W.Key == typeof(FrmTips));
            Main.Show();
            Last = Main;
            return Main;
        }

        /// <summary>
        /// Closes the last MainWindow, which saves its data, and any form a failed test left open.
        /// </summary>
        private static void Close()
        {
            if (Last != null && !Last.IsDisposed)
            {
                Last.Close();
            }
            foreach (Form F in Application.OpenForms.Cast<Form>().ToList())
            {
                F.Close();
            }
        }

        /// <summary>
        /// The next time a form of type T is open, Action runs on it once.
        /// </summary>
        internal static void When<T>(Action<T> Action) where T : Form
        {
            Waiting.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), F => Action((T)F)));
        }

        /// <summary>
        /// Opens the preferences, lets Set change them, then "Appliquer" and "Fermer".
        /// </summary>
        internal static void Preferences(MainWindow Main, Action<FrmConfig> Set)
        {
            FrmConfig F = new FrmConfig(Main);
            F.Show();
            Set(F);
            Click(F, "TSBOK_Click");
            Click(F, "TSBClose_Click");
        }

        internal static object Field(object Obj, string Name)
        {
            return Obj.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Obj);
        }

        /// <summary>
        /// Runs a private handler of a form, as a click on its control would.
        /// </summary>
        internal static void Click(object Obj, string Handler, object Sender = null)
        {
            Obj.GetType().GetMethod(Handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Obj, new object[] { Sender, EventArgs.Empty });
        }

        private static void OnIdle(object sender, EventArgs e)
        {
            foreach (Form F in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!F.Visible)
                {
                    continue;
                }
                int i = Waiting.FindIndex(W => W.Key.IsInstanceOfType(F));
                if (i >= 0)
                {
                    Action<Form> Act = Waiting[i].Value;
                    Waiting.RemoveAt(i);
                    Act(F);
                }
                else if (F.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)Field(F, "msgbox_text"));
                    F.DialogResult = Answer;
                }
            }
        }
    }
}
