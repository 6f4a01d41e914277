/*
 * Holds a shop's details as internal strings, and the constructor fills every one: ID starts at
 * "0", DateOpen at the local date in yyyyMMdd form, and the rest at the empty string. The
 * constructor therefore leaves no field null, and readers can parse DateOpen or concatenate fields
 * without checks.
 */
using System;

namespace VistaPlan
{
    /// <summary>
    /// The shop (point de vente). DateOpen is a yyyyMMdd date and always holds one.
    /// </summary>
    public class POS
    {
        internal string ID;
        internal string POSName;
        internal string SOCName;
        internal string TVA;
        internal string NONSS;
        internal string NCpt;
        internal string DateOpen;
        internal string Address;
        internal string AddressNR;
        internal string City;
        internal string PostCode;
        internal string Phone;
        internal string Email;
        internal string WebSite;
        internal string Remark;

        public POS()
        {
            this.ID = "0";
            this.POSName = "";
            this.SOCName = "";
            this.TVA = "";
            this.NONSS = "";
            this.NCpt = "";
            // The date comes from the local clock, so a shop created just after midnight gets the
            // new day.
            this.DateOpen = DateTime.Now.ToString("yyyyMMdd");
            this.Address = "";
            this.AddressNR = "";
            this.City = "";
            this.PostCode = "";
            this.Phone = "";
            this.Email = "";
            this.WebSite = "";
            this.Remark = "";
        }
    }
}
