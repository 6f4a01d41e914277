namespace VistaPlan
{
    // placeholder (issue 5)
    public class TransformToExcel
    {
        public TransformToExcel(string XlsDir, string XlsNameBase, string XlsContent, bool XlsDisplay, bool XlsPrint, int Kind, bool Option)
        {
        }
    }
}
