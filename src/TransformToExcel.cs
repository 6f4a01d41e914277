using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VistaPlan
{
    /// <summary>
    /// Writes a listing as a sheet, XlsDir\data\xls\XlsNameBase.csv: one row a line, the cells
    /// split at ':' and written with ';' between them, which a spreadsheet program opens. Then
    /// the sheet is opened (XlsDisplay) or printed (XlsPrint). Kind and Option are not used.
    /// </summary>
    public class TransformToExcel
    {
        public TransformToExcel(string XlsDir, string XlsNameBase, string XlsContent, bool XlsDisplay, bool XlsPrint, int Kind, bool Option)
        {
            string XlsFile = Path.Combine(XlsDir, "data\\xls\\" + XlsNameBase + ".csv");
            try
            {
                Directory.CreateDirectory(Path.Combine(XlsDir, "data\\xls"));
                StreamWriter w = new StreamWriter(XlsFile, false, Encoding.UTF8);
                foreach (string Line in XlsContent.Replace("\r\n", "\n").Split('\n'))
                {
                    string[] Cells = Line.Split(':');
                    for (int i = 0; i < Cells.Length; i++)
                    {
                        Cells[i] = Cells[i].Trim();
                    }
                    w.WriteLine(string.Join(";", Cells));
                }
                w.Close();

                if (XlsDisplay)
                {
                    // Process.Start(XlsFile) fails under Mono ("Access denied": it tries to run the
                    // sheet itself), so the sheet is handed to the system's opener, xdg-open.
                    Process.Start("xdg-open", "\"" + XlsFile + "\"");
                }
                if (XlsPrint)
                {
                    // Process.Start with the Verb "print" is not supported under Mono, so the
                    // sheet is handed to the system's print command lp (default printer).
                    Process.Start("lp", "\"" + XlsFile + "\"");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors de la création du fichier Excel\r\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                try
                {
                    StreamWriter log = File.AppendText("data\\errors.log");
                    log.WriteLine("*******************************************************************************************************************************");
                    log.WriteLine(DateTime.Now.ToString("yyyyMMdd"));
                    log.WriteLine(ex.ToString());
                    log.Close();
                }
                catch (Exception fich)
                {
                    MessageBox.Show("Erreur pendant l'ecriture du log d'erreur\r\n" + fich.Message, "Erreur", MessageBoxButtons.OK);
                }
            }
        }
    }
}
