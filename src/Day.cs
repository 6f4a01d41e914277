namespace VistaPlan
{
    public class DAY
    {
        internal string ID;
        internal int Country;
        internal int TypeDay;
        internal string TypeDayDetail;
        internal bool SchoolHoliday; // Bool for Congé Scolaire
        internal bool ClosedDay; // Jour férié

        public DAY(string ID, int Country)
        {
            this.ID = ID;           
            this.Country = Country;
            this.TypeDay = 0;
            this.TypeDayDetail = "";
            this.SchoolHoliday = false;
            this.ClosedDay = false;

        }

        /// <summary>
        /// Builds the label in a fixed order: holiday, school holiday, then custom text. Each fixed
        /// label ends with two spaces. Returns an empty string when no flag is set.
        /// </summary>
        internal string FnReturnTypeString()
        {
            string s = string.Empty;
            if (this.ClosedDay == true)
            {
                s += "Férié  ";
            }
            if (this.SchoolHoliday == true)
            {
                s += "Congé scolaire  ";
            }
            // TypeDayDetail is shown only when TypeDay is nonzero. A TypeDay of 0 hides the text
            // even if TypeDayDetail is filled.
            if (this.TypeDay != 0)
            {
                s += this.TypeDayDetail;
            }
            return s;
        }
    }
}
