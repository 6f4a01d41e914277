using System;
using System.Collections.Generic;
using System.IO;

namespace VistaPlan
{
    class AutoSave
    {
        public AutoSave()
        {
        }

        public void SaveData()
        {
            DateTime Now = System.DateTime.Now;
            FileInfo fi = new FileInfo(@"data\data.dat");
            if (fi.Exists)
            {
                // Name is yyyyMMdd.HHmm.data.dat, e.g. 20240131.1405.data.dat; saves within the
                // same minute overwrite each other. Needs data\save to exist.
                fi.CopyTo(@"data\save\" + Now.ToString("yyyyMMdd") + "." + Now.ToString("HHmm") + ".data.dat", true);
            }
        }
    }
}
