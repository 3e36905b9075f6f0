/*
 * Drives the main window's menu and toolbar items and calls its static data readers directly. The
 * data tests write small files into a fresh folder and check that short, missing or malformed
 * input gives null.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace toolbox.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void AboutFromMenuAndToolbarShowsNameAndVersion()
        {
            XFTPToolBox form = Driver.MainWindow();
            // The Help menu entry and the toolbar button must open the same About dialog. Every
            // child control's Text is joined with '|', so either label may hold the name or the
            // version.
            foreach (string strItem in new[] { "aboutHelp", "toolStripAbout" })
            {
                ToolStripItem item = Driver.Get<ToolStripItem>(form, strItem);
                Form dlg = Driver.Dialogs(() => item.PerformClick()).Single();
                Assert.IsType<AboutForm>(dlg);
                string strText = string.Join("|", dlg.Controls.Cast<Control>().Select(c => c.Text));
                Assert.Contains("Cable Test ToolBox", strText);
                Assert.Contains("Version 1.0.0", strText);
            }
            form.Close();
        }

        [Fact]
        public void PrintingWithNothingChosenAsksForARowOrAJob()
        {
            XFTPToolBox form = Driver.MainWindow();
            // With no row selected and no job imported, each of the five print items opens exactly
            // one message box instead of printing. The two bulk items ask for a job; the rest ask
            // for a test item.
            foreach (string strItem in new[] { "printPreviewToolStripMenuItem", "printToolStripMenuItem", "toolStripPrint", "bulkPrint", "bulkPrintPreview" })
            {
                ToolStripItem item = Driver.Get<ToolStripItem>(form, strItem);
                CustomMessageBox dlg = (CustomMessageBox)Driver.Dialogs(() => item.PerformClick()).Single();
                Assert.Equal(strItem.StartsWith("bulk") ? "Please import an job" : "Please choose a test item", dlg.StrMessage);
            }
            form.Close();
        }
    }

    public class DataHelperTests
    {
        [Fact]
        public void ArrayDataTakesLargestOrSmallestOverCurves()
        {
            // Two curves of three points: {1, -5, 7} and {4, -2, 3}.
            short[] arrRaw = { 1, -5, 7, 4, -2, 3 };
            byte[] data = new byte[arrRaw.Length * 2];
            Buffer.BlockCopy(arrRaw, 0, data, 0, data.Length);
            // Each index takes the largest value across the two curves: max(1, 4) = 4, max(-5, -2)
            // = -2 and max(7, 3) = 7. With true it takes the smallest, which gives 1, -5 and 3.
            Assert.Equal(new short[] { 4, -2, 7 }, XFTPToolBox.GetArrayData(data, 3, 2));
            Assert.Equal(new short[] { 1, -5, 3 }, XFTPToolBox.GetArrayData(data, 3, 2, true));
        }

        [Fact]
        public void ShortOrMissingFilesAndKeysGiveNull()
        {
            string strDir = Job.NewFolder("data");
            string strFile = Path.Combine(strDir, "a.dat");
            File.WriteAllBytes(strFile, new byte[] { 10, 20, 30, 40 });
            // Offset 1 and length 2 read bytes 20 and 30. Offset 2 with length 3 would need a
            // fifth byte, so this four-byte file gives null.
            Assert.Equal(new byte[] { 20, 30 }, XFTPToolBox.GetDetailData(strFile, 1, 2));
            Assert.Null(XFTPToolBox.GetDetailData(strFile, 2, 3));
            Assert.Null(XFTPToolBox.GetDetailData(Path.Combine(strDir, "none.dat"), 0, 1));

            string strIni = Path.Combine(strDir, "std.ini");
            File.WriteAllLines(strIni, new[] { "[Limit]", "A_KEY=10, -20,30", "no value here", "FREQ=1,1.5" });
            // Only the first two of the three values are returned, and a space after a comma is
            // accepted. Asking for four values, an absent key or an absent file gives null.
            Assert.Equal(new short[] { 10, -20 }, XFTPToolBox.GetLimitData(strIni, 2, "A_KEY"));
            Assert.Null(XFTPToolBox.GetLimitData(strIni, 4, "A_KEY"));
            Assert.Null(XFTPToolBox.GetLimitData(strIni, 1, "B_KEY"));
            Assert.Null(XFTPToolBox.GetLimitData(Path.Combine(strDir, "none.ini"), 1, "A_KEY"));
            Assert.Equal(new float[] { 1f, 1.5f }, XFTPToolBox.GetFreq(strIni, "FREQ"));
            Assert.Null(XFTPToolBox.GetFreq(strIni, "B_KEY"));
        }
    }
}
