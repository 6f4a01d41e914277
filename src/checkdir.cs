using System.IO;

namespace VistaPlan
{
    class checkdir
    {
        public checkdir()
        {
        }
        public void NewDirOk()
        {
            // CreateDirectory does nothing for folders that already exist, so this is safe to run
            // at every start. Paths are relative to the working directory.
            System.IO.Directory.CreateDirectory(@"data");
            System.IO.Directory.CreateDirectory(@"data\xls");
            System.IO.Directory.CreateDirectory(@"data\listings");
            System.IO.Directory.CreateDirectory(@"data\document");
            System.IO.Directory.CreateDirectory(@"data\save");
            System.IO.Directory.CreateDirectory(@"data\control");
            System.IO.Directory.CreateDirectory(@"data\Statistics");
            System.IO.Directory.CreateDirectory(@"data\cfg");
            System.IO.Directory.CreateDirectory(@"data\print");
        }
    }
}
