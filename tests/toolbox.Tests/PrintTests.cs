/*
 * Renders single and bulk print pages from a window loaded with a three-row job and checks, by
 * counting pixels of given colours in fixed boxes, that each part of the page lands where
 * expected. Each test builds its own job and window. It calls the page handlers directly with a
 * page whose printable box runs from 100 to 727 across and from 100 to 1069 down. All checks read
 * the one shared bitmap after the handler has drawn into it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace toolbox.Tests
{
    /// <summary>
    /// Draws printed pages onto an A4-sized bitmap (1/100 inch units, 1 inch margins) and looks
    /// for each part of the page where the print code puts it.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// 827 by 1169 hundredths of an inch is A4 portrait.
        /// </summary>
        Bitmap _bmp = new Bitmap(827, 1169);

        PrintPageEventArgs NewPage(Graphics g)
        {
            g.Clear(Color.White);
            // The margin bounds are inset one inch from every edge of the full sheet. Clearing the
            // bitmap first keeps pixels from an earlier page out of the counts.
            return new PrintPageEventArgs(g, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), null);
        }

        /// <summary>
        /// Counts the pixels in the half-open box [x0, x1) by [y0, y1) for which match returns
        /// true.
        /// </summary>
        int Count(Func<Color, bool> match, int x0, int y0, int x1, int y1)
        {
            int n = 0;
            for (int x = x0; x < x1; x++)
                for (int y = y0; y < y1; y++)
                    if (match(_bmp.GetPixel(x, y)))
                        n++;
            return n;
        }

        // The limit curve of each chart is red, the first wire pair orange, text black.
        int Red(int y0, int y1) { return Count(c => c.R > 200 && c.G < 60 && c.B < 60, 100, y0, 727, y1); }
        /// <summary>
        /// Covers only the left half of the printable width, 100 to 413, where the wire map is
        /// looked for.
        /// </summary>
        int Orange(int y0, int y1) { return Count(c => c.R > 200 && c.G > 140 && c.G < 190 && c.B < 60, 100, y0, 413, y1); }
        int Dark(int x0, int y0, int x1, int y1) { return Count(c => c.R < 100 && c.G < 100 && c.B < 100, x0, y0, x1, y1); }

        static XFTPToolBox SampleWindow()
        {
            string strJob = Job.NewFolder("print");
            Job.WriteIni(strJob, "Inspector_JobID=J-1");
            string strCfg = Path.Combine(strJob, "cfg");
            // Rows in order: 0 is a Cat6 channel under ISO11801, 1 is an RG6 coax file, and 2 is a
            // Cat5 permanent link under TIA568B. Each test chooses the kind of page it prints by
            // row index.
            Job.WriteResult(strCfg, "A1_Cat6_CHA", "ISO11801", true, "ISO_E_CHA", 20);
            Job.WriteFile(strCfg, "A2_RG6", "RG6", new byte[] { 1, 2 }, true);
            Job.WriteResult(strCfg, "A3_Cat5_PER", "TIA568B", true, "TIA_5_PER", 20);
            return Driver.MainWindow(strJob);
        }

        [Fact]
        public void PageOfACatRowHasChartsWireMapAndMargins()
        {
            XFTPToolBox form = SampleWindow();
            Driver.ClickRow(form, 0);
            using (Graphics g = Graphics.FromImage(_bmp))
                Driver.Call(form, "pd_PrintPage", null, NewPage(g));
            Assert.True(Dark(250, 100, 577, 130) > 50);           // title
            Assert.True(Dark(100, 130, 400, 300) > 200);          // job fields
            Assert.True(Dark(420, 130, 727, 280) > 200);          // the row's summary
            Assert.True(Dark(420, 290, 727, 430) > 200);          // margin list
            Assert.True(Orange(300, 440) > 50);                   // wire map
            Assert.True(Red(440, 1069) > 500);                    // charts, 8 of them
            // This box, centred in the bottom band, is where bulk pages put their number; a single
            // page must leave it blank.
            Assert.Equal(0, Dark(380, 1040, 447, 1069));          // no page number
            form.Close();
        }

        [Fact]
        public void PageOfACoaxRowHasTheWireMapButNoCharts()
        {
            XFTPToolBox form = SampleWindow();
            Driver.ClickRow(form, 1);
            using (Graphics g = Graphics.FromImage(_bmp))
                Driver.Call(form, "pd_PrintPage", null, NewPage(g));
            // A coax row's wire map is drawn in Brown rather than orange. The page has neither
            // charts nor a margin list.
            Assert.True(Count(c => c.ToArgb() == Color.Brown.ToArgb(), 100, 300, 413, 440) > 50);
            Assert.Equal(0, Red(440, 1069));
            Assert.Equal(0, Dark(420, 290, 727, 430));
            form.Close();
        }

        [Fact]
        public void BulkPagesCoverEveryRowNumberedAtTheBottom()
        {
            XFTPToolBox form = SampleWindow();
            // Pages 1 to 3 of 3, one per row, so HasMorePages is expected to read true, true,
            // false.
            Driver.Set(form, "_nPageCount", 3);
            Driver.Set(form, "_nPageNumber", 1);
            bool[] arrMore = new bool[3];
            int[] arrCharts = new int[3], arrNumber = new int[3], arrWire = new int[3];
            for (int i = 0; i < 3; i++)
            {
                using (Graphics g = Graphics.FromImage(_bmp))
                {
                    PrintPageEventArgs e = NewPage(g);
                    Driver.Call(form, "pd_BulkPrintPage", null, e);
                    arrMore[i] = e.HasMorePages;
                }
                // Here the chart box stops at 1040, above the band that holds the page number.
                arrCharts[i] = Red(440, 1040);
                arrNumber[i] = Dark(380, 1040, 447, 1069);
                arrWire[i] = Orange(300, 440);
            }
            Assert.Equal(new[] { true, true, false }, arrMore);
            // The coax page has no charts. The last page's permanent link lists six tests against
            // the channel's eight, so it is held to a lower count.
            Assert.True(arrCharts[0] > 500 && arrCharts[2] > 300);
            Assert.Equal(0, arrCharts[1]);
            Assert.True(arrWire[0] > 50 && arrWire[2] > 50);
            Assert.All(arrNumber, n => Assert.True(n > 5));
            // The last page left the margins of its own row in the list.
            Assert.Equal(6, Driver.List(form, "listRetSimple").Items.Count);
            form.Close();
        }

        [Fact]
        public void BulkPreviewPrintsFromItsFirstPageEachTime()
        {
            XFTPToolBox form = SampleWindow();
            ToolStripItem item = Driver.Get<ToolStripItem>(form, "bulkPrintPreview");
            PrintDocument doc = ((PrintPreviewDialog)Driver.Dialogs(() => item.PerformClick()).Single()).Document;
            // As the preview window's print button does: the same document printed again.
            PreviewPrintController ctl = new PreviewPrintController();
            doc.PrintController = ctl;
            doc.Print();
            doc.Print();
            // PreviewPrintController starts a new page list on each Print. Three pages after the
            // second run show that bulk printing started again at the first row rather than
            // continuing past page three.
            Assert.Equal(3, ctl.GetPreviewPageInfo().Length);
            form.Close();
        }
    }
}
