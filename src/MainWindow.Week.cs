using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VistaPlan
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Adds myPPL[NbrPPL] and its buttons in the person's colour: BTCreatePPL (its nickname;
        /// a click makes a new block) with BTInfoPPL (its details) under "Personnel", BTPPLHours
        /// under "S" and one BTPPLDailyHours under each day's "H". The colour comes as "a:r:g:b".
        /// </summary>
        internal void FnCreatePPL(string ID, string LName, string FName, string Color, bool Active, string NickName)
        {
            int i = this.NbrPPL;
            this.myPPL[i] = new PPL(ID, LName, FName, Color, Active, NickName);

            // The buttons carry the person's ID, not the index, because FnDelPPL shifts the
            // indexes of the persons after the deleted one.
            this.BTCreatePPL[i] = new Button();
            this.BTCreatePPL[i].Size = new Size(70, 23);
            this.BTCreatePPL[i].BackColor = this.myPPL[i].PPLColor;
            this.BTCreatePPL[i].Text = NickName;
            this.BTCreatePPL[i].Name = "BTCreatePPL|" + ID;
            this.BTCreatePPL[i].Click += new EventHandler(BTCreatePPL_Click);
            this.FLPBasePPL.Controls.Add(this.BTCreatePPL[i]);

            this.BTInfoPPL[i] = new Button();
            this.BTInfoPPL[i].Size = new Size(20, 23);
            this.BTInfoPPL[i].BackColor = this.myPPL[i].PPLColor;
            this.BTInfoPPL[i].Text = "i";
            this.BTInfoPPL[i].Name = "BTInfoPPL|" + ID;
            this.BTInfoPPL[i].Click += new EventHandler(BTInfoPPL_Click);
            this.FLPBasePPL.Controls.Add(this.BTInfoPPL[i]);
            this.FLPBasePPL.SetFlowBreak(this.BTInfoPPL[i], true);

            this.BTPPLHours[i] = new Button();
            this.BTPPLHours[i].Size = new Size(40, 23);
            this.BTPPLHours[i].BackColor = this.myPPL[i].PPLColor;
            this.BTPPLHours[i].Name = "BTPPLHours|" + ID;
            this.BTPPLHours[i].Click += new EventHandler(BTPPLHours_Click);
            this.FLPHoursPPL.Controls.Add(this.BTPPLHours[i]);

            for (int d = 0; d < MainWindow.NbrDaysPerWeek; d++)
            {
                this.BTPPLDailyHours[d, i] = new Button();
                this.BTPPLDailyHours[d, i].MaximumSize = new System.Drawing.Size(30, 30);
                this.BTPPLDailyHours[d, i].AutoSize = true;
                this.BTPPLDailyHours[d, i].BackColor = this.myPPL[i].PPLColor;
                this.BTPPLDailyHours[d, i].Font = new System.Drawing.Font("Arial", 6f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.BTPPLDailyHours[d, i].Name = "BTPPLDH|" + d + "|" + ID;
                this.BTPPLDailyHours[d, i].Visible = false;
                this.FLPDailyHoursPPL[d].Controls.Add(this.BTPPLDailyHours[d, i]);
            }

            this.NbrPPL++;
        }

        /// <summary>
        /// Shows the type of that day on its label when the day is in the shown week.
        /// </summary>
        internal void FnRefreshLBLDay(string YYYYMMDD)
        {
            int Day = this.FnReturnIndice(2, YYYYMMDD);
            if (Day != 999999 && this.LBLDayType[Day] != null)
            {
                int i = this.FnReturnIndice(1, YYYYMMDD);
                this.LBLDayType[Day].Text = i != 999999 ? this.myDAY[this.myConfig.Country, i].FnReturnTypeString() : "";
            }
        }

        #region Staff buttons
        private void BTCreatePPL_Click(object sender, EventArgs e)
        {
            int i = this.FnReturnIndice(0, ((Button)sender).Name.Split('|')[1]);
            int j = this.myPPL[i].NbrPlage;

            // A new block waits in the stack under the staff buttons until it is dragged onto a
            // day.
            this.myPPL[i].myPlage[j] = new Plage(this.myPPL[i].FnReturnNewID(0).ToString(), this.myPPL[i].ID, "YYYYMMDD", "HHMM", "HHMM");
            this.myPPL[i].NbrPlage++;
            this.MovingLabel = this.FnCreatePlageLabel(i, j);
            this.FnRestoreControlsToMainPanel();
            this.MovingLabel.BringToFront();
        }

        private void BTInfoPPL_Click(object sender, EventArgs e)
        {
            FrmPPL myFrmPPL = new FrmPPL(this, this.FnReturnIndice(0, ((Button)sender).Name.Split('|')[1]));
            myFrmPPL.ShowDialog();
            this.FnFillCBFilter();
            this.FnValidateHoraireHourMax();
        }

        /// <summary>
        /// Removes the person with its buttons and blocks; the persons after it move down one
        /// index.
        /// </summary>
        internal void FnDelPPL(string ID)
        {
            int i = this.FnReturnIndice(0, ID);
            if (i == 999999)
            {
                return;
            }

            this.FLPBasePPL.Controls.Remove(this.BTCreatePPL[i]);
            this.FLPBasePPL.Controls.Remove(this.BTInfoPPL[i]);
            this.FLPHoursPPL.Controls.Remove(this.BTPPLHours[i]);
            for (int d = 0; d < MainWindow.NbrDaysPerWeek; d++)
            {
                this.FLPDailyHoursPPL[d].Controls.Remove(this.BTPPLDailyHours[d, i]);
            }

            for (int j = i; j < this.NbrPPL - 1; j++)
            {
                this.myPPL[j] = this.myPPL[j + 1];
                this.BTCreatePPL[j] = this.BTCreatePPL[j + 1];
                this.BTInfoPPL[j] = this.BTInfoPPL[j + 1];
                this.BTPPLHours[j] = this.BTPPLHours[j + 1];
                for (int d = 0; d < MainWindow.NbrDaysPerWeek; d++)
                {
                    this.BTPPLDailyHours[d, j] = this.BTPPLDailyHours[d, j + 1];
                }
            }
            this.NbrPPL--;
            this.myPPL[this.NbrPPL] = null;

            // The blocks are made again before the filter, which may point past the last person,
            // is filled again.
            this.FnShowPlages();
            this.FnFillCBFilter();
            this.FnSetFilterViewOnCBFilterIndex(true);
            this.FnRefreshBTPPLHours();
            this.FnValidateHoraire();
            this.FnValidateHoraireHourMax();
        }

        internal void FnRefreshNickName(int PPLIndice)
        {
            this.BTCreatePPL[PPLIndice].Text = this.myPPL[PPLIndice].NickName;
            this.FnRefreshTextOnLabel();
        }

        internal void FnShowHideBTPPLBasedOnActiveDate()
        {
            for (int i = 0; i < this.NbrPPL; i++)
            {
                this.FnShowHideBTPPLBasedOnActiveDatePerPPL(i);
            }
        }

        internal void FnShowHideBTPPLBasedOnActiveDatePerPPL(int PPLIndice)
        {
            bool Show = this.FnCheckPPLInWeek(PPLIndice);
            this.BTCreatePPL[PPLIndice].Visible = Show;
            this.BTInfoPPL[PPLIndice].Visible = Show;
            this.BTPPLHours[PPLIndice].Visible = Show;
            this.FnRefreshBTPPLHoursPerPPL(PPLIndice);
        }

        /// <summary>
        /// True when DateIN..DateOUT meets the shown week. Deactivating a person sets its DateOUT,
        /// so an inactive person only shows up to the week of its exit.
        /// </summary>
        private bool FnCheckPPLInWeek(int PPLIndice)
        {
            return string.CompareOrdinal(this.myPPL[PPLIndice].DateIN, this.TabWeekYYYYMMDD[MainWindow.NbrDaysPerWeek - 1]) <= 0 &&
                   string.CompareOrdinal(this.myPPL[PPLIndice].DateOUT, this.TabWeekYYYYMMDD[0]) >= 0;
        }

        /// <summary>
        /// Removes the person's placed plages after its DateOUT, and their blocks.
        /// </summary>
        internal void FnCleanUpPlagesWhenInactivate(int PPLIndice)
        {
            for (int j = 0; j < this.myPPL[PPLIndice].NbrPlage; j++)
            {
                if (this.myPPL[PPLIndice].myPlage[j].YYYYMMDD != "YYYYMMDD" &&
                    string.CompareOrdinal(this.myPPL[PPLIndice].myPlage[j].YYYYMMDD, this.myPPL[PPLIndice].DateOUT) > 0)
                {
                    // The later plages move down one slot, so the same index is checked again.
                    this.FnRemovePlagefromPPL(PPLIndice, j);
                    j--;
                }
            }
            this.FnShowPlages();
            this.FnSetFilterViewOnCBFilterIndex(true);
        }

        /// <summary>
        /// BTPPLHours shows the person's hours of the shown week, BTPPLDailyHours those of each
        /// day, shown when not zero.
        /// </summary>
        internal void FnRefreshBTPPLHours()
        {
            for (int i = 0; i < this.NbrPPL; i++)
            {
                this.FnRefreshBTPPLHoursPerPPL(i);
            }
        }

        private void FnRefreshBTPPLHoursPerPPL(int PPLIndice)
        {
            float Week = 0f;
            for (int d = 0; d < MainWindow.NbrDaysPerWeek; d++)
            {
                float Day = this.FnCalculHoursPerDayForPPL(PPLIndice, this.TabWeekYYYYMMDD[d]);
                Week += Day;
                this.BTPPLDailyHours[d, PPLIndice].Text = Day.ToString();
                this.BTPPLDailyHours[d, PPLIndice].Visible = Day != 0 && this.FnCheckPPLInWeek(PPLIndice);
            }
            this.BTPPLHours[PPLIndice].Text = Week.ToString();
        }
        #endregion

        #region Blocks
        /// <summary>
        /// The text of a block: nickname and hours, or nothing when ShowTextOnPPLLabel is off.
        /// </summary>
        private string FnReturnPlageText(int PPLIndice, int PlageIndice)
        {
            if (!this.myConfig.ShowTextOnPPLLabel)
            {
                return "";
            }
            return this.myPPL[PPLIndice].NickName + " \r\n" +
                   "[ " + this.myPPL[PPLIndice].myPlage[PlageIndice].HHMMStart + "-" + this.myPPL[PPLIndice].myPlage[PlageIndice].HHMMStop + "]";
        }

        /// <summary>
        /// Makes the block of a plage, kept in myPPLLabel. Its Name is
        /// "personID|Plage|n|plageID", which the move code reads back.
        /// </summary>
        private DoubleBufferLabel FnCreatePlageLabel(int PPLIndice, int PlageIndice)
        {
            DoubleBufferLabel L = new DoubleBufferLabel();
            L.Name = this.myPPL[PPLIndice].ID + "|Plage|" + this.NbrLBLperPPL[PPLIndice] + "|" + this.myPPL[PPLIndice].myPlage[PlageIndice].ID;
            L.BackColor = this.myPPL[PPLIndice].PPLColor;
            L.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            L.Font = new System.Drawing.Font("Arial", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            L.Text = this.FnReturnPlageText(PPLIndice, PlageIndice);
            L.MouseDown += new MouseEventHandler(PlageLabel_MouseDown);
            L.MouseMove += new MouseEventHandler(PlageLabel_MouseMove);
            L.MouseUp += new MouseEventHandler(PlageLabel_MouseUp);
            this.myPPLLabel[PPLIndice, this.NbrLBLperPPL[PPLIndice]] = L;
            this.NbrLBLperPPL[PPLIndice]++;
            return L;
        }

        /// <summary>
        /// Puts every block of the shown week on screen again: each plage of a shown day in its
        /// column at its stored place and size, each plage not placed yet in the waiting stack;
        /// the filter then hides the blocks of the others.
        /// </summary>
        internal void FnShowPlages()
        {
            this.FnClearDailyPanels();
            this.FnRemovePlageLabels(this.MainPanel, null);

            for (int i = 0; i < this.NbrPPL; i++)
            {
                this.NbrLBLperPPL[i] = 0;
                for (int j = 0; j < this.myPPL[i].NbrPlage; j++)
                {
                    int d = this.FnReturnIndice(2, this.myPPL[i].myPlage[j].YYYYMMDD);
                    if (d != 999999)
                    {
                        DoubleBufferLabel L = this.FnCreatePlageLabel(i, j);
                        L.Location = new Point(this.myPPL[i].myPlage[j].X, this.myPPL[i].myPlage[j].Y);
                        L.Size = new Size(this.myPPL[i].myPlage[j].W, this.myPPL[i].myPlage[j].H);
                        this.DailyPanel[d].Controls.Add(L);
                        L.BringToFront();
                    }
                    else if (this.myPPL[i].myPlage[j].YYYYMMDD == "YYYYMMDD")
                    {
                        this.MovingLabel = this.FnCreatePlageLabel(i, j);
                        this.FnRestoreControlsToMainPanel();
                        this.MovingLabel.BringToFront();
                    }
                }
            }
            this.FnSetFilterViewOnCBFilterIndex(false);
        }

        /// <summary>
        /// Removes the blocks (of everyone when PPLID is null) from that parent; the data stays.
        /// </summary>
        private void FnRemovePlageLabels(Control Parent, string PPLID)
        {
            foreach (Control C in Parent.Controls.Cast<Control>().ToList())
            {
                if (C is DoubleBufferLabel && C.Name.Contains("Plage") && (PPLID == null || C.Name.Split('|')[0] == PPLID))
                {
                    Parent.Controls.Remove(C);
                }
            }
        }

        internal void FnClearDailyPanels()
        {
            for (int d = 0; d < MainWindow.NbrDaysPerWeek; d++)
            {
                this.FnRemovePlageLabels(this.DailyPanel[d], null);
            }
        }

        internal void FnClearOneDailyPanel(string YYYYMMDD)
        {
            this.FnClearOneDailyPanel(YYYYMMDD, null);
        }

        internal void FnClearOneDailyPanel(string YYYYMMDD, string PPLID)
        {
            int d = this.FnReturnIndice(2, YYYYMMDD);
            if (d != 999999)
            {
                this.FnRemovePlageLabels(this.DailyPanel[d], PPLID);
            }
        }

        /// <summary>
        /// The blocks of a day column, or of every column when Day is 99; with Filtered, only those
        /// that the filter shows.
        /// </summary>
        private List<Control> FnReturnPlageLabels(int Day, bool Filtered)
        {
            List<Control> Labels = new List<Control>();
            for (int d = 0; d < MainWindow.NbrDaysPerWeek; d++)
            {
                if ((Day == 99 || Day == d) && this.DailyPanel[d] != null)
                {
                    foreach (Control C in this.DailyPanel[d].Controls)
                    {
                        if (C is DoubleBufferLabel && C.Name.Contains("Plage") &&
                            (!Filtered || this.CBFilter.SelectedIndex <= 0 || C.Name.Split('|')[0] == this.myPPL[this.CBFilter.SelectedIndex - 1].ID))
                        {
                            Labels.Add(C);
                        }
                    }
                }
            }
            return Labels;
        }

        /// <summary>
        /// With AutoReorgPPLLabel, lays the blocks of the day (99 = every day) side by side in
        /// the order of their start, so none covers another: PPLLabelWidth wide with
        /// PPLLabelHaveFixedWidth, else sharing the column. Then, with
        /// AutoReorgPPLLabelToShowHours, keeps them right of the hour text.
        /// </summary>
        internal void FnReorganizePPLLabels(int Day)
        {
            for (int d = 0; d < MainWindow.NbrDaysPerWeek && this.myConfig.AutoReorgPPLLabel; d++)
            {
                if (Day == 99 || Day == d)
                {
                    List<Control> Labels = this.FnReturnPlageLabels(d, true).OrderBy(C => C.Top).ToList();
                    int X = this.myConfig.AutoReorgPPLLabelToShowHours ? this.FnReturnHoursTextWidth(d) : 0;
                    int W = this.myConfig.PPLLabelWidth;
                    if (!this.myConfig.PPLLabelHaveFixedWidth && Labels.Count > 0)
                    {
                        W = Math.Max(5, (this.DailyPanel[d].ClientSize.Width - X) / Labels.Count);
                    }
                    foreach (Control C in Labels)
                    {
                        C.SetBounds(X, C.Top, W, C.Height);
                        this.FnStorePlageGeometry(C);
                        X += W;
                    }
                }
            }
            if (this.myConfig.AutoReorgPPLLabelToShowHours)
            {
                this.FnCheckThatLabelAreNotMaskingHours(Day);
            }
        }

        private int FnReturnHoursTextWidth(int Day)
        {
            return TextRenderer.MeasureText(this.LBLHours[Day, 0].Text, this.LBLHours[Day, 0].Font).Width;
        }

        /// <summary>
        /// Moves each block of the day (99 = every day) that covers the hour text to just right
        /// of it; the others stay where they are.
        /// </summary>
        internal void FnCheckThatLabelAreNotMaskingHours(int Day)
        {
            for (int d = 0; d < MainWindow.NbrDaysPerWeek; d++)
            {
                if (Day == 99 || Day == d)
                {
                    int Right = this.FnReturnHoursTextWidth(d);
                    foreach (Control C in this.FnReturnPlageLabels(d, true))
                    {
                        if (C.Left < Right)
                        {
                            C.Left = Right;
                            this.FnStorePlageGeometry(C);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the stored place and size of a block's plage in step with the block.
        /// </summary>
        private void FnStorePlageGeometry(Control C)
        {
            int i = this.FnReturnIndice(0, C.Name.Split('|')[0]);
            int j = this.myPPL[i].FnReturnIndice(0, C.Name.Split('|')[3]);
            this.myPPL[i].myPlage[j].X = C.Left;
            this.myPPL[i].myPlage[j].Y = C.Top;
            this.myPPL[i].myPlage[j].W = C.Width;
            this.myPPL[i].myPlage[j].H = C.Height;
        }

        /// <summary>
        /// Puts each block's top in the hour row of its start and its bottom in the row of its
        /// stop, a little inside both rows, so that FnSetPlageHoursBasedOnLocation reads the same
        /// hours back. Hours before the first row or after the last take the first or last row.
        /// </summary>
        internal void FnRelocatePlagesBasedOnHours()
        {
            foreach (Control C in this.FnReturnPlageLabels(99, false))
            {
                int d = int.Parse(C.Parent.Name.Split('|')[1]);
                PPL Person = this.myPPL[this.FnReturnIndice(0, C.Name.Split('|')[0])];
                Plage P = Person.myPlage[Person.FnReturnIndice(0, C.Name.Split('|')[3])];
                int Start = 0;
                int Stop = this.myConfig.NbrInterval - 1;
                for (int j = this.myConfig.NbrInterval - 1; j >= 0; j--)
                {
                    if (int.Parse(this.LBLHours[d, j].Name.Split('|')[2]) >= int.Parse(P.HHMMStop))
                    {
                        Stop = j;
                    }
                }
                for (int j = 0; j < this.myConfig.NbrInterval; j++)
                {
                    if (int.Parse(this.LBLHours[d, j].Name.Split('|')[1]) <= int.Parse(P.HHMMStart))
                    {
                        Start = j;
                    }
                }
                int Top = this.LBLHours[d, Start].Top + 2;
                C.SetBounds(C.Left, Top, C.Width, Math.Max(5, this.LBLHours[d, Stop].Bottom - 2 - Top));
                this.FnStorePlageGeometry(C);
            }
        }

        /// <summary>
        /// Keeps the blocks inside their day column. The columns may not exist yet.
        /// </summary>
        internal void FnCheckThatLabelAreWellInPanel()
        {
            foreach (Control C in this.FnReturnPlageLabels(99, false))
            {
                int W = Math.Min(C.Width, C.Parent.ClientSize.Width);
                int H = Math.Min(C.Height, C.Parent.ClientSize.Height);
                C.SetBounds(Math.Max(0, Math.Min(C.Left, C.Parent.ClientSize.Width - W)), Math.Max(0, Math.Min(C.Top, C.Parent.ClientSize.Height - H)), W, H);
            }
        }

        internal void FnRefreshTextOnLabel()
        {
            for (int i = 0; i < this.NbrPPL; i++)
            {
                for (int n = 0; n < this.NbrLBLperPPL[i]; n++)
                {
                    this.myPPLLabel[i, n].Text = this.FnReturnPlageText(i, this.myPPL[i].FnReturnIndice(0, this.myPPLLabel[i, n].Name.Split('|')[3]));
                }
            }
        }

        internal void FnResetPPLLabelToFixedWidth()
        {
            foreach (Control C in this.FnReturnPlageLabels(99, false))
            {
                C.Width = this.myConfig.PPLLabelWidth;
                this.FnStorePlageGeometry(C);
            }
        }

        /// <summary>
        /// Builds the hour rows again after the start, end or interval of the day changed; the
        /// blocks follow their hours.
        /// </summary>
        internal void FnRefreshLBLHours()
        {
            for (int d = 0; d < MainWindow.NbrDaysPerWeek; d++)
            {
                for (int j = 0; j < 99; j++)
                {
                    if (this.LBLHours[d, j] != null)
                    {
                        this.DailyPanel[d].Controls.Remove(this.LBLHours[d, j]);
                        this.LBLHours[d, j] = null;
                    }
                }
            }
            this.FnInitLBLHours();
            this.FnResizeDailyPanel();
        }

        /// <summary>
        /// Filter entry 0 shows everyone's blocks, entry k only those of person k-1. With Refresh
        /// the shown blocks are laid out again.
        /// </summary>
        internal void FnSetFilterViewOnCBFilterIndex(bool Refresh)
        {
            for (int i = 0; i < this.NbrPPL; i++)
            {
                for (int n = 0; n < this.NbrLBLperPPL[i]; n++)
                {
                    this.myPPLLabel[i, n].Visible = this.CBFilter.SelectedIndex <= 0 || this.CBFilter.SelectedIndex == i + 1;
                }
            }
            if (Refresh)
            {
                this.FnReorganizePPLLabels(99);
            }
        }

        private void CBFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.FnSetFilterViewOnCBFilterIndex(true);
        }
        #endregion

        #region Moving and stretching blocks
        /// <summary>
        /// A press near the lower edge of a placed block starts a resize; elsewhere the block is
        /// lifted onto MainPanel, in MainPanel coordinates, to be dragged.
        /// </summary>
        private void PlageLabel_MouseDown(object sender, MouseEventArgs e)
        {
            this.MovingLabel = (Control)sender;
            this.OldParent = this.MovingLabel.Parent;
            this.relativeX = e.X;
            this.relativeY = e.Y;
            this.bIsResizing = this.OldParent != this.MainPanel && e.Y >= this.MovingLabel.Height - 5;
            if (this.bIsResizing)
            {
                this.oldPoint = e.Location;
                this.oldSize = this.MovingLabel.Size;
            }
            else if (this.OldParent != this.MainPanel)
            {
                this.MovingLabel.Location = new Point(this.OldParent.Left + this.MovingLabel.Left, this.OldParent.Top + this.MovingLabel.Top);
                this.MainPanel.Controls.Add(this.MovingLabel);
                this.MovingLabel.BringToFront();
                // Moving to another parent can end the mouse capture (under Mono it does while
                // Capture still reads true), so it is taken again.
                this.MovingLabel.Capture = false;
                this.MovingLabel.Capture = true;
            }
        }

        private void PlageLabel_MouseMove(object sender, MouseEventArgs e)
        {
            Control C = (Control)sender;
            if (e.Button != MouseButtons.Left || C != this.MovingLabel)
            {
                C.Cursor = C.Parent != this.MainPanel && e.Y >= C.Height - 5 ? Cursors.SizeNS : Cursors.Default;
            }
            else if (this.bIsResizing)
            {
                C.Height = Math.Max(5, this.oldSize.Height + e.Y - this.oldPoint.Y);
            }
            else
            {
                Point P = C.Parent.PointToClient(Cursor.Position);
                C.Location = new Point(P.X - this.relativeX, P.Y - this.relativeY);
            }
        }

        /// <summary>
        /// Drops the block (FnSetControlsIntoPanelsAfterMove) or ends its resize (its stop hour
        /// follows its lower edge), then refreshes the texts, the hours, the layout and both
        /// checks.
        /// </summary>
        private void PlageLabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.MovingLabel != sender)
            {
                return;
            }
            if (this.bIsResizing)
            {
                this.bIsResizing = false;
                int i = this.FnReturnIndice(0, this.MovingLabel.Name.Split('|')[0]);
                this.FnSetPlageHoursBasedOnLocation(i, this.myPPL[i].FnReturnIndice(0, this.MovingLabel.Name.Split('|')[3]));
            }
            else
            {
                this.FnSetControlsIntoPanelsAfterMove();
            }
            this.FnRefreshTextOnLabel();
            this.FnRefreshBTPPLHours();
            this.FnReorganizePPLLabels(99);
            this.FnValidateHoraire();
            this.FnValidateHoraireHourMax();
        }
        #endregion

        #region Header and navigation
        /// <summary>
        /// The header shows the shop's name when it has one.
        /// </summary>
        internal void FnUpdateHeader()
        {
            this.LBLHeader.Text = this.myPOS.POSName;
            this.LBLHeader.Visible = this.myPOS.POSName != "";
        }

        private void LBLHeader_Click(object sender, EventArgs e)
        {
            FrmConfig myFrmConfig = new FrmConfig(this, 2);
            myFrmConfig.ShowDialog();
        }

        /// <summary>
        /// Moves ACTUALDATE by that many days and shows its week: dates, blocks, buttons, filter
        /// and both checks.
        /// </summary>
        internal void FnLoadWeek(int Days)
        {
            this.ACTUALDATE = this.ACTUALDATE.AddDays(Days);
            this.FnInitDateDayWeek((int)this.ACTUALDATE.DayOfWeek, this.ACTUALDATE);
            this.FnShowPlages();
            this.FnSetFilterViewOnCBFilterIndex(true);
            this.FnShowHideBTPPLBasedOnActiveDate();
            this.FnValidateHoraire();
            this.FnValidateHoraireHourMax();
        }

        private void BTPrevWeek_Click(object sender, EventArgs e)
        {
            this.FnLoadWeek(-7);
        }

        private void BTNextWeek_Click(object sender, EventArgs e)
        {
            this.FnLoadWeek(7);
        }

        private void BTPrevMonth_Click(object sender, EventArgs e)
        {
            this.ACTUALDATE = this.ACTUALDATE.AddMonths(-1);
            this.FnLoadWeek(0);
        }

        private void BTNextMonth_Click(object sender, EventArgs e)
        {
            this.ACTUALDATE = this.ACTUALDATE.AddMonths(1);
            this.FnLoadWeek(0);
        }

        private void BTTodayWeek_Click(object sender, EventArgs e)
        {
            this.ACTUALDATE = DateTime.Now;
            this.FnLoadWeek(0);
        }

        /// <summary>
        /// The staff column breaks its rows where its width already does, so that a
        /// FlowLayoutPanel that only counts breaks (Mono's) grows to show every row.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            this.FLPBasePPL.SetFlowBreak(this.BTPPL, true);
            this.FLPBasePPL.SetFlowBreak(this.CBFilter, true);
            this.FnUpdateHeader();
        }

        /// <summary>
        /// The hidden "test" button does nothing.
        /// </summary>
        private void BTTest_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
