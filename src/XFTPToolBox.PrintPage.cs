/*
 * Draws one printed cable test report page from the form's current state. The page has a centred
 * heading, a left box of inspector and site text fields, a right summary box taken from the
 * selected row of listRet, a wire map below the boxes, and a box of RF results from listRetSimple.
 * No layout state is shared between the methods. Each one measures the same Arial 16 line height
 * and takes one sixth of the margin height again, so the boxes line up. CreateMemDc sets up an
 * off-screen buffer in the _ptMemContext, _ptMem and _dcMem fields, and InitTestItemList fills
 * _testItems with the test names for a standard and cable type.
 */
using System;
using System.Linq;
using System.Drawing.Printing;
using System.Drawing;
namespace toolbox
{
    partial class XFTPToolBox
    {
        #region Private Method
        /// <summary>
        /// Sets up an off-screen buffer the size of the printed page on the shared
        /// BufferedGraphicsManager.Current context and keeps the context, the buffer and its
        /// Graphics in the three fields.
        /// </summary>
        private void CreateMemDc(PrintPageEventArgs e)
        {
            _ptMemContext = BufferedGraphicsManager.Current;
            // The maximum buffer is one unit larger than the page in each direction, so the
            // page-sized allocation made below lies within it.
            _ptMemContext.MaximumBuffer =
                new Size(e.PageBounds.Width + 1, e.PageBounds.Height + 1);
            _ptMem = _ptMemContext.Allocate(e.Graphics,
                new Rectangle(0, 0, e.PageBounds.Width, e.PageBounds.Height));
            // Code drawing through _dcMem draws into the buffer, not directly onto the printer
            // Graphics.
            _dcMem = _ptMem.Graphics;
        }

        /// <summary>
        /// Writes the heading in Arial 16, centred across the full page width and placed at the top
        /// margin.
        /// </summary>
        private void PrintHead(string strHead, PrintPageEventArgs e)
        {
            // The x position is half of the space left beside the text. With a page width of 850
            // and a text width of 150, the heading starts at (850 - 150) / 2 = 350.
            float fWidthCenter = e.Graphics.MeasureString(strHead, new Font("Arial", 16)).Width;
            e.Graphics.DrawString(strHead, new Font("Arial", 16), new SolidBrush(Color.Black),
                (e.PageBounds.Width - fWidthCenter) / 2, e.MarginBounds.Top);
        }

