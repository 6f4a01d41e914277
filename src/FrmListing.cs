/*
 * Displays read-only text and can print it or pass it to TransformToExcel. Printing builds a
 * PrintDocument whose PrintPage handler pulls lines from the shared reader myReader, so each page
 * continues where the previous one stopped until the text runs out. With DirectPrint the
 * constructor prints at once on the default printer, with no dialog, before the form is shown.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace VistaPlan
{
    /// <summary>
    /// Shows a listing in a fixed-width font, with print, Excel and close on its tool strip. The
    /// second argument is not used; the third prints the listing at once on the default printer.
    /// </summary>
    public class FrmListing : Form
    {
        private TextBox TBListing;
        private ToolStrip toolStrip1;
        private ToolStripButton TSBPrint;
        private ToolStripButton TSBExcel;
        private ToolStripButton TSBClose;
        /// <summary>
        /// Keeps its position between PrintPage calls. It is only valid after FnPrint has created
        /// it.
        /// </summary>
        private StringReader myReader;

        public FrmListing(string Text, bool Option)
        {
            InitializeComponent();
            TBListing.Text = Text;
        }

        public FrmListing(string Text, bool Option, bool DirectPrint) : this(Text, Option)
        {
            if (DirectPrint)
            {
                FnPrint(false);
            }
        }

        /// <summary>
        /// Prints the listing, page after page; with the dialog the user picks the printer,
        /// without it the default printer is used.
        /// </summary>
        private void FnPrint(bool WithDialog)
        {
            // A new document for each print, so handlers never pile up on one document.
            PrintDocument myPrintDocument = new PrintDocument();
            myPrintDocument.PrintPage += new PrintPageEventHandler(myPrintDocument_PrintPage);
            // The reader is created before Print, because PrintPage reads the lines from it.
            myReader = new StringReader(TBListing.Text);
            if (WithDialog)
            {
                PrintDialog myPrintDialog = new PrintDialog();
                myPrintDialog.Document = myPrintDocument;
                // A cancelled dialog returns before Print, and no page is drawn.
                if (myPrintDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            myPrintDocument.Print();
        }

        private void myPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Drawn in points, the margins (1/100 inch) turned into points: under Mono, text
            // drawn in the default unit lands 100/72 too far down and right, off the page.
            e.Graphics.PageUnit = GraphicsUnit.Point;
            // A fixed-width font keeps the columns of the listing aligned on paper, as in the
            // on-screen box.
            Font myFont = new Font("Courier New", 9, FontStyle.Regular, GraphicsUnit.Point);
            float LineHeight = myFont.GetHeight(e.Graphics);
            // MarginBounds is in hundredths of an inch, and * 0.72 turns it into points. A height
            // of 900 gives 648 points, and a line height of 12 points would give 54 lines.
            int LinesPerPage = (int)(e.MarginBounds.Height * 0.72f / LineHeight);
            string myTextLine;
            // H is tested before ReadLine, so when the page is full no line is read and lost; it
            // starts the next page.
            for (int H = 0; H < LinesPerPage && (myTextLine = myReader.ReadLine()) != null; H++)
            {
                e.Graphics.DrawString(myTextLine, myFont, Brushes.Black, e.MarginBounds.Left * 0.72f, e.MarginBounds.Top * 0.72f + H * LineHeight, new StringFormat());
            }
            // Peek returns -1 only at the end of the text. Otherwise PrintPage runs again for a
            // further page.
            e.HasMorePages = myReader.Peek() != -1;
        }

        private void TSBPrint_Click(object sender, EventArgs e)
        {
            FnPrint(true);
        }

        private void TSBExcel_Click(object sender, EventArgs e)
        {
            // The name carries the time to the second, so exports made a second or more apart get
            // different names.
            new TransformToExcel(Application.StartupPath, "Listing" + DateTime.Now.ToString("yyyyMMddHHmmss"), TBListing.Text, true, false, 1, false);
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.TBListing = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBPrint = new System.Windows.Forms.ToolStripButton();
            this.TSBExcel = new System.Windows.Forms.ToolStripButton();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TBListing
            // 
            this.TBListing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBListing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TBListing.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBListing.Location = new System.Drawing.Point(12, 28);
            this.TBListing.Multiline = true;
            this.TBListing.Name = "TBListing";
            this.TBListing.ReadOnly = true;
            this.TBListing.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TBListing.Size = new System.Drawing.Size(689, 630);
            this.TBListing.TabStop = false;
            this.TBListing.WordWrap = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBPrint,
            this.TSBExcel,
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(713, 25);
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBPrint
            // 
            this.TSBPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBPrint.Name = "TSBPrint";
            this.TSBPrint.Text = "Imprimer";
            this.TSBPrint.Click += new System.EventHandler(this.TSBPrint_Click);
            // 
            // TSBExcel
            // 
            this.TSBExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBExcel.Name = "TSBExcel";
            this.TSBExcel.Text = "Ouvrir dans Excel";
            this.TSBExcel.Click += new System.EventHandler(this.TSBExcel_Click);
            // 
            // TSBClose
            // 
            this.TSBClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Text = "Fermer";
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // FrmListing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 670);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.TBListing);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListing";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Listing";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
