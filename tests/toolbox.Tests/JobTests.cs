/*
 * Tests that drive the main window: importing a job, switching and removing jobs, opening the
 * window that fits each result row, and drawing a wire map. Each test builds its own job folder in
 * a fresh temp folder with the Job helpers, opens the window through Driver.MainWindow, and then
 * calls the form's own handlers by reflection. Modal windows are caught and closed by
 * Driver.Dialogs, so a test never blocks on them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace toolbox.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Cfg1 gets a passing ISO Class E channel result 10 tenths of a dB clear of every limit,
        /// and a failing two-pin result with an empty limit name and no body. It also gets a text
        /// file, which the expected rows show is never listed. Cfg2 gets a three-byte file, shorter
        /// than the 56-byte header, which the list shows as Unfinished.
        /// </summary>
        static string WriteJob(string strName, string strOperator)
        {
            string strJob = Job.NewFolder(strName);
            Job.WriteIni(strJob, "Inspector_JobID=" + strName, "Inspector_Operator=" + strOperator, "Site_City=Eastport");
            Job.WriteResult(Path.Combine(strJob, "Cfg1"), "A2_Cat6_CHA", "ISO11801", true, "ISO_E_CHA", 10);
            Job.WriteFile(Path.Combine(strJob, "Cfg1"), "A1_RG6", "", new byte[] { 1, 2 }, false);
            File.WriteAllText(Path.Combine(strJob, "Cfg1", "notes.txt"), "not a result");
            Directory.CreateDirectory(Path.Combine(strJob, "Cfg2"));
            File.WriteAllBytes(Path.Combine(strJob, "Cfg2", "B1_Tel.dat"), new byte[] { 84, 69, 76 });
            return strJob;
        }

        /// <summary>
        /// Subitem 4 is the file's last-write time, which changes on every run, so it is left out
        /// here and checked on its own against File.GetLastWriteTime.
        /// </summary>
        static string Row(ListViewItem item)
        {
            return string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Where((s, i) => i != 4).Select(s => s.Text));
        }

        [Fact]
        public void ImportShowsTreeFieldsAndRows()
        {
            string strJob = WriteJob("JobA", "Tom");
            XFTPToolBox form = Driver.MainWindow(strJob);

            // The tree has one "Project" root with a node per imported job; that node's Tag holds
            // the job path and a bold font marks the active job.
            TreeNode root = Driver.Get<TreeView>(form, "treeRet").Nodes[0];
            Assert.Equal("Project", root.Text);
            TreeNode node = root.Nodes.Cast<TreeNode>().Single();
            Assert.Equal("JobA", node.Text);
            Assert.Equal(strJob, node.Tag);
            Assert.True(node.NodeFont.Bold);
            Assert.Equal(new[] { "Cfg1", "Cfg2" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(Path.Combine(strJob, "Cfg2"), node.Nodes[1].Tag);

            Assert.Equal("JobA", Driver.Get<TextBox>(form, "textJobID").Text);
            Assert.Equal("Tom", Driver.Get<TextBox>(form, "textOperator").Text);
            Assert.Equal("Eastport", Driver.Get<TextBox>(form, "textCityS").Text);
            // A field missing from job.ini shows as empty text.
            Assert.Equal("", Driver.Get<TextBox>(form, "textEmailS").Text);

            ListView list = Driver.List(form, "listRet");
            string strCfg1 = Path.Combine(strJob, "Cfg1");
            // Rows are numbered from 1 and expected in name order, so A1 comes before A2 even
            // though A2 was written first; an empty limit name shows as Undefined.
            Assert.Equal(new[] {
                "1|A1_RG6|Cfg1|Undefined|Fail|" + Path.Combine(strCfg1, "A1_RG6.dat"),
                "2|A2_Cat6_CHA|Cfg1|ISO11801|Pass|" + Path.Combine(strCfg1, "A2_Cat6_CHA.dat"),
                "3|B1_Tel|Cfg2|Unfinished|Fail|" + Path.Combine(strJob, "Cfg2", "B1_Tel.dat") },
                list.Items.Cast<ListViewItem>().Select(Row));
            Assert.Equal(Path.Combine(strCfg1, "A1_RG6.dat"), list.Items[0].Tag);
            DateTime date = File.GetLastWriteTime(Path.Combine(strCfg1, "A1_RG6.dat"));
            Assert.Equal(date.ToString("yyyy-MM-dd HH:mm:ss"), list.Items[0].SubItems[4].Text);
            form.Close();
        }

        [Fact]
        public void DoubleClickingAJobMakesItActiveAgainAndRemoveHandsOn()
        {
            // After two imports the job imported last is active, which is why its operator is
            // shown.
            XFTPToolBox form = Driver.MainWindow(WriteJob("JobA", "Tom"), WriteJob("JobB", "Ann"));
            TreeView tree = Driver.Get<TreeView>(form, "treeRet");
            TreeNode nodeA = tree.Nodes[0].Nodes[0], nodeB = tree.Nodes[0].Nodes[1];
            Assert.Equal("Ann", Driver.Get<TextBox>(form, "textOperator").Text);

            // Both jobs hold the same files, so the list keeps three rows after the switch.
            Driver.Call(form, "treeRet_NodeMouseDoubleClick", tree,
                new TreeNodeMouseClickEventArgs(nodeA, MouseButtons.Left, 2, 0, 0));
            Assert.Equal("Tom", Driver.Get<TextBox>(form, "textOperator").Text);
            Assert.True(nodeA.NodeFont.Bold);
            Assert.False(nodeB.NodeFont.Bold);
            Assert.Equal(3, Driver.List(form, "listRet").Items.Count);

            // Right-click the active job, then Remove: the other job becomes active.
            Rectangle rc = nodeA.Bounds;
            // The right-click picks the node the context menu acts on, so Remove takes out that
            // node rather than the selected one.
            Driver.Call(form, "treeRet_MouseDown", tree, new MouseEventArgs(MouseButtons.Right, 1, rc.X + 2, rc.Y + 2, 0));
            Driver.Call(form, "removeToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "JobB" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Removing the active job hands activity to the job that remains and refills the
            // fields from it.
            Assert.Same(nodeB, Driver.Get<TreeNode>(form, "nodeActive"));
            Assert.Equal("Ann", Driver.Get<TextBox>(form, "textOperator").Text);
            Assert.Equal(3, Driver.List(form, "listRet").Items.Count);

            rc = nodeB.Bounds;
            Driver.Call(form, "treeRet_MouseDown", tree, new MouseEventArgs(MouseButtons.Right, 1, rc.X + 2, rc.Y + 2, 0));
            Driver.Call(form, "removeToolStripMenuItem_Click", null, EventArgs.Empty);
            // Once the last job is gone there is no active node and the list is empty.
            Assert.Empty(tree.Nodes[0].Nodes);
            Assert.Null(Driver.Get<TreeNode>(form, "nodeActive"));
            Assert.Empty(Driver.List(form, "listRet").Items);
            form.Close();
        }

        [Fact]
        public void SummaryAndDoubleClickOpenTheWireMapOfTheRowsKind()
        {
            string strJob = WriteJob("JobA", "Tom");
            Job.WriteFile(Path.Combine(strJob, "Cfg2"), "B2_Tel", "TEL", new byte[] { 1, 2, 3, 4, 5, 6 }, true);
            XFTPToolBox form = Driver.MainWindow(strJob);
            ListView list = Driver.List(form, "listRet");
            // Clicks 60 pixels into the row at its vertical middle and returns every modal window
            // the handler opened.
            Func<int, Form[]> doubleClick = nIndex =>
            {
                Rectangle rc = list.Items[nIndex].Bounds;
                return Driver.Dialogs(() => Driver.Call(form, "listRet_MouseDoubleClick", list,
                    new MouseEventArgs(MouseButtons.Left, 2, rc.X + 60, rc.Y + rc.Height / 2, 0))).ToArray();
            };
            // Index 3 is B2_Tel, sorted after B1_Tel. The two-pin row opens RGForm, the Cat6 row a
            // SummaryForm whose FileName is the row's Tag, the unfinished row nothing, and the TEL
            // row TelForm.
            Form[] forms = doubleClick(0);
            Assert.IsType<RGForm>(forms.Single());
            Assert.Equal("Wire Info - A1_RG6", forms[0].Text);
            Assert.IsType<SummaryForm>(doubleClick(1).Single());
            Assert.Equal(list.Items[1].Tag, ((WireMapForm)doubleClick(1)[0]).FileName);
            Assert.Empty(doubleClick(2));     // unfinished
            Assert.IsType<TelForm>(doubleClick(3).Single());

            // Summary opens the same windows, but not for a row with an undefined limit.
            list.Items[3].Selected = true;
            Assert.IsType<TelForm>(Driver.Dialogs(() => Driver.Call(form, "btnSum_Click", null, EventArgs.Empty)).Single());
            list.Items[0].Selected = true;
            Assert.Empty(Driver.Dialogs(() => Driver.Call(form, "btnSum_Click", null, EventArgs.Empty)));
            form.Close();
        }

        [Fact]
        public void WireMapDrawsStraightCrossedOpenAndShortedRows()
        {
            Bitmap bmp = new Bitmap(300, 220);
            RectangleF rc = new RectangleF(20, 10, 260, 200);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Each map byte stands for one pin; 0 and negative values, stored unchecked as
                // bytes, mark the faults named in the comment below.
                g.Clear(Color.White);
                // Pair 1-2 crossed with 3-6, pin 4 open, pins 7 and 8 shorted.
                typeof(WireMapForm).GetMethod("DrawWireMap", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null,
                    new object[] { g, "A_Cat6_CHA", new byte[] { 3, 4, 1, 2, 0, 6, unchecked((byte)-8), unchecked((byte)-7) }, rc });
            }
            // Counts the pixels in the half-open box from x0,y0 to x1,y1 whose colour equals clr
            // exactly.
            Func<Color, int, int, int, int, int> count = (clr, x0, y0, x1, y1) =>
            {
                int n = 0;
                for (int x = x0; x < x1; x++)
                    for (int y = y0; y < y1; y++)
                        if (bmp.GetPixel(x, y).ToArgb() == clr.ToArgb())
                            n++;
                return n;
            };
            // Row 1's orange wire ends at row 3 on the right; the blue pair has one wire only.
            Assert.True(count(Color.Orange, 220, 55, 265, 80) > 0);
            // No orange in the top band, so the crossed orange wire does not run straight across.
            Assert.Equal(0, count(Color.Orange, 220, 5, 265, 50));
            Assert.True(count(Color.Blue, 40, 135, 265, 150) > 0);
            Assert.Equal(0, count(Color.Blue, 40, 110, 265, 125));
            // The shorted brown pair loops back on the left and reaches no far-end pin.
            Assert.True(count(Color.Brown, 40, 160, 200, 210) > 0);
            // No brown near the right edge, so the shorted pair never reaches a far-end pin.
            Assert.Equal(0, count(Color.Brown, 240, 160, 265, 210));
        }
    }
}
