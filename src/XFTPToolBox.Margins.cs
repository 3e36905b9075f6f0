/*
 * Fills the simple result list with one worst-case margin per measurement for the test row the
 * user clicks, and handles the summary, detail and print-preview actions for the selected row. A
 * click goes to ShowSimpleTestResult, which clears the list and routes to an ISO or TIA handler
 * using the file path in the row's Tag and the limit name in column 3. Each handler reads
 * consecutive fixed-size blocks of the result file with GetDetailData and parses them with
 * GetArrayData. It fetches matching limits from _strStdFile with GetLimitData, subtracts the two
 * with ShortArrayMinus, and shows the smallest difference divided by ten, coloured red when
 * negative. The handlers add rows in a fixed order and then address them by index, so the list
 * must be empty when they start.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using toolbox.Properties;

namespace toolbox
{
    public partial class XFTPToolBox : Form
    {
        /// <summary>
        /// Picks one of three block layouts from the file name. Cat3 or ClassC gives three rows,
        /// and Cat5 or ClassD gives eight. Any other name falls to the last branch, which also
        /// gives eight rows but uses the largest blocks. This method does not clear listRetSimple
        /// itself; it relies on ShowSimpleTestResult having done so, because each row is later
        /// reached by a fixed index from Items[0] to Items[7]. A null block or null limit array
        /// returns at once, leaving the rows already added on screen.
        /// </summary>
        private void HandleIsoFromPer(string strFile)
        {
            // The tests are case-sensitive substring checks made in order, so a name that contains
            // both Cat3 and Cat5 takes this first branch.
            if (strFile.Contains("Cat3") ||
                strFile.Contains("ClassC"))
            {
                // The first block starts at byte 56 of the file. Each later block starts where the
                // one before it ended, so nOffset is always 56 plus the sizes of all earlier
                // blocks.
                int nOffset = 56;
                // 128 bytes is 16 × 4 × 2, matching the 16 and the 4 passed to GetArrayData below
                // at two bytes per short.
                int nSize = 128;
                byte[] bytes = GetDetailData(strFile, nOffset, nSize);
                // A null block stops the whole handler here, before any row is added.
                if (bytes == null)
                    return;

                // The insertion-loss read passes false as its first flag, while every later read
                // in each branch passes true.
                short[] nValues = GetArrayData(bytes, 16, 4, false, false);
                // GetLimitData is given the same point count as GetArrayData, so the limit and
                // measured arrays have matching lengths for the subtraction.
                short[] nLimits = GetLimitData(_strStdFile, 16, "ISO_C_PER_ATT");
                if (nLimits == null)
                    return;

                // Limits come first here and the minimum is taken from nLimits afterwards. This is
                // the reverse of every later block, so for insertion loss the margin is limit
                // minus measured value.
                ShortArrayMinus(nLimits, nValues);

                listRetSimple.Items.Add("Insertion Loss");
                // Values are stored in tenths. A smallest entry of -15 shows as -1.5 and turns
                // red, while 0 shows as 0 and keeps the default colour.
                float nMinSpace = (float)nLimits.Min() / 10;
                // The row label added just above is SubItems[0], so this margin becomes
                // SubItems[1], which the colour code below addresses.
                listRetSimple.Items[0].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    // While UseItemStyleForSubItems is true, the ListView paints every subitem in
                    // the item's own style. It must be switched off before the red subitem colour
                    // can show.
                    listRetSimple.Items[0].UseItemStyleForSubItems = false;
                    listRetSimple.Items[0].SubItems[1].ForeColor = Color.Red;
                }

                // The second block starts at 56 + 128 = 184.
                nOffset += nSize;
                // 1212 is 101 × 6 × 2, matching the six-wide read below.
                nSize = 1212;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;

                nValues = GetArrayData(bytes, 101, 6, true, false);
                nLimits = GetLimitData(_strStdFile, 101, "ISO_C_PER_NEXT");
                if (nLimits == null)
                    return;

                // From this block on, the measured array is passed first and its minimum is
                // displayed, so the margin is measured value minus limit.
                ShortArrayMinus(nValues, nLimits);

                listRetSimple.Items.Add("NEXT");
                // The row index used below matches the order of the Add calls, so NEXT is always
                // row 1 in this branch.
                nMinSpace = (float)nValues.Min() / 10;
                listRetSimple.Items[1].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[1].UseItemStyleForSubItems = false;
                    listRetSimple.Items[1].SubItems[1].ForeColor = Color.Red;
                }

                // The third block starts at 184 + 1212 = 1396.
                nOffset += nSize;
                // 808 is 101 × 4 × 2.
                nSize = 808;
                bytes = GetDetailData(strFile, nOffset, nSize);
                nValues = GetArrayData(bytes, 101, 4, true, false);
                nLimits = GetLimitData(_strStdFile, 101, "ISO_C_PER_ECHO");
                if (nLimits == null)
                    return;

                ShortArrayMinus(nValues, nLimits);

                listRetSimple.Items.Add("Retrun Loss");
                nMinSpace = (float)nValues.Min() / 10;
                listRetSimple.Items[2].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[2].UseItemStyleForSubItems = false;
                    listRetSimple.Items[2].SubItems[1].ForeColor = Color.Red;
                }
            }
            else if (strFile.Contains("Cat5") ||
                     strFile.Contains("ClassD"))
            {
                // Offsets in this branch run 56, 856, 6592, 10416, 14240, 25712, 29536 and 35272,
                // each one the previous offset plus the previous size.
                int nOffset = 56;
                // 800 is 100 × 4 × 2.
                int nSize = 800;
                byte[] bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;

                short[] nValues = GetArrayData(bytes, 100, 4, false, false);
                short[] nLimits = GetLimitData(_strStdFile, 100, "ISO_D_PER_ATT");
                if (nLimits == null)
                    return;

                // As in the first branch, insertion loss subtracts in the reverse order and reads
                // its minimum from nLimits.
                ShortArrayMinus(nLimits, nValues);

                listRetSimple.Items.Add("Insertion Loss");
                float nMinSpace = (float)nLimits.Min() / 10;
                listRetSimple.Items[0].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[0].UseItemStyleForSubItems = false;
                    listRetSimple.Items[0].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                // 5736 is 478 × 6 × 2, matching the six-wide NEXT read.
                nSize = 5736;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;

                // shValues takes the role that nValues had above, while nLimits is reused for
                // every limit array in this branch.
                short[] shValues = GetArrayData(bytes, 478, 6, true, false);
                nLimits = GetLimitData(_strStdFile, 478, "ISO_D_PER_NEXT");
                if (nLimits == null)
                    return;

                ShortArrayMinus(shValues, nLimits);

                listRetSimple.Items.Add("NEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[1].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[1].UseItemStyleForSubItems = false;
                    listRetSimple.Items[1].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                // 3824 is 478 × 4 × 2.
                nSize = 3824;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 478, 4, true, false);
                // Each limit key is a separate entry in _strStdFile; a missing key yields null and
                // ends the handler, so later rows are not added.
                nLimits = GetLimitData(_strStdFile, 478, "ISO_D_PER_PSNEXT");
                if (nLimits == null)
                    return;

                ShortArrayMinus(shValues, nLimits);

                listRetSimple.Items.Add("PSNEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[2].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[2].UseItemStyleForSubItems = false;
                    listRetSimple.Items[2].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                // PSNEXT and this block have the same size, so this offset is 10416 + 3824 =
                // 14240.
                nSize = 3824;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 478, 4, true, false);
                nLimits = GetLimitData(_strStdFile, 478, "ISO_D_PER_ECHO");
                if (nLimits == null)
                    return;

                ShortArrayMinus(shValues, nLimits);

                listRetSimple.Items.Add("Retrun Loss");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[3].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[3].UseItemStyleForSubItems = false;
                    listRetSimple.Items[3].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                // 11472 is three times 3824. nOffset moves past the whole block, so the next read
                // starts at 25712.
                nSize = 11472;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                // The parameters are the same as in the neighbouring reads, so the displayed
                // minimum comes from the array GetArrayData builds from this block.
                shValues = GetArrayData(bytes, 478, 4, true, false);
                nLimits = GetLimitData(_strStdFile, 478, "ISO_D_PER_ELFEXT");
                if (nLimits == null)
                    return;

                ShortArrayMinus(shValues, nLimits);

                listRetSimple.Items.Add("ELFEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[4].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[4].UseItemStyleForSubItems = false;
                    listRetSimple.Items[4].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 3824;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 478, 4, true, false);
                nLimits = GetLimitData(_strStdFile, 478, "ISO_D_PER_PSELFEXT");
                if (nLimits == null)
                    return;

                ShortArrayMinus(shValues, nLimits);

                listRetSimple.Items.Add("PSELFEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[5].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[5].UseItemStyleForSubItems = false;
                    listRetSimple.Items[5].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                // This block reuses the 5736 size of the NEXT block and starts at 29536.
                nSize = 5736;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 478, 4, true, false);
                nLimits = GetLimitData(_strStdFile, 478, "ISO_D_PER_ACR");
                if (nLimits == null)
                    return;

                ShortArrayMinus(shValues, nLimits);

                // ACR and PSACR appear only in the ISO handler; the TIA handler stops after
                // PSELFEXT.
                listRetSimple.Items.Add("ACR");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[6].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[6].UseItemStyleForSubItems = false;
                    listRetSimple.Items[6].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 3824;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 478, 4, true, false);
                nLimits = GetLimitData(_strStdFile, 478, "ISO_D_PER_PSACR");
                if (nLimits == null)
                    return;

                ShortArrayMinus(shValues, nLimits);

                listRetSimple.Items.Add("PSACR");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[7].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[7].UseItemStyleForSubItems = false;
                    listRetSimple.Items[7].SubItems[1].ForeColor = Color.Red;
                }
            }
            else
            {
                // Any name not matched by the first two tests lands here. Offsets run 56, 2056,
                // 11392, 17616, 23840, 42512, 48736 and 58072.
                int nOffset = 56;
                // 2000 is 250 × 4 × 2.
                int nSize = 2000;
                byte[] bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;

                short[] shValues = GetArrayData(bytes, 250, 4, false, false);
                // Limit keys follow the branch: ISO_C in the first, ISO_D in the second and ISO_E
                // here.
                short[] shLimits = GetLimitData(_strStdFile, 250, "ISO_E_PER_ATT");
                if (shLimits == null)
                    return;

                // As in the other branches, insertion loss is limit minus measured value, and the
                // minimum is taken from shLimits.
                ShortArrayMinus(shLimits, shValues);

                listRetSimple.Items.Add("Insertion Loss");
                float nMinSpace = (float)shLimits.Min() / 10;
                listRetSimple.Items[0].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[0].UseItemStyleForSubItems = false;
                    listRetSimple.Items[0].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                // 9336 is 778 × 6 × 2.
                nSize = 9336;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;

                shValues = GetArrayData(bytes, 778, 6, true, false);
                shLimits = GetLimitData(_strStdFile, 778, "ISO_E_PER_NEXT");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shValues, shLimits);

                listRetSimple.Items.Add("NEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[1].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[1].UseItemStyleForSubItems = false;
                    listRetSimple.Items[1].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                // 6224 is 778 × 4 × 2.
                nSize = 6224;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 778, 4, true, false);
                shLimits = GetLimitData(_strStdFile, 778, "ISO_E_PER_PSNEXT");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shValues, shLimits);

                listRetSimple.Items.Add("PSNEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[2].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[2].UseItemStyleForSubItems = false;
                    listRetSimple.Items[2].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 6224;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 778, 4, true, false);
                shLimits = GetLimitData(_strStdFile, 778, "ISO_E_PER_ECHO");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shValues, shLimits);

                listRetSimple.Items.Add("Retrun Loss");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[3].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[3].UseItemStyleForSubItems = false;
                    listRetSimple.Items[3].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                // 18672 is three times 6224, so the next read starts at 23840 + 18672 = 42512.
                nSize = 18672;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 778, 4, true, false);
                shLimits = GetLimitData(_strStdFile, 778, "ISO_E_PER_ELFEXT");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shValues, shLimits);

                listRetSimple.Items.Add("ELFEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[4].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[4].UseItemStyleForSubItems = false;
                    listRetSimple.Items[4].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 6224;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 778, 4, true, false);
                shLimits = GetLimitData(_strStdFile, 778, "ISO_E_PER_PSELFEXT");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shValues, shLimits);

                listRetSimple.Items.Add("PSELFEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[5].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[5].UseItemStyleForSubItems = false;
                    listRetSimple.Items[5].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                // This block reuses the 9336 size of the NEXT block.
                nSize = 9336;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 778, 4, true, false);
                shLimits = GetLimitData(_strStdFile, 778, "ISO_E_PER_ACR");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shValues, shLimits);

                listRetSimple.Items.Add("ACR");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[6].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[6].UseItemStyleForSubItems = false;
                    listRetSimple.Items[6].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 6224;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 778, 4, true, false);
                shLimits = GetLimitData(_strStdFile, 778, "ISO_E_PER_PSACR");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shValues, shLimits);

                listRetSimple.Items.Add("PSACR");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[7].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[7].UseItemStyleForSubItems = false;
                    listRetSimple.Items[7].SubItems[1].ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Uses the same block offsets, sizes and subtraction order as HandleIsoFromPer, but with
        /// TIA_3, TIA_5 and TIA_6 limit keys and fewer rows. It adds two rows for Cat3 or ClassC
        /// and six rows for every other name, with no ACR or PSACR rows. Because the first blocks
        /// line up exactly with the ISO handler, both handlers read the same file layout. Only the
        /// limits and the number of rows differ.
        /// </summary>
        private void HandleTiaFromPer(string strFile)
        {
            // Clearing here as well as in ShowSimpleTestResult keeps the fixed indices 0 to 5
            // valid even when this handler starts from a list that still holds rows.
            listRetSimple.Items.Clear();
            if (strFile.Contains("Cat3") ||
                strFile.Contains("ClassC"))
            {
                int nOffset = 56;
                int nSize = 128;
                byte[] bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;

                short[] nValues = GetArrayData(bytes, 16, 4, false, false);
                short[] nLimits = GetLimitData(_strStdFile, 16, "TIA_3_PER_ATT");
                if (nLimits == null)
                    return;

                // Insertion loss again puts limits first and reads its minimum from nLimits; every
                // later block puts the measured array first.
                ShortArrayMinus(nLimits, nValues);

                listRetSimple.Items.Add("Insertion Loss");
                float nMinSpace = (float)nLimits.Min() / 10;
                listRetSimple.Items[0].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[0].UseItemStyleForSubItems = false;
                    listRetSimple.Items[0].SubItems[1].ForeColor = Color.Red;
                }

                // Only the first two blocks, at offsets 56 and 184, are read for this layout.
                nOffset += nSize;
                nSize = 1212;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;

                nValues = GetArrayData(bytes, 101, 6, true, false);
                nLimits = GetLimitData(_strStdFile, 101, "TIA_3_PER_NEXT");
                if (nLimits == null)
                    return;

                ShortArrayMinus(nValues, nLimits);

                listRetSimple.Items.Add("NEXT");
                nMinSpace = (float)nValues.Min() / 10;
                listRetSimple.Items[1].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[1].UseItemStyleForSubItems = false;
                    listRetSimple.Items[1].SubItems[1].ForeColor = Color.Red;
                }
            }
            else if (strFile.Contains("Cat5") ||
                     strFile.Contains("ClassD"))
            {
                // Offsets run 56, 856, 6592, 10416, 14240 and 25712, the same as the first six in
                // the ISO Cat5 branch.
                int nOffset = 56;
                int nSize = 800;
                byte[] bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;

                short[] nValues = GetArrayData(bytes, 100, 4, false, false);
                short[] nLimits = GetLimitData(_strStdFile, 100, "TIA_5_PER_ATT");
                if (nLimits == null)
                    return;

                ShortArrayMinus(nLimits, nValues);

                listRetSimple.Items.Add("Insertion Loss");
                float nMinSpace = (float)nLimits.Min() / 10;
                listRetSimple.Items[0].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[0].UseItemStyleForSubItems = false;
                    listRetSimple.Items[0].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 5736;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;

                short[] shValues = GetArrayData(bytes, 478, 6, true, false);
                nLimits = GetLimitData(_strStdFile, 478, "TIA_5_PER_NEXT");
                if (nLimits == null)
                    return;

                ShortArrayMinus(shValues, nLimits);

                listRetSimple.Items.Add("NEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[1].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[1].UseItemStyleForSubItems = false;
                    listRetSimple.Items[1].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 3824;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 478, 4, true, false);
                nLimits = GetLimitData(_strStdFile, 478, "TIA_5_PER_PSNEXT");
                if (nLimits == null)
                    return;

                ShortArrayMinus(shValues, nLimits);

                listRetSimple.Items.Add("PSNEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[2].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[2].UseItemStyleForSubItems = false;
                    listRetSimple.Items[2].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 3824;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 478, 4, true, false);
                nLimits = GetLimitData(_strStdFile, 478, "TIA_5_PER_ECHO");
                if (nLimits == null)
                    return;

                ShortArrayMinus(shValues, nLimits);

                listRetSimple.Items.Add("Retrun Loss");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[3].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[3].UseItemStyleForSubItems = false;
                    listRetSimple.Items[3].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                // 11472 is three times 3824. nOffset skips the whole block before the PSELFEXT
                // read at 25712.
                nSize = 11472;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 478, 4, true, false);
                nLimits = GetLimitData(_strStdFile, 478, "TIA_5_PER_ELFEXT");
                if (nLimits == null)
                    return;

                ShortArrayMinus(shValues, nLimits);

                listRetSimple.Items.Add("ELFEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[4].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[4].UseItemStyleForSubItems = false;
                    listRetSimple.Items[4].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 3824;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 478, 4, true, false);
                nLimits = GetLimitData(_strStdFile, 478, "TIA_5_PER_PSELFEXT");
                if (nLimits == null)
                    return;

                ShortArrayMinus(shValues, nLimits);

                listRetSimple.Items.Add("PSELFEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[5].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[5].UseItemStyleForSubItems = false;
                    listRetSimple.Items[5].SubItems[1].ForeColor = Color.Red;
                }
            }
            else
            {
                // This is the fallback for every name without Cat3, ClassC, Cat5 or ClassD.
                // Offsets run 56, 2056, 11392, 17616, 23840 and 42512.
                int nOffset = 56;
                int nSize = 2000;
                byte[] bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;

                short[] shValues = GetArrayData(bytes, 250, 4, false, false);
                short[] shLimits = GetLimitData(_strStdFile, 250, "TIA_6_PER_ATT");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shLimits, shValues);

                listRetSimple.Items.Add("Insertion Loss");
                float nMinSpace = (float)shLimits.Min() / 10;
                listRetSimple.Items[0].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[0].UseItemStyleForSubItems = false;
                    listRetSimple.Items[0].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 9336;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;

                shValues = GetArrayData(bytes, 778, 6, true, false);
                shLimits = GetLimitData(_strStdFile, 778, "TIA_6_PER_NEXT");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shValues, shLimits);

                listRetSimple.Items.Add("NEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[1].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[1].UseItemStyleForSubItems = false;
                    listRetSimple.Items[1].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 6224;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 778, 4, true, false);
                shLimits = GetLimitData(_strStdFile, 778, "TIA_6_PER_PSNEXT");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shValues, shLimits);

                listRetSimple.Items.Add("PSNEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[2].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[2].UseItemStyleForSubItems = false;
                    listRetSimple.Items[2].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 6224;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 778, 4, true, false);
                shLimits = GetLimitData(_strStdFile, 778, "TIA_6_PER_ECHO");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shValues, shLimits);

                listRetSimple.Items.Add("Retrun Loss");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[3].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[3].UseItemStyleForSubItems = false;
                    listRetSimple.Items[3].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                // 18672 is three times 6224.
                nSize = 18672;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 778, 4, true, false);
                shLimits = GetLimitData(_strStdFile, 778, "TIA_6_PER_ELFEXT");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shValues, shLimits);

                listRetSimple.Items.Add("ELFEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[4].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[4].UseItemStyleForSubItems = false;
                    listRetSimple.Items[4].SubItems[1].ForeColor = Color.Red;
                }

                nOffset += nSize;
                nSize = 6224;
                bytes = GetDetailData(strFile, nOffset, nSize);
                if (bytes == null)
                    return;
                shValues = GetArrayData(bytes, 778, 4, true, false);
                shLimits = GetLimitData(_strStdFile, 778, "TIA_6_PER_PSELFEXT");
                if (shLimits == null)
                    return;

                ShortArrayMinus(shValues, shLimits);

                listRetSimple.Items.Add("PSELFEXT");
                nMinSpace = (float)shValues.Min() / 10;
                listRetSimple.Items[5].SubItems.Add(nMinSpace.ToString());
                if (nMinSpace < 0.0f)
                {
                    listRetSimple.Items[5].UseItemStyleForSubItems = false;
                    listRetSimple.Items[5].SubItems[1].ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Routes on the exact text of column 3 of the clicked row. Only ISO11801 and TIA568B lead
        /// to a handler; any other text leaves listRetSimple empty.
        /// </summary>
        private void HandleChaStd(string strFile, int nIndex)
        {            
            if ("ISO11801" == listRet.Items[nIndex].SubItems[3].Text)
            {
                HandleIsoFromCha(strFile);
            }
            else if ("TIA568B" == listRet.Items[nIndex].SubItems[3].Text)
            {
                HandleTiaFromCha(strFile);
            }
        }

        /// <summary>
        /// Uses the same exact-text routing as HandleChaStd, but sends the file to the handlers
        /// that read its blocks from offset 56.
        /// </summary>
        private void HandlePerStd(string strFile, int nIndex)
        {
            if ("ISO11801" == listRet.Items[nIndex].SubItems[3].Text)
            {
                HandleIsoFromPer(strFile);
            }
            else if ("TIA568B" == listRet.Items[nIndex].SubItems[3].Text)
            {
                HandleTiaFromPer(strFile);
            }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate bracket the whole refill, so the list redraws once. The row's
        /// Tag holds the result file path. CHA is tested before PER, so a path holding both goes to
        /// the CHA handlers. A path with neither, or without Cat or Class, leaves the list empty.
        /// </summary>
        private void ShowSimpleTestResult(int nIndex)
        {
            listRetSimple.BeginUpdate();
            // Clearing first is what lets every handler address its rows as Items[0] upward.
            listRetSimple.Items.Clear();

            string strFile = (string)listRet.Items[nIndex].Tag;
            if (strFile.Contains("CHA") &&
                (strFile.Contains("Cat") ||
                 strFile.Contains("Class")))
            {
                HandleChaStd(strFile, nIndex);
            }
            else if(strFile.Contains("PER") && (strFile.Contains("Cat") || strFile.Contains("Class")))
            {
                HandlePerStd(strFile, nIndex);
            }

            listRetSimple.EndUpdate();
        }

        private void listRet_MouseClick(object sender, MouseEventArgs e)
        {
            // HitTest maps the click point to the row under it, and that row's index selects the
            // file and limit shown.
            ListViewHitTestInfo info = listRet.HitTest(e.X, e.Y);
            ShowSimpleTestResult(info.Item.Index);
        }

        /// <summary>
        /// Opens one modal info dialog for the first selected row only; the break at the end of the
        /// loop stops after that row.
        /// </summary>
        private void btnSum_Click(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection collection = listRet.SelectedItems;
            string strResName = "";
            if (collection.Count == 0)
                return;

            foreach (ListViewItem item in collection)
            {
                // Column 1 of the row supplies the name shown in the dialog title.
                strResName = item.SubItems[1].Text;
                // A row whose limit column equals Resources.UNDEF ends the handler without any
                // dialog.
                if (Resources.UNDEF == item.SubItems[3].Text)
                    return;

                // Tag checks run in order: RG or Banana first, then Tel. Any other path gets the
                // SummaryForm, so a path containing both RG and Tel opens the RGForm.
                if (((string)item.Tag).Contains("RG") || ((string)item.Tag).Contains("Banana"))
                {
                    // The new form is kept in the formRG field and replaces any earlier one;
                    // ShowDialog blocks until the user closes it.
                    formRG = new RGForm();
                    formRG.FileName = (string)item.Tag;
                    formRG.Text = "Wire Info - " + strResName;
                    formRG.ShowDialog();
                }
                else if (((string)item.Tag).Contains("Tel"))
                {
                    // The Tel path follows the same pattern, using the formTel field.
                    formTel = new TelForm();
                    formTel.FileName = (string)item.Tag;
                    formTel.Text = "Wire Info - " + strResName;
                    formTel.ShowDialog();
                }
                else
                {
                    // The fallback dialog receives the same file path and title format as the
                    // other two.
                    formSumm = new SummaryForm();
                    formSumm.FileName = (string)item.Tag;
                    formSumm.Text = "Wire Info - " + strResName;
                    formSumm.ShowDialog();
                }

                break;
            }
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection collection = listRet.SelectedItems;
            if (collection.Count == 0)
                return;

            // One DetailForm is created up front and disposed at the end whether or not it was
            // shown. A form shown with ShowDialog is not disposed when it closes.
            DetailForm dlgForm = new DetailForm();
            string strResName = "";
            foreach (ListViewItem item in collection)
            {
                dlgForm.FileName = (string)item.Tag;
                // The limit name from column 3 is passed to the form and also used for the ISO or
                // TIA test below.
                dlgForm.TestLimit = item.SubItems[3].Text;
                strResName = item.SubItems[1].Text;
                // Only a row whose column 5 reads exactly Pass gets a chart; any other text breaks
                // out of the loop and nothing is shown.
                if ("Pass" != item.SubItems[5].Text)
                    break;

                // The chart also needs a file name containing Cat or Class and a limit name
                // containing ISO or TIA; otherwise the loop ends without a dialog.
                if ((dlgForm.FileName.Contains("Cat") || dlgForm.FileName.Contains("Class")) &&
                    (dlgForm.TestLimit.Contains("ISO") || dlgForm.TestLimit.Contains("TIA")))
                {
                    dlgForm.Text = "Chart - " + strResName;
                    dlgForm.ShowDialog();
                }

                // As in btnSum_Click, only the first selected row is ever used.
                break;
            }
            dlgForm.Dispose();
        }

        /// <summary>
        /// Refuses to open without a selected row, disposing both objects before returning.
        /// Otherwise it attaches pd_PrintPage to draw the pages and selects the printer's paper
        /// named exactly A4 if the printer lists one, keeping the printer's default paper
        /// otherwise. It then shows the preview modally and disposes both objects once the preview
        /// closes.
        /// </summary>
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintPreviewDialog pd = new PrintPreviewDialog();
            PrintDocument doc = new PrintDocument();
            if (listRet.SelectedItems.Count == 0)
            {
                // The objects were already created above, so this early return must dispose them
                // itself.
                CustomMessageBoxDlg.Show("Please choose a test item");
                pd.Dispose();
                doc.Dispose();
                return;
            }
            // The handler must be attached before the preview opens, because the preview asks the
            // document to render its pages when it is shown.
            doc.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            // PaperSizes comes from doc.PrinterSettings, which refers to the default printer, so
            // both the list and the A4 match depend on the machine.
            foreach (PaperSize paperSize in doc.PrinterSettings.PaperSizes)
            {
                // The match is an exact, case-sensitive comparison on the paper name.
                if (paperSize.PaperName.Equals("A4"))
                {
                    doc.DefaultPageSettings.PaperSize = paperSize;
                    break;
                }
            }
            pd.Document = doc;
            pd.ShowIcon = false;
            pd.StartPosition = FormStartPosition.CenterScreen;
            pd.ShowDialog();
            // Dispose runs only after ShowDialog returns, because the preview needs the document
            // while it is open.
            pd.Dispose();
            doc.Dispose();
        }
    }
}
