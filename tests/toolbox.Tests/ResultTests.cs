/*
 * Checks the main window's margin list and the chart dialog against job folders written for each
 * test. The set of margins depends on the row's category, link type and limit standard. The chart
 * dialog's curves, their hiding through list checkboxes, and its repainting are read through
 * private fields and the paint handler.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace toolbox.Tests
{
    public class ResultTests
    {
        [Fact]
        public void ClickingARowListsWorstMarginsPerTestRedWhenNegative()
        {
            string strJob = Job.NewFolder("margins");
            string strCfg = Path.Combine(strJob, "cfg");
            Job.WriteResult(strCfg, "A1_Cat6_CHA", "ISO11801", true, "ISO_E_CHA", 30, "NEXT", -12);
            Job.WriteResult(strCfg, "A2_Cat5_PER", "TIA568B", true, "TIA_5_PER", 20, "ECHO", -5);
            Job.WriteResult(strCfg, "A3_Cat3_CHA", "ISO11801", true, "ISO_C_CHA", 15);
            Job.WriteResult(strCfg, "A4_Cat6_CHA", "OTHER", true, "ISO_E_CHA", 15);
            XFTPToolBox form = Driver.MainWindow(strJob);

            Driver.ClickRow(form, 0);
            // A Cat6 channel under ISO11801 lists eight tests. Each margin is the written number
            // divided by ten: 30 gives 3, and -12 for NEXT gives -1.2.
            Assert.Equal(new[] { "Insertion Loss=3", "NEXT=-1.2", "PSNEXT=3", "Retrun Loss=3", "ELFEXT=3",
                "PSELFEXT=3", "ACR=3", "PSACR=3" }, Driver.Margins(form));
            ListView list = Driver.List(form, "listRetSimple");
            // Only a negative margin has its value column coloured red.
            Assert.Equal(Color.Red, list.Items[1].SubItems[1].ForeColor);
            Assert.NotEqual(Color.Red, list.Items[0].SubItems[1].ForeColor);

            Driver.ClickRow(form, 1);
            // A Cat5 permanent link under TIA568B lists six tests, and the ECHO value -5 shows as
            // Retrun Loss -0.5. Below it, the Cat3 channel lists three tests.
            Assert.Equal(new[] { "Insertion Loss=2", "NEXT=2", "PSNEXT=2", "Retrun Loss=-0.5", "ELFEXT=2",
                "PSELFEXT=2" }, Driver.Margins(form));
            Driver.ClickRow(form, 2);
            Assert.Equal(new[] { "Insertion Loss=1.5", "NEXT=1.5", "Retrun Loss=1.5" }, Driver.Margins(form));
            // A limit that is neither ISO11801 nor TIA568B gives no margins.
            Driver.ClickRow(form, 3);
            Assert.Empty(Driver.Margins(form));
            form.Close();
        }

        [Fact]
        public void DetailChartLoadsLimitAndPairCurvesAndHidesAPair()
        {
            string strCfg = Path.Combine(Job.NewFolder("chart"), "cfg");
            string strFile = Job.WriteResult(strCfg, "A1_Cat5_CHA", "ISO11801", true, "ISO_D_CHA", 20);
            DetailForm dlg = new DetailForm();
            dlg.FileName = strFile;
            dlg.TestLimit = "ISO11801";
            dlg.Show();
            ComboBox combo = Driver.Get<ComboBox>(dlg, "comboType");
            combo.SelectedIndex = combo.Items.IndexOf("ELFEXT");
            Driver.Call(dlg, "comboType_SelectionChangeCommitted", combo, EventArgs.Empty);

            float[][] datTest = Driver.Get<float[][]>(dlg, "_datTest");
            short[] limit = XFTPToolBox.GetLimitData(Job.StdFile, 478, "ISO_D_CHA_ELFEXT");
            Assert.Equal(13, datTest.Length);
            // Curve 0 is the 478-point limit divided by ten. The pair curves follow it, and curve
            // 3 sits 22 raw units above the limit; a limit point of 300, for example, gives 32.2.
            Assert.Equal(limit[10] / 10f, datTest[0][10]);
            Assert.Equal((limit[10] + 22) / 10f, datTest[3][10]);

            ListView items = Driver.Get<ListView>(dlg, "lsItem");
            // There are twelve entries for thirteen curves, and entry i controls curve i + 1.
            // Unchecking entry 2 empties _datTmp[3] while _datTest keeps its data, and rechecking
            // the entry restores the same values.
            Assert.Equal(12, items.Items.Count);
            items.Items[2].Checked = false;
            Assert.Null(Driver.Get<float[][]>(dlg, "_datTmp")[3]);
            Assert.NotNull(datTest[3]);
            items.Items[2].Checked = true;
            Assert.Equal(datTest[3], Driver.Get<float[][]>(dlg, "_datTmp")[3]);

            // A repaint, as when the window is uncovered, keeps a hidden pair hidden. The last
            // pair's curve is drawn in gray, on top of the others.
            PictureBox pic = Driver.Get<PictureBox>(dlg, "picChart");
            // Paints the chart through its paint handler into an off-screen bitmap the size of the
            // picture box, then counts pixels of exactly the given colour.
            int Painted(Color clr)
            {
                using (Bitmap bmp = new Bitmap(pic.Width, pic.Height))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                        Driver.Call(dlg, "picChart_Paint", pic, new PaintEventArgs(g, pic.ClientRectangle));
                    int n = 0;
                    for (int x = 0; x < bmp.Width; x++)
                        for (int y = 0; y < bmp.Height; y++)
                            if (bmp.GetPixel(x, y).ToArgb() == clr.ToArgb())
                                n++;
                    return n;
                }
            }
            Color clrLast = Color.FromArgb(128, 128, 128);
            Assert.True(Painted(clrLast) > 50);
            // Entry 11 controls the last pair, so hiding it must remove every grey pixel on
            // repaint.
            items.Items[11].Checked = false;
            Assert.Equal(0, Painted(clrLast));
            dlg.Close();
        }

        [Fact]
        public void DetailOpensOnlyForAPassingCatRow()
        {
            string strJob = Job.NewFolder("detail");
            string strCfg = Path.Combine(strJob, "cfg");
            Job.WriteResult(strCfg, "A1_Cat6_PER", "TIA568B", true, "TIA_6_PER", 20);
            Job.WriteResult(strCfg, "A2_Cat6_PER", "TIA568B", false, "TIA_6_PER", 20);
            XFTPToolBox form = Driver.MainWindow(strJob);
            ListView list = Driver.List(form, "listRet");

            list.Items[0].Selected = true;
            // A passing row opens exactly one chart, titled with the row's name and carrying its
            // limit standard. The failing row below it opens none.
            DetailForm dlg = (DetailForm)Driver.Dialogs(() => Driver.Call(form, "btnDetail_Click", null, EventArgs.Empty)).Single();
            Assert.Equal("Chart - A1_Cat6_PER", dlg.Text);
            Assert.Equal("TIA568B", dlg.TestLimit);
            list.Items[1].Selected = true;
            Assert.Empty(Driver.Dialogs(() => Driver.Call(form, "btnDetail_Click", null, EventArgs.Empty)));
            form.Close();
        }
    }
}
