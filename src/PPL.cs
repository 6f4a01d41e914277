using System.Drawing;

namespace VistaPlan
{
    /// <summary>
    /// One person of the staff, with its blocks of work (myPlage) and its day activities
    /// (ActivityYYYYMMDD[i] holds the activity type ActivityTypeID[i]). Dates are yyyyMMdd;
    /// 19500101 and 29500101 stand for an empty and an open-ended date.
    /// </summary>
    public class PPL
    {
        internal string ID;
        internal string LName;
        internal string FName;
        internal string GSM;
        internal Color PPLColor;
        internal int ColorA;
        internal int ColorR;
        internal int ColorG;
        internal int ColorB;
        internal bool Active;
        internal string NickName;
        internal int TypePPL;
        internal string BirthDay;
        internal string BirthPlace;
        internal string Address;
        internal string AddressNR;
        internal string City;
        internal string PostCode;
        internal float KM;
        internal string Phone;
        internal string Email;
        internal string Nationality;
        internal string NNat;
        internal string NID;
        internal string NSIS;
        internal string NCpt;
        internal int Sex;
        internal string Remark;
        internal string DateIN;
        internal string DateOUT;
        internal float MaxHourWeek;
        internal float MaxHourMonth;

        internal Plage[] myPlage = new Plage[9999];
        internal int NbrPlage;

        internal string[] ActivityYYYYMMDD = new string[9999];
        internal string[] ActivityTypeID = new string[9999];
        internal int NbrActivity;

        /// <summary>
        /// The colour comes as "a:r:g:b", e.g. "255:255:0:0" for red.
        /// </summary>
        public PPL(string ID, string LName, string FName, string Color, bool Active, string NickName)
        {
            this.ID = ID;
            this.LName = LName;
            this.FName = FName;
            string[] ARGB = Color.Split(':');
            this.ColorA = int.Parse(ARGB[0]);
            this.ColorR = int.Parse(ARGB[1]);
            this.ColorG = int.Parse(ARGB[2]);
            this.ColorB = int.Parse(ARGB[3]);
            this.PPLColor = System.Drawing.Color.FromArgb(this.ColorA, this.ColorR, this.ColorG, this.ColorB);
            this.Active = Active;
            this.NickName = NickName;
            this.GSM = "";
            this.BirthDay = "19500101";
            this.BirthPlace = "";
            this.Address = "";
            this.AddressNR = "";
            this.City = "";
            this.PostCode = "";
            this.Phone = "";
            this.Email = "";
            this.Nationality = "";
            this.NNat = "";
            this.NID = "";
            this.NSIS = "";
            this.NCpt = "";
            this.Remark = "";
            this.DateIN = "19500101";
            this.DateOUT = "29500101";
        }

        /// <summary>
        /// 0: a plage ID not used by this person, one more than the highest.
        /// </summary>
        internal int FnReturnNewID(int Kind)
        {
            int NewID = 0;
            for (int i = 0; i < this.NbrPlage; i++)
            {
                if (int.Parse(this.myPlage[i].ID) >= NewID)
                {
                    NewID = int.Parse(this.myPlage[i].ID) + 1;
                }
            }
            return NewID;
        }

        /// <summary>
        /// 0: index of the plage with that ID; 999999 when absent.
        /// </summary>
        internal int FnReturnIndice(int Kind, string Key)
        {
            for (int i = 0; i < this.NbrPlage; i++)
            {
                if (this.myPlage[i].ID == Key)
                {
                    return i;
                }
            }
            return 999999;
        }

        /// <summary>
        /// The ID of the activity type of that day, "" when the day has none.
        /// </summary>
        internal string FnReturnActivityTypeID(string YYYYMMDD)
        {
            for (int i = 0; i < this.NbrActivity; i++)
            {
                if (this.ActivityYYYYMMDD[i] == YYYYMMDD)
                {
                    return this.ActivityTypeID[i];
                }
            }
            return "";
        }

        /// <summary>
        /// Gives that day the activity type TypeID; an empty TypeID clears the day.
        /// </summary>
        internal void FnSetActivity(string YYYYMMDD, string TypeID)
        {
            for (int i = 0; i < this.NbrActivity; i++)
            {
                if (this.ActivityYYYYMMDD[i] == YYYYMMDD)
                {
                    this.NbrActivity--;
                    this.ActivityYYYYMMDD[i] = this.ActivityYYYYMMDD[this.NbrActivity];
                    this.ActivityTypeID[i] = this.ActivityTypeID[this.NbrActivity];
                }
            }
            if (TypeID != "")
            {
                this.ActivityYYYYMMDD[this.NbrActivity] = YYYYMMDD;
                this.ActivityTypeID[this.NbrActivity] = TypeID;
                this.NbrActivity++;
            }
        }
    }
}