        /// <summary>
        /// Fills the left box with thirteen label and value rows read from the inspector and site
        /// text boxes, starting one heading line below the top margin.
        /// </summary>
        private void PrintTestInfo(PrintPageEventArgs e)
        {
            float left, top, fRectWidth;
            Font font;

            // One Arial 16 line height, so the box starts just under the heading drawn by
            // PrintHead.
            float fHeight = e.Graphics.MeasureString("2", new Font("Arial", 16)).Height;
            left = e.MarginBounds.Left;
            top = e.MarginBounds.Top + fHeight;
            // Half of the margin width, minus the width of one Arial 16 digit, leaves a gap
            // between this box and the summary box on the right.
            fRectWidth = e.MarginBounds.Width -
                e.Graphics.MeasureString("2", new Font("Arial", 16)).Width;
            fRectWidth = fRectWidth / 2;

            // One sixth of the margin height left after two heading lines, the same base box
            // height PrintSummary and PrintRfTestInfo use.
            float fRectHeight = (e.MarginBounds.Height - 2 * fHeight) / 6;
            font = new Font("Arial", 8);
            // From here on fHeight is the Arial 8 line height. It is used as the row step, the
            // inner padding and the unit of the value column offset.
            fHeight = e.Graphics.MeasureString("2", font).Height;
            // The box is three Arial 8 lines taller than the base height, so that all thirteen
            // rows fit inside it.
            e.Graphics.DrawRectangle(new Pen(Color.Black), left, top,
                fRectWidth, fRectHeight + 3 * fHeight);
            // Half a line of inset keeps the text off the box border.
            left += fHeight / 2;
            top += fHeight / 2;

            e.Graphics.DrawString("Inspector_Job ID:", font, new SolidBrush(Color.Black), left, top);
            // Values start eight Arial 8 line heights to the right of the labels. A long label or
            // value can run into the next column or past the box.
            e.Graphics.DrawString(textJobID.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
            top += fHeight;

            e.Graphics.DrawString("Inspector_Operator:", font, new SolidBrush(Color.Black), left, top);
            e.Graphics.DrawString(textOperator.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
            top += fHeight;

            e.Graphics.DrawString("Inspector_Company:", font, new SolidBrush(Color.Black), left, top);
            e.Graphics.DrawString(textComp.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
            top += fHeight;

            e.Graphics.DrawString("Inspector_Tel:", font, new SolidBrush(Color.Black), left, top);
            e.Graphics.DrawString(textPhone.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
            top += fHeight;

            e.Graphics.DrawString("Inspector_Date:", font, new SolidBrush(Color.Black), left, top);
            e.Graphics.DrawString(textDate.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
            top += fHeight;

            e.Graphics.DrawString("Site_Job ID:", font, new SolidBrush(Color.Black), left, top);
            e.Graphics.DrawString(textJobIDS.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
            top += fHeight;

            e.Graphics.DrawString("Site_Company:", font, new SolidBrush(Color.Black), left, top);
            e.Graphics.DrawString(textCompanyS.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
            top += fHeight;

            e.Graphics.DrawString("Site_Address:", font, new SolidBrush(Color.Black), left, top);
            e.Graphics.DrawString(textAddressS.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
            top += fHeight;

            e.Graphics.DrawString("Site_City:", font, new SolidBrush(Color.Black), left, top);
            e.Graphics.DrawString(textCityS.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
            top += fHeight;

            e.Graphics.DrawString("Site_Contact:", font, new SolidBrush(Color.Black), left, top);
            e.Graphics.DrawString(textContactS.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
            top += fHeight;

            e.Graphics.DrawString("Site_Tel:", font, new SolidBrush(Color.Black), left, top);
            e.Graphics.DrawString(textTelS.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
            top += fHeight;

            e.Graphics.DrawString("Site_Email:", font, new SolidBrush(Color.Black), left, top);
            e.Graphics.DrawString(textEmailS.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
            top += fHeight;

            e.Graphics.DrawString("Site_Postcode:", font, new SolidBrush(Color.Black), left, top);
            e.Graphics.DrawString(textPostCodeS.Text, font, new SolidBrush(Color.Black), left + (fHeight * 8), top);
        }

        /// <summary>
        /// Draws the right-hand summary box, listing each column header of listRet with its value
        /// from the first selected item.
        /// </summary>
        private void PrintSummary(PrintPageEventArgs e)
        {
            float left, top, fHeight16, fHeight, fRectWidth, fRectHeight;
            Font font;
            SolidBrush brush;
            fHeight16 = e.Graphics.MeasureString("2", new Font("Arial", 16)).Height;
            fHeight = e.Graphics.MeasureString("2", new Font("Arial", 8)).Height;
            // PageBounds.Right is an int, so the division truncates. The box starts at the
            // horizontal middle of the page, not at the middle of the margins.
            left = e.PageBounds.Right / 2;
            top = e.MarginBounds.Top + fHeight16;
            fRectWidth = e.MarginBounds.Width / 2 - fHeight;
            fRectHeight = (e.MarginBounds.Height - 2 * fHeight16) / 6;
            font = new Font("Arial", 8);
            brush = new SolidBrush(Color.Black);
            // The loop runs from column 1 to column count minus 2, so the first and the last
            // column are left out. With five columns, only columns 1 to 3 are printed.
            int iColumn = listRet.Columns.Count;
            e.Graphics.DrawRectangle(new Pen(Color.Black), left, top, fRectWidth, fRectHeight);
            left += fHeight / 2;
            top += fHeight / 2;
            for (int i = 1; i < iColumn - 1; i++)
            {
                e.Graphics.DrawString((listRet.Columns[i].Text) + ":", font, brush, left, top);
                // Needs at least one selected item in listRet, and that item needs a sub-item for
                // each printed column.
                e.Graphics.DrawString(listRet.SelectedItems[0].SubItems[i].Text,
                    font, brush, (left + fHeight16 * 5), top);
                top += fHeight;
            }
        }

        /// <summary>
        /// Draws the wire map in the left half of the page, below the top boxes. Each byte from
        /// GetDetailData is one row, with the pin label on the left and again on the right.
        /// </summary>
        private void PrintWireMap(PrintPageEventArgs e, string strFile)
        {
            Graphics dc = e.Graphics;
            float fNameHeight = e.Graphics.MeasureString("2", new Font("Arial", 10)).Height * 2;
            float fHeight16 = e.Graphics.MeasureString("2", new Font("Arial", 16)).Height;
            float fLeft = e.MarginBounds.Left;
            // Places the map below the top boxes: one base box height plus 2.3 times the doubled
            // Arial 10 line height, added to the top margin.
            float fTop = e.MarginBounds.Top + fNameHeight + 
                (e.MarginBounds.Height - fHeight16 * 2) / 6 + 1.3f * fNameHeight;
            int iIndex = 0;
            byte[] bMap;

            // These metrics come from the form's own Font property, not from the Arial 10 font
            // used for the labels. Twice the width of "8" is the gap between a label and the start
            // of a line, and half the height centres lines on the text rows.
            float fWidth8 = dc.MeasureString("8", Font).Width * 2;
            float fHeight8 = dc.MeasureString("8", Font).Height / 2;
            float fCenterLeft = fLeft, fCenterTop = fTop;
            // Horizontal distance from the left label column to the right label column, which is
            // half the margin width less four widths of "8".
            float fCenterRight = e.MarginBounds.Width / 2 - fWidth8 * 2 ;
            // Integer division: a margin height of 1000 gives a row spacing of 15.
            float fLineSpacing = e.MarginBounds.Height / 65;
            Font font = new Font("Arial", 10);

            // If GetDetailData returns null, nothing is drawn.
            bMap = GetDetailData((string)listRet.SelectedItems[0].Tag, 16, 8);
            if (bMap == null)
            {
                return;
            }

            float fTmpTop = fCenterTop, fTmpWidth = fCenterLeft;
            byte[] bPins;
            // The row order of the pin labels depends on the cable name. Cat and Class cables list
            // eight pins in the order 1,2,3,6,4,5,7,8, RG and Banana list two, and any other name
            // lists six.
            if (strFile.Contains("Cat") || strFile.Contains("Class"))
            {
                bPins = new byte[]{ 1, 2, 3, 6, 4, 5, 7, 8};
            }
            else if (strFile.Contains("RG") || strFile.Contains("Banana"))
            {
                bPins = new byte[] { 1, 2};
            }
            else
            {
                bPins = new byte[] { 1, 6, 2, 5, 3, 4 };
            }

            // Four colours, each shared by two consecutive rows.
            Color[] colors = new Color[]{
                Color.Orange, Color.Green, Color.Blue, Color.Brown};
            SolidBrush brush = new SolidBrush(Color.Black);
            foreach (byte bWire in bMap)
            {
                Pen pen = null;
                if (strFile.Contains("Cat") || strFile.Contains("Class"))
                {
                    // Rows 0-1 are orange, 2-3 green, 4-5 blue and 6-7 brown. Rows 0, 2, 5 and 6
                    // are dashed, and rows 1, 3, 4 and 7 are solid. Other cable names get a thin
                    // brown pen.
                    pen = new Pen(colors[iIndex / 2], 2);
                    if ((iIndex % 2 == 0 && iIndex != 4) || iIndex == 5)
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    }
                }
                else
                {
                    pen = new Pen(Color.Brown);
                }
                // A value of 0 prints both labels with no line between them.
                if (bWire == 0)
                {
                    // Only the open-wire branch checks the label table length. The other branches
                    // index bPins directly, so bMap must not have more entries than bPins.
                    if(iIndex < bPins.Count())
                    {
                        PointF tmpPoint = new PointF(fTmpWidth, fTmpTop);
                        dc.DrawString(bPins[iIndex].ToString(), font, brush, tmpPoint);
                        tmpPoint = new PointF(fTmpWidth + fCenterRight, fTmpTop);
                        dc.DrawString(bPins[iIndex].ToString(), font, brush, tmpPoint);
                    }
                    iIndex++;
                    fTmpTop += fLineSpacing;
                }
                else if (bWire == 9)
                {
                    // A value of 9 marks the left label with "-Z" and draws no line.
                    PointF tmpPoint = new PointF(fTmpWidth, fTmpTop);
                    dc.DrawString(bPins[iIndex].ToString() + "    -Z", font, brush, tmpPoint);
                    tmpPoint = new PointF(fTmpWidth + fCenterRight, fTmpTop);
                    dc.DrawString(bPins[iIndex].ToString(), font, brush, tmpPoint);
                    iIndex++;
                    fTmpTop += fLineSpacing;
                }
                else if (bWire < 9)
                {
                    // Values 1 to 8 draw a straight line to right-hand row bWire - 1. For example,
                    // row 2 with bWire 3 gives a horizontal line, and bWire 1 on the same row
                    // gives a diagonal line up to the first row.
                    PointF tmpPoint = new PointF(fTmpWidth, fTmpTop);
                    dc.DrawString(bPins[iIndex].ToString(), font, brush, tmpPoint);
                    dc.DrawLine(pen, (fTmpWidth + fWidth8), fTmpTop + fHeight8,
                       (fTmpWidth + fCenterRight - fWidth8), (fCenterTop + fHeight8 + (bWire - 1) * fLineSpacing));
                    tmpPoint = new PointF(fTmpWidth + fCenterRight, fTmpTop);
                    dc.DrawString(bPins[iIndex].ToString(), font, brush, tmpPoint);
                    fTmpTop += fLineSpacing;
                    iIndex++;
                }
                else
                {
                    // Two's complement of the byte gives the peer row, e.g. bWire 0xFE gives
                    // (byte)~0xFE = 1, plus 1 = 2. A row is only drawn with a loop back to its
                    // peer when the peer comes earlier (iPeer <= iIndex). Otherwise only the pin
                    // numbers are printed, so each pair is drawn once.
                    int iPeer = (byte)(~bWire) + 1;
                    PointF tmpPoint = new PointF(fTmpWidth, fTmpTop);
                    if (iPeer < iIndex + 1)
                    {
                        // The loop's vertical segment moves further right for each later row, so
                        // nested loops do not overlap. With row index 3 and fCenterRight - 4 *
                        // fWidth8 = 280, fX = 4 * 280 / 7 = 160.
                        float fX = (iIndex + 1) *
                            (fCenterRight - fWidth8 * 4) / 7;
                        dc.DrawString(bPins[iIndex].ToString(), font, brush, tmpPoint);
                        // Three segments draw the loop: out from this row's label to fX, up or
                        // down to the peer row, and back to the peer's label.
                        dc.DrawLine(pen, (fTmpWidth + fWidth8), fTmpTop + fHeight8,
                            (fTmpWidth + fX), fTmpTop + fHeight8);
                        dc.DrawLine(pen, (fTmpWidth + fX), fTmpTop + fHeight8,
                            (fTmpWidth + fX), (fCenterTop + fHeight8 + (iPeer - 1) * fLineSpacing));
                        dc.DrawLine(pen, (fTmpWidth + fX), (fCenterTop + fHeight8 + (iPeer - 1) * fLineSpacing),
                            (fTmpWidth + fWidth8), (fCenterTop + fHeight8 + (iPeer - 1) * fLineSpacing));
                        tmpPoint = new PointF(fTmpWidth + fCenterRight, fTmpTop);
                        dc.DrawString(bPins[iIndex].ToString(), font, brush, tmpPoint);
                    }
                    else
                    {
                        dc.DrawString(bPins[iIndex].ToString(), font, brush, tmpPoint);
                        tmpPoint = new PointF(fTmpWidth + fCenterRight, fTmpTop);
                        dc.DrawString(bPins[iIndex].ToString(), font, brush, tmpPoint);
                    }
                    fTmpTop += fLineSpacing;
                    iIndex++;
                }
                // A new pen is made for each row and disposed here once the row is drawn.
                pen.Dispose();
            }
            brush.Dispose();
            font.Dispose();
        }

        /// <summary>
        /// Lists the RF results from listRetSimple in the right half of the page under the summary
        /// box, one name and dB value per row.
        /// </summary>
        private void PrintRfTestInfo(PrintPageEventArgs e)
        {
            float fHeight, fRectWidth, fRectHeight, fWidth, fTop;
            Font font;
            fHeight = e.Graphics.MeasureString("2", new Font("Arial", 10)).Height;
            fWidth = e.PageBounds.Right / 2;
            // Two Arial 10 line heights, the same vertical offset the wire map uses.
            float fNameHeight = e.Graphics.MeasureString("2", new Font("Arial", 10)).Height * 2;
            float fHeight16 = e.Graphics.MeasureString("2", new Font("Arial", 16)).Height;
            fRectWidth = e.MarginBounds.Width / 2 - fHeight;
            fRectHeight = (e.MarginBounds.Height - fHeight16 * 2) / 6;
            // The box starts one base box height below the top margin plus two Arial 10 lines.
            fTop = e.MarginBounds.Top + fNameHeight + fRectHeight;
            font = new Font("Arial", 8);
            SolidBrush brush = new SolidBrush(Color.Black);
            int iItemCount = listRetSimple.Items.Count;
            // The border is drawn only when there are results. With an empty list, nothing is
            // drawn.
            if (iItemCount > 0)
            {
                e.Graphics.DrawRectangle(new Pen(Color.Black), fWidth, fTop,
                   fRectWidth, fRectHeight);
            }
            fWidth += fHeight / 2;
            fTop += fHeight / 2;
            for (int i = 0; i < iItemCount; i++)
            {
                e.Graphics.DrawString(listRetSimple.Items[i].SubItems[0].Text + "：",
                    font, brush, fWidth, fTop);
                // The value is padded to five characters before "dB", so "3.2" prints as "3.2  dB"
                // and the unit lines up for short values.
                e.Graphics.DrawString(listRetSimple.Items[i].SubItems[1].Text.PadRight(5) + "dB",
                    font, brush, fWidth + fHeight * 8, fTop);
                fTop += fHeight;
            }
        }

        /// <summary>
        /// Rebuilds _testItems as the list of test names for the given standard and cable type.
        /// </summary>
        private void InitTestItemList(string strFile, string strTestList)
        {
            // Empties the list first, so repeated calls do not add duplicates.
            while (_testItems.Count > 0)
            {
                _testItems.RemoveAt(0);
            }
            // ISO is checked first, so a list name containing both ISO and TIA gets the ISO set. A
            // name containing neither leaves _testItems empty. Cat3 and ClassC cables get a
            // shorter set: three ISO tests or two TIA tests, instead of eight or six.
            if (strTestList.Contains("ISO"))
            {
                if (strFile.Contains("Cat3") || strFile.Contains("ClassC"))
                {
                    _testItems.Add("Insertion Loss");
                    _testItems.Add("NEXT");
                    _testItems.Add("Return Loss");
                }
                else
                {
                    _testItems.Add("Insertion Loss");
                    _testItems.Add("NEXT");
                    _testItems.Add("PSNEXT");
                    _testItems.Add("ELFEXT");
                    _testItems.Add("PSELFEXT");
                    _testItems.Add("Return Loss");
                    _testItems.Add("ACR");
                    _testItems.Add("PSACR");
                }
            }
            else if (strTestList.Contains("TIA"))
            {
                if (strFile.Contains("Cat3") || strFile.Contains("ClassC"))
                {
                    _testItems.Add("Insertion Loss");
                    _testItems.Add("NEXT");
                }
                else
                {
                    _testItems.Add("Insertion Loss");
                    _testItems.Add("NEXT");
                    _testItems.Add("PSNEXT");
                    _testItems.Add("ELFEXT");
                    _testItems.Add("PSELFEXT");
                    _testItems.Add("Return Loss");
                }
            }
        }
        #endregion
    }
}
