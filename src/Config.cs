namespace VistaPlan
{
    class Config
    {
        internal bool ShowHelpAtStartup;
        internal int Country;
        internal int FirstDayOfWorkingWeek;

        internal bool PPLLabelHaveFixedWidth;
        internal bool AutoReorgPPLLabel;
        internal int PPLLabelWidth;

        internal string StartHourDay;
        internal string EndHourDay;
        internal string Interval;
        internal int NbrInterval;

        internal bool ShowTextOnPPLLabel;
        internal bool AutoReorgPPLLabelToShowHours;

        internal bool AlertMaxHourDay;
        internal bool AlertMaxHourWeek;
        internal bool AlertMaxHourMonth;
        internal float MaxHourDayValue;
        internal float MaxHourWeekValue;
        internal float MaxHourMonthValue;

        internal bool AlertPPLMaxHourWeek;
        internal bool AlertPPLMaxHourMonth;


        internal Config()
        {
            this.ShowHelpAtStartup = true;
            this.Country = 0;
            this.FirstDayOfWorkingWeek = 1;
            this.PPLLabelHaveFixedWidth = false;
            this.PPLLabelWidth = 25;
            this.AutoReorgPPLLabel = false;
            // Hours are kept as HHmm strings, and the end of the day is written as 2400, not 0000.
            this.StartHourDay = "0800";
            this.EndHourDay = "2400";
            this.Interval = "30";
            // Must match the day window: 0800 to 2400 is 16 hours, and 16 hours of 30-minute
            // intervals gives 32.
            this.NbrInterval = 32;
            this.ShowTextOnPPLLabel = true;
            this.AutoReorgPPLLabelToShowHours = true;
            this.AlertMaxHourDay = false;
            this.AlertMaxHourWeek = false;
            this.AlertMaxHourMonth = false;
            // The limits are only checked when the matching Alert flag is on. The defaults (8, 40,
            // 160) are 8 hours over 5 days and 4 weeks.
            this.MaxHourDayValue = 8;
            this.MaxHourWeekValue = 40;
            this.MaxHourMonthValue = 160;
            this.AlertPPLMaxHourWeek = false;
            this.AlertPPLMaxHourMonth = false;
        }
    }
}
