namespace VistaPlan
{
    /// <summary>
    /// One block of work of a person. A block that is not placed on a day has the date
    /// "YYYYMMDD" and the times "HHMM". X, Y, H and W are its place and size in the day column.
    /// </summary>
    public class Plage
    {
        internal string ID;
        internal string PPLID;
        internal string YYYYMMDD;
        internal string HHMMStart;
        internal string HHMMStop;
        internal int X;
        internal int Y;
        internal int H;
        internal int W;

        public Plage(string ID, string PPLID, string YYYYMMDD, string HHMMStart, string HHMMStop)
        {
            this.ID = ID;
            this.PPLID = PPLID;
            this.YYYYMMDD = YYYYMMDD;
            this.HHMMStart = HHMMStart;
            this.HHMMStop = HHMMStop;
        }
    }
}
