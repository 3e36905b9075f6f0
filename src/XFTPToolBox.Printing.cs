/*
 * Prints cable test reports from the rows of listRet, either the selected row only (menu or
 * toolbar print) or every row as one page each (bulk print and bulk preview). Both page handlers
 * draw the header, test info and summary box, then, for rows whose Tag contains "Cat" or "Class",
 * the charts, wire map and RF info; other rows get only the wire map. Bulk printing keeps its
 * position in the shared fields _nPageNumber and _nPageCount, which the click handlers reset and
 * pd_BulkPrintPage advances once per page. Each bulk page refills listRetSimple for the row it
 * prints, and when printing ends the list is refilled for the selected row. The same class also
 * removes configuration nodes from the tree, shows the about box and opens a detail form for a
 * double-clicked result row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using toolbox.Properties;
namespace toolbox
{
    public partial class XFTPToolBox : Form
    {
        /// <summary>
        /// Draws one chart per entry of _testItems for the selected row, in two columns. Charts
        /// fill left then right, and the row moves down one chart height after every second item.
        /// An item's name is drawn only when PrintChartViewByType returns true.
        /// </summary>
        private void PrintChartView(PrintPageEventArgs e)
        {
            float fLeft, fHeight16, fChartWidth, fNameHeight, fChartHeight, fTop;
            string strFile;
            int nLoop;
            Rectangle margin = e.MarginBounds;

            fLeft = margin.Left;
            fNameHeight = e.Graphics.MeasureString("2", new Font("Arial", 10)).Height * 2;//item name height
            fHeight16 = e.Graphics.MeasureString("2", new Font("Arial", 16)).Height;

            // Width is an int, so this is integer division: a width of 651 gives 325.
            fChartWidth = margin.Width / 2;

            // Each chart row is one sixth of the margin height less two title lines. A height of
            // 969 with fHeight16 = 25 gives 153.
            fChartHeight = (margin.Height - fHeight16 * 2) / 6;

            // The charts start below two chart-row heights. PrintSummary's box, one chart row
            // tall, begins one 16 pt line below the margin top, inside that space.
            fTop = margin.Top + fNameHeight + 2 * fChartHeight;

            nLoop = 0;
            // Needs a selected row whose Tag is a file string. The only caller is pd_PrintPage,
            // reached after printToolStripMenuItem_Click has checked the selection.
            strFile = (string)listRet.SelectedItems[0].Tag;
            InitTestItemList(strFile, listRet.SelectedItems[0].SubItems[3].Text);
            foreach (string strItem in _testItems)
            {
                if (nLoop % 2 == 0)
                {
                    fLeft = margin.Left;
                }
                else
                {
                    // The right column starts at half the page width rather than half the margin
                    // width. PrintSummary places its box at the same x.
                    fLeft = e.PageBounds.Right / 2;
                }
                if (PrintChartViewByType(e.Graphics, strFile, listRet.SelectedItems[0].SubItems[3].Text, strItem, fLeft, fTop, fChartWidth, fChartHeight))
                {
                    e.Graphics.DrawString(strItem, this.Font, new SolidBrush(Color.Black), fLeft + fNameHeight, fTop + fNameHeight / 3);
                }

                nLoop++;

                if (nLoop % 2 == 0)
                {
                    fTop += fChartHeight;
                }
            }
        }

		/// <summary>
		/// Prints the selected row on a single page. HasMorePages is never set, so its default of
		/// false ends the job after this call.
		/// </summary>
		void pd_PrintPage(object sender, PrintPageEventArgs e)
		{
            string strFile = (string)listRet.SelectedItems[0].Tag;
            PrintHead("Cable Test Information", e);
            PrintTestInfo(e);
            PrintSummary(e);
            //图表展示
            if (strFile.Contains("Cat") || strFile.Contains("Class"))
            {
                PrintChartView(e);
                PrintWireMap(e, strFile);
                PrintRfTestInfo(e);
            }
            else
            {
                PrintWireMap(e, strFile);
            }    
            	
		}

        /// <summary>
        /// Sends the selected row straight to the printer in the document's default settings. No
        /// dialog is shown, and nothing is printed when no row is selected.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
              if (listRet.SelectedItems.Count == 0)
            {
                CustomMessageBoxDlg.Show("Please choose a test item");
                return;
            }
            PrintDocument pd = new PrintDocument();
            PrintDialog dlgPrint = new PrintDialog();
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            // The first paper size named exactly "A4" becomes the default. If the printer lists
            // none, its own default paper size stays.
            foreach (PaperSize ps in pd.PrinterSettings.PaperSizes)
            {
                if (ps.PaperName.Equals("A4"))
                {
                    pd.DefaultPageSettings.PaperSize = ps;
                    break;
                }
            }
            pd.Print();
        }

        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            printToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Removes the configuration-level node under the point where the context menu opened. If
        /// it was the active job, both result lists are cleared and the first child of the
        /// project-level root node is activated. When that node has no children, nothing is
        /// activated and the lists stay empty.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeViewHitTestInfo hitInfo = treeRet.HitTest(ptPopup);
            if (hitInfo != null && hitInfo.Node != null && (int)TreeViewLevel.Level_Config == hitInfo.Node.Level)
            {
                hitInfo.Node.Remove();
                if (this.nodeActive == hitInfo.Node)
                {
                    this.nodeActive = null;
                    listRet.Items.Clear();
                    listRetSimple.Items.Clear();
                    // The enum value Level_Prj is used as an index into the root node collection,
                    // and the loop breaks after its first child.
                    foreach (TreeNode node in treeRet.Nodes[(int)TreeViewLevel.Level_Prj].Nodes)
                    {
                        ActivateJob(node);
                        break;
                    }
                }
            }
        }

     

        private void aboutHelp_Click(object sender, EventArgs e)
        {
            AboutForm aboutFm = new AboutForm();
            aboutFm.ShowDialog();
        }

        private void toolStripAbout_Click(object sender, EventArgs e)
        {
            aboutHelp_Click(sender, e);
        }

        /// <summary>
        /// Opens a modal detail form for the row under the cursor, chosen by substrings of its Tag.
        /// "RG" or "Banana" opens RGForm and "Tel" opens TelForm; anything else opens SummaryForm.
        /// Because the tests run in that order, a tag containing both "RG" and "Tel" opens RGForm.
        /// </summary>
        private void listRet_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo hitTestInfo = listRet.HitTest(e.X, e.Y);
            if (hitTestInfo.Item == null)
            {
                return;
            }
            string strCompleteTag = hitTestInfo.Item.SubItems[1].Text;

            // Rows whose fourth column equals Resources.UNF open no form.
            if (Resources.UNF == hitTestInfo.Item.SubItems[3].Text)
            {
                return;
            }
            if (((string)hitTestInfo.Item.Tag).Contains("RG") || ((string)hitTestInfo.Item.Tag).Contains("Banana"))
            {
                formRG         = new RGForm();
                formRG.FileName = (string)hitTestInfo.Item.Tag;
                formRG.Text    = "Wire Info - " + strCompleteTag;               
                formRG.ShowDialog();
            }
            else if (((string)hitTestInfo.Item.Tag).Contains("Tel"))
            {
                formTel         = new TelForm();
                formTel.FileName = (string)hitTestInfo.Item.Tag;
                formTel.Text    = "Wire Info - " + strCompleteTag;
                formTel.ShowDialog();
            }
            else
            {
                formSumm         = new SummaryForm();
                formSumm.FileName = (string)hitTestInfo.Item.Tag;
                formSumm.Text    = "Wire Info - " + strCompleteTag;
                formSumm.ShowDialog();
            }
            
        }

        /// <summary>
        /// Previews every row of listRet, one page per row, in a modal preview window.
        /// </summary>
        private void bulkPrintPreview_Click(object sender, EventArgs e)
        {
            _nPageCount = listRet.Items.Count;
            if(_nPageCount == 0)
            {
                CustomMessageBoxDlg.Show("Please import an job");
                return;
            }
            // pd_BulkPrintPage advances these shared counters, so they must be reset before every
            // run. BeginPrint resets the page number again for each print of the document: the
            // preview's rendering and every print from the preview window's own button.
            _nPageNumber = 1;

            PrintDocument pd = new PrintDocument();
            PrintPreviewDialog dlg = new PrintPreviewDialog();
            pd.BeginPrint += delegate { _nPageNumber = 1; };
            pd.PrintPage += new PrintPageEventHandler(pd_BulkPrintPage);
            foreach (PaperSize ps in pd.PrinterSettings.PaperSizes)
            {
                if (ps.PaperName.Equals("A4"))
                {
                    pd.DefaultPageSettings.PaperSize = ps;
                    break;
                }
            }
            dlg.Document = pd;
            dlg.ShowIcon = false;
            dlg.StartPosition = FormStartPosition.CenterScreen;
            // Each rendered page clears and refills listRetSimple, so drawing is suspended while
            // the preview is open. Afterwards the list is rebuilt for the selected row. With no
            // selection it keeps the rows of the last rendered page.
            listRetSimple.BeginUpdate();
            dlg.ShowDialog();
            if (listRet.SelectedItems.Count != 0)
            {
                UpdateSimpleTestResult(listRet.SelectedItems[0].Index);
            }
            listRetSimple.EndUpdate();
        }

        /// <summary>
        /// Centres the current page number horizontally within the margins and places its bottom on
        /// the bottom margin. A margin 651 wide with a text width of 8 puts the text 321.5 to the
        /// right of the margin's left edge.
        /// </summary>
        private void PrintPageNum(PrintPageEventArgs e)
        {
            float fWidth, fHeight, fLeft, fTop;
            fWidth = e.Graphics.MeasureString(_nPageNumber.ToString(), this.Font).Width;
            fHeight = e.Graphics.MeasureString(_nPageNumber.ToString(), this.Font).Height;
            fLeft = e.MarginBounds.X + (e.MarginBounds.Width - fWidth)/2;
            fTop = e.MarginBounds.Bottom - fHeight;

            e.Graphics.DrawString(_nPageNumber.ToString(), this.Font, new SolidBrush(Color.Black), fLeft, fTop);
        }
        /// <summary>
        /// Clears listRetSimple and refills it for row nIndex. A tag containing "CHA" and "Cat" or
        /// "Class" goes to HandleChaStd. Otherwise a tag containing "PER" and "Cat" or "Class" goes
        /// to HandlePerStd. Any other tag leaves the list empty.
        /// </summary>
        private void UpdateSimpleTestResult(int nIndex)
        {
            listRetSimple.Items.Clear();
            string strFile = (string)listRet.Items[nIndex].Tag;
            if(strFile.Contains("CHA"))
            {
                if (strFile.Contains("Cat") || strFile.Contains("Class"))
                {
                    HandleChaStd(strFile, nIndex);
                    // Returning here keeps a tag that contains both "CHA" and "PER" from being
                    // handled twice.
                    return;
                }
            }
            if(strFile.Contains("PER"))
            {
                if (strFile.Contains("Cat") || strFile.Contains("Class"))
                {
                    HandlePerStd(strFile, nIndex);
                }                
            }
        }
        /// <summary>
        /// Prints every row of listRet to the printer, one page per row. The document prints once,
        /// so setting _nPageNumber here is enough and no BeginPrint reset is needed.
        /// </summary>
        private void bulkPrint_Click(object sender, EventArgs e)
        {
            _nPageCount = listRet.Items.Count;
            if(_nPageCount == 0)
            {
                CustomMessageBoxDlg.Show("Please import an job");
                return;
            }
            _nPageNumber = 1;
            listRetSimple.BeginUpdate();
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(pd_BulkPrintPage);
            foreach (PaperSize ps in pd.PrinterSettings.PaperSizes)
            {
                if (ps.PaperName.Equals("A4"))
                {
                    pd.DefaultPageSettings.PaperSize = ps;
                    break;
                }
            }
            // A print that throws still ends the update, so the list repaints again.
            try
            {
                pd.Print();
            }
            finally
            {
                if (listRet.SelectedItems.Count != 0)
                {
                    UpdateSimpleTestResult(listRet.SelectedItems[0].Index);
                }
                listRetSimple.EndUpdate();
            }
        }

        /// <summary>
        /// Prints row _nPageNumber - 1 as one page. The page count is decided before any drawing.
        /// With three rows, calls with page numbers 1 and 2 ask for more pages and the call with
        /// page number 3 ends the job, giving three pages.
        /// </summary>
        private void pd_BulkPrintPage(object sender, PrintPageEventArgs e)
        {
           
            if (_nPageNumber < _nPageCount)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // The simple result list is refilled for this page's row before any drawing for it.
            UpdateSimpleTestResult(_nPageNumber - 1);

            string strFile = (string)listRet.Items[_nPageNumber - 1].Tag;
            PrintHead("Cable Test Information", e);
            PrintTestInfo(e);
            PrintSummary(e, _nPageNumber - 1);
            //图表展示
            if (strFile.Contains("Cat") || strFile.Contains("Class"))
            {
                PrintChartView(e, _nPageNumber - 1);
                 
                PrintWireMap(e, strFile, _nPageNumber - 1);
                PrintRfTestInfo(e);
            }
            else
            {
                PrintWireMap(e, strFile, _nPageNumber - 1);
            }   
            PrintPageNum(e);
            // The counter advances only after PrintPageNum has used it, so pages are numbered from
            // 1.
            _nPageNumber++;
        }
        /// <summary>
        /// Draws a box in the right half of the page, one chart row tall, and lists one "column
        /// header: value" line per column of row nIndex. Values start five 16 pt line heights to
        /// the right of the headers. With six columns, k runs from 1 to 4 and four lines are
        /// printed.
        /// </summary>
        private void PrintSummary(PrintPageEventArgs e, int nIndex)
        {
            float fLeft, fHeight16, fTop, fHeight, fRectWidth, fRectHeight;
            Font font;
            SolidBrush br;
            int count, k;
            fHeight16 = e.Graphics.MeasureString("2", new Font("Arial", 16)).Height;
            fHeight = e.Graphics.MeasureString("2", new Font("Arial", 8)).Height;

            fLeft = e.PageBounds.Right / 2;
            fTop = e.MarginBounds.Top + fHeight16;
            // MarginBounds.Width / 2 is integer division before the 8 pt line height is
            // subtracted.
            fRectWidth = e.MarginBounds.Width / 2 - fHeight;
            fRectHeight = (e.MarginBounds.Height - fHeight16 * 2) / 6;

            font = new Font("Arial", 8);           
            br = new SolidBrush(Color.Black);

            count = listRet.Columns.Count;
            e.Graphics.DrawRectangle(new Pen(Color.Black), fLeft, fTop, fRectWidth, fRectHeight);
            fLeft += fHeight / 2;
            fTop += fHeight / 2;
            for (k = 1; k < count - 1; k++)//第一列序号，最后一列忽略，只打印show的内容
            {
                e.Graphics.DrawString(listRet.Columns[k].Text + ":", font, br, fLeft, fTop);
                e.Graphics.DrawString(listRet.Items[nIndex].SubItems[k].Text, font, br, fLeft + fHeight16 * 5, fTop);
                fTop += fHeight;
            }
        }
        /// <summary>
        /// Same layout as the other PrintChartView overload, but for row nLoop of listRet instead
        /// of the selected row.
        /// </summary>
        private void PrintChartView(PrintPageEventArgs e, int nLoop)
        {
            float fLeft, fHeight16, fChartWidth, fNameHeight, fChartHeight, fTop;
            string strFile;

            Rectangle margin = e.MarginBounds;

            fLeft = margin.Left;
            fNameHeight = e.Graphics.MeasureString("2", new Font("Arial", 10)).Height * 2;//item name height
            fHeight16 = e.Graphics.MeasureString("2", new Font("Arial", 16)).Height;

            fChartWidth = margin.Width / 2;

            fChartHeight = (margin.Height - fHeight16 * 2) / 6;

            fTop = margin.Top + fNameHeight + 2 * fChartHeight;
            int k = 0;
            strFile = (string)listRet.Items[nLoop].Tag;
           
            InitTestItemList(strFile,  listRet.Items[nLoop].SubItems[3].Text);
            foreach (string strItem in _testItems)
            {
                if (k % 2 == 0)
                {
                    fLeft = margin.Left;
                }
                else
                {
                    fLeft = e.PageBounds.Right/2;
                }
                if (PrintChartViewByType(e.Graphics, strFile, listRet.Items[nLoop].SubItems[3].Text, strItem, fLeft, fTop, fChartWidth, fChartHeight))
                {
                    e.Graphics.DrawString(strItem, this.Font, new SolidBrush(Color.Black), fLeft + fNameHeight, fTop + fNameHeight / 3);
                }

                k++;

                if (k % 2 == 0)
                {
                    fTop += fChartHeight;                  
                }
            }
        }
        /// <summary>
        /// Draws the wire map of row nLoop, one row per byte that GetDetailData returns. Each row
        /// gets a pin label on the left and one dValueX further right. The byte's value decides
        /// what connects them: 0 draws labels only, 9 adds "-Z" to the left label, and 1 to 8 draws
        /// a line to the row the byte names. Larger values link back to an earlier row. If no data
        /// comes back, nothing is drawn.
        /// </summary>
        private void PrintWireMap(PrintPageEventArgs e, string strFile, int nLoop)
        {
            Graphics g = e.Graphics;

            float fLeft, fHeight16, fMapTop, fNameHeight, spaceH, spaceV;
            int k;
            byte[] arrMap, arrPair;
            float x, y, dValueX, dValueY;
            SolidBrush brush;
            SizeF sizeF;
            Font font;

            Color[] arrColor;
            Pen pen;
            sizeF = e.Graphics.MeasureString("2", new Font("Arial", 10));
            fNameHeight = sizeF.Height * 2;//item name height
            sizeF = e.Graphics.MeasureString("2", new Font("Arial", 16));
            fHeight16 = sizeF.Height;
            sizeF = g.MeasureString("8", this.Font);
            spaceH = sizeF.Width * 2;
            spaceV = g.MeasureString("8", this.Font).Height / 2;

            Rectangle margin = e.MarginBounds;
            fLeft = margin.Left;

            // The map starts one chart row plus 2.3 name heights below the margin top, above the
            // first chart row that PrintChartView uses.
            fMapTop = margin.Top + fNameHeight + (margin.Height - fHeight16 * 2) / 6 + 1.3f * fNameHeight;
            k = 0;
            
            arrMap = GetDetailData((string)listRet.Items[nLoop].Tag, 16, 8);
            if (null == arrMap)
            {
                return;
            }
            y = fMapTop;
            x = fLeft;

            dValueX = margin.Width/2 - 2 * spaceH;

            // Both operands are ints, so a margin height of 969 gives a row step of 14, not 14.9.
            dValueY = e.MarginBounds.Height / 65;
            font = new Font("Arial", 10);

            if (strFile.Contains("Cat") || strFile.Contains("Class"))
            {
                // This is the row order of the wire map. Bytes of arrMap are read in this order,
                // one per row.
                arrPair = new byte[] { 1, 2, 3, 6, 4, 5, 7, 8 };
            }
            else if (strFile.Contains("RG") || strFile.Contains("Banana"))
            {
                arrPair = new byte[] { 1, 2 };
            }
            else
            {
                arrPair = new byte[] { 1, 6, 2, 5, 3, 4 };
            }
            arrColor = new Color[] { Color.Orange, Color.Green, Color.Blue, Color.Brown };
            brush = new SolidBrush(Color.Black);
            foreach (byte bytWire in arrMap)
            {
                if (strFile.Contains("Cat") || strFile.Contains("Class"))//UTP & ScTP
                {
                    // Colours go two rows each: rows 0–1 orange, 2–3 green, 4–5 blue and 6–7
                    // brown. Rows 0, 2, 5 and 6 are dashed. Because k/2 indexes a four-colour
                    // array, this path covers at most eight bytes.
                    pen = new Pen(arrColor[k / 2], 2);
                    if (((k % 2 == 0) && k != 4) || 5 == k)
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    }
                }
                else
                {
                    pen = new Pen(Color.Brown);
                }
                if (bytWire == 0)
                {
                    // A zero byte past the end of arrPair leaves a blank row, because k and y
                    // still advance.
                    if (k < arrPair.Count())
                    {
                        PointF p = new PointF(x, y);
                        g.DrawString(arrPair[k] + "", font, brush, p);

                        p = new PointF(x + dValueX, y);
                        g.DrawString(arrPair[k] + "", font, brush, p);
                    }
                    k++;
                    y += dValueY;

                    continue;
                }
                else if (bytWire == 9)
                {
                    //WireMapResults
                    PointF p = new PointF(x, y);
                    g.DrawString(arrPair[k] + "    -Z", font, brush, p);

                    p = new PointF(x + dValueX, y);
                    g.DrawString(arrPair[k] + "", font, brush, p);

                    k++;
                    y += dValueY;

                    continue;
                }
                else if (bytWire < 9)
                {
                    //WireMapResults

                    PointF p = new PointF(x, y);

                    g.DrawString(arrPair[k] + "", font, brush, p);
                    // The right end lands on the row named by the byte: 1 is the first row at
                    // fMapTop, 3 is two rows lower. A crossed wire therefore shows as a slanted line.
                    g.DrawLine(pen, x + spaceH, y + spaceV, x + dValueX - spaceH, fMapTop + spaceV + (bytWire - 1) * dValueY);
                    p = new PointF(x + dValueX, y);
                    g.DrawString(arrPair[k] + "", font, brush, p);
                    y += dValueY;

                    k++;
                    continue;
                }
                else
                {
                    // Computes 256 minus the byte. For example, 254 gives peer row 2 and 10 gives
                    // 246.
                    int nPeer = (byte)~bytWire + 1;
                    PointF p = new PointF(x, y);
                    // The bracket is drawn only when the peer row is this row or one above it.
                    // Otherwise only the two labels appear.
                    if (nPeer < k + 1)
                    {
                        // The bracket's vertical stroke moves right as k grows, so brackets from
                        // different rows sit at different x positions. With k = 3, dValueX = 280
                        // and spaceH = 14, fX is (280 − 56) × 4 / 7 = 128.
                        float fX = (k + 1) * (dValueX - spaceH * 4) / 7;

                        g.DrawString(arrPair[k] + "", font, brush, p);
                        g.DrawLine(pen, x + spaceH, y + spaceV, x + fX, y + spaceV);
                        // The vertical stroke ends on the linked row, measured from the map top
                        // fMapTop, not from the current row.
                        g.DrawLine(pen, x + fX, y + spaceV, x + fX, fMapTop + spaceV + (nPeer - 1) * dValueY);
                        g.DrawLine(pen, x + fX, fMapTop + spaceV + (nPeer - 1) * dValueY, x + spaceH, fMapTop + spaceV + (nPeer - 1) * dValueY);

                        p = new PointF(x + dValueX, y);
                        g.DrawString(arrPair[k] + "", font, brush, p);//右侧
                    }
                    else
                    {
                        g.DrawString(arrPair[k] + "", font, brush, p);//左侧
                        p = new PointF(x + dValueX, y);
                        g.DrawString(arrPair[k] + "", font, brush, p);//右侧                    
                    }
                    

                    y += dValueY;//下一参数
                    k++;
                    continue;
                }          
                
            }
        }

        private void XFTPToolBox_Load(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// 清理所有正在使用的资源。 
        /// </summary> 
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param> 
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. They are released only when
            // disposing is true, that is, on an explicit Dispose rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
