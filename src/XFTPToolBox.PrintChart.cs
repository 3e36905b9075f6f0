/*
 * Draws one chart of a limit curve and its measured curves into a rectangle of a Graphics surface.
 * The method first fixes the chart's look, then picks a branch from three substring tests on its
 * arguments (limit family, link type, category) and one exact match on strItem. Each branch sets
 * the chart range and frequency array and then runs the same loading loop with its own constants.
 * That loop puts the limit row from _strStdFile in row 0 and the measured rows from strFile after
 * it, all in the shared field _datTest. ShowChart runs only once every row has loaded; any failed
 * read returns false before drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace toolbox
{
    public partial class XFTPToolBox : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds a SimChart in the rectangle fLeft, fTop, fWidth, fHeight of dc, fills _datTest
        /// with one limit row and then the measured rows for strItem, and draws them. The limit
        /// family comes from strTestLimit (ISO, otherwise TIA). Channel or permanent link depends
        /// on whether strFile contains "CHA". The category comes from "Cat3"/"ClassC", then
        /// "Cat5"/"ClassD", otherwise the default branch. Returns false as soon as one limit or
        /// measured curve cannot be read, or when no branch matches strItem. strFile and
        /// strTestLimit must not be null, because Contains is called on them.
        /// </summary>
        private bool PrintChartViewByType(Graphics dc, string strFile, string strTestLimit, string strItem, float fLeft, float fTop, float fWidth, float fHeight)
        {
            // The chart is tied to dc and the given rectangle here, but nothing is drawn until
            // ShowChart at the end receives the same dc together with the loaded rows.
            SimChart scChart = new SimChart(dc, fLeft, fTop, fWidth, fHeight);
            // Every category branch below calls SetCoord again with 16, 100 or 250 as the second
            // argument, so this first range is always replaced before the chart is drawn.
            scChart.SetCoord(1, 250, -20, 100);
            // The unit counts and unit texts set here are shared by all branches; no branch below
            // changes them.
            scChart.SetUnitCount(5, 6);
            scChart.SetUnitText("MHz", "dB");
            // The three colours are set once for every item and category; the branches below only
            // change the range, the frequency array and the data.
            scChart.BackGround = Color.White;
            scChart.ColorText = Color.Black;
            scChart.ColorFrame = Color.Black;
            // Cleared so that an item no branch below matches is not drawn from a previous call.
            _datTest = null;
            // string.Contains is an ordinal, case-sensitive test, so "iso" or "Iso" does not match
            // and goes to the second family below, which uses the TIA_ limit keys.
            if (strTestLimit.Contains("ISO"))
            {
                // An ordinal, case-sensitive substring test: any strFile without "CHA" takes the
                // else branch, which reads the _PER_ limit keys instead of the _CHA_ ones.
                if (strFile.Contains("CHA"))
                {
                    // Sets the range for the Cat3/ClassC case before the category is known; the
                    // Cat5/ClassD and default branches override it with 100 and 250.
                    scChart.SetCoord(1, 16, -20, 100);
                    // This NEXT frequency table serves every item in this category except
                    // Insertion Loss, which replaces it with its own table just below.
                    scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_C_NEXT_FREQ"));
                    // Cat3/ClassC is tested before Cat5/ClassD, so a name that contains both
                    // tokens takes this branch. A name with neither goes to the default branch.
                    if (strFile.Contains("Cat3") || strFile.Contains("ClassC"))
                    {
                        // The == on strings compares ordinally and is case-sensitive, so
                        // "insertion loss" does not match and, in this category, ends up in the
                        // fallback branch that loads echo data.
                        if ("Insertion Loss" == strItem)
                        {
                            // Overrides the NEXT frequency array set above, so for this item the
                            // chart gets the frequencies from the ISO_C_ATT_FREQ table.
                            scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_C_ATT_FREQ"));
                            // The Insertion Loss rows start at byte 56 of strFile. Each later item
                            // in this category starts where the previous item's rows end.
                            int iIndex = 56, iCount = 16;
                            // Bytes per row: 16 shorts of 2 bytes each give 32 bytes, the amount
                            // asked of GetDetailData and copied by Buffer.BlockCopy.
                            int iLength = iCount * 2;
                            // One limit row plus four measured rows. So four reads of 32 bytes
                            // follow, ending at 56 + 4 × 32 = 184, where the NEXT rows of this
                            // category begin.
                            int iTotal = 5;
                            // This buffer is only used until row 0 assigns the array returned by
                            // GetLimitData to temp. After that, the measured rows are copied into
                            // that returned array.
                            short[] temp = new short[iCount];
                            // All rows are allocated before any read. If a read fails part way,
                            // _datTest keeps the rows already filled and zero-filled rows after
                            // them.
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            // Row 0 is always the limit, so a missing limit returns false before
                            // any measured data is read from strFile.
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    // The measured rows for k = 1 to 4 come from bytes 56, 88, 120
                                    // and 152, each 32 bytes long.
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    // Buffer.BlockCopy copies raw bytes, so each pair is read as a
                                    // short in the machine's native byte order. The line array
                                    // must hold at least 32 bytes, and temp at least 16 shorts, or
                                    // the copy throws ArgumentException.
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    // Moves to the next row: after the first read iIndex goes from
                                    // 56 to 88.
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Replaces temp with the returned array, which must hold at
                                    // least 16 shorts. The conversion loop reads 16 entries and
                                    // the later copies write 32 bytes into it.
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_C_CHA_ATT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    // The divisor is a float: temp[i] / 10 on its own
                                    // would be integer division and drop the tenths. Stored values
                                    // are tenths of a dB, so 235 becomes 23.5 and -15 becomes
                                    // -1.5. This holds for the limit row and the measured rows
                                    // alike.
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == strItem)
                        {
                            // NEXT rows start at 184, right after the four Insertion Loss rows: 56
                            // + 4 × 32 = 184.
                            int iIndex = 184, iCount = 101;
                            // 101 shorts × 2 = 202 bytes per row.
                            int iLength = iCount * 2;
                            // One limit row and six measured rows, so six reads of 202 bytes run
                            // from 184 up to 184 + 6 × 202 = 1396.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    // Rows k = 1 to 6 come from bytes 184, 386, 588, 790, 992 and
                                    // 1194.
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        // Returning here keeps _datTest with the limit and any
                                        // rows read before; the chart is not drawn.
                                        return false;
                                    }
                                    // line must hold at least 202 bytes and temp at least 101
                                    // shorts; a shorter array makes Buffer.BlockCopy throw.
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Row 0 comes from the standards file under "ISO_C_CHA_NEXT",
                                    // with 101 values to match the measured rows.
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_C_CHA_NEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else
                        {
                            // Every strItem other than the two names above lands here, including
                            // misspelt ones. Its rows start at 1396 = 184 + 6 × 202, after the
                            // NEXT rows.
                            int iIndex = 1396, iCount = 101;
                            int iLength = iCount * 2;
                            // One limit row and four measured rows of 202 bytes, read from 1396,
                            // 1598, 1800 and 2002.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    // Reads use strFile, while the limit comes from _strStdFile,
                                    // so both files must be present for this item to draw.
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Whatever name strItem has in this fallback, row 0 is always
                                    // the "ISO_C_CHA_ECHO" limit.
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_C_CHA_ECHO");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    // Same scaling as the other rows: a stored 120 becomes 12.0,
                                    // and a stored -7 becomes -0.7.
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                    }
                    else if (strFile.Contains("Cat5") || strFile.Contains("ClassD"))
                    {
                        // The range is reset with 100 as the second argument for this category,
                        // replacing the 16 set above for the Cat3/ClassC case.
                        scChart.SetCoord(1, 100, -20, 100);
                        // Default frequency array for the items below; only Insertion Loss swaps
                        // it out.
                        scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_D_NEXT_FREQ"));
                        // Unlike the Cat3/ClassC case, this category has no fallback: a strItem
                        // not in the list below leaves _datTest null and the method returns false.
                        if ("Insertion Loss" == strItem)
                        {
                            // Insertion Loss uses the ISO_D_ATT_FREQ table instead of the NEXT
                            // table set just above.
                            scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_D_ATT_FREQ"));
                            // Rows start at byte 56, as for every category's Insertion Loss; 100
                            // shorts give 200 bytes per row.
                            int iIndex = 56, iCount = 100;
                            int iLength = iCount * 2;
                            // One limit row and four measured rows, read from 56, 256, 456 and 656
                            // and ending at 856, where NEXT begins.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    // Each call asks for exactly iLength bytes at the current
                                    // iIndex; a null result ends the method with false.
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // The limit array must hold at least 100 shorts. The later
                                    // copies write 200 bytes into it, and the scaling loop reads
                                    // 100 entries.
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_CHA_ATT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == strItem)
                        {
                            // NEXT starts at 856 = 56 + 4 × 200, after the Insertion Loss rows;
                            // 478 shorts make 956 bytes per row.
                            int iIndex = 856, iCount = 478;
                            int iLength = iCount * 2;
                            // One limit row and six measured rows, read from 856, 1812, 2768,
                            // 3724, 4680 and 5636 and ending at 6592.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    // If any of the six reads returns null, the method returns
                                    // false and does not draw the rows already loaded.
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    // Each copy fills all 478 shorts of temp, so no value from the
                                    // previous row survives into the next one.
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Row 0 reads "ISO_D_CHA_NEXT"; its 478 values line up with
                                    // the 478 measured points per row.
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_CHA_NEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == strItem)
                        {
                            // PSNEXT starts at 6592 = 856 + 6 × 956, right after the six NEXT
                            // rows.
                            int iIndex = 6592, iCount = 478;
                            int iLength = iCount * 2;
                            // One limit row and four measured rows at 6592, 7548, 8504 and 9460,
                            // ending at 10416.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_D_CHA_PSNEXT"; a null result returns false
                                    // before strFile is read.
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_CHA_PSNEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == strItem)
                        {
                            // Return Loss starts at 10416 = 6592 + 4 × 956, after the four PSNEXT
                            // rows.
                            int iIndex = 10416, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 10416, 11372, 12328 and 13284, ending at
                            // 14240.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // For "Return Loss" the limit key uses the ECHO name,
                                    // "ISO_D_CHA_ECHO".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_CHA_ECHO");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == strItem)
                        {
                            // ELFEXT starts at 14240 = 10416 + 4 × 956, after the Return Loss
                            // rows.
                            int iIndex = 14240, iCount = 478;
                            int iLength = iCount * 2;
                            // Thirteen rows: the limit plus twelve measured rows of 956 bytes.
                            // Together these run 12 × 956 = 11472 bytes, from 14240 to 25712.
                            int iTotal = 13;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    // The twelfth and last read starts at 14240 + 11 × 956 =
                                    // 24756.
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Row 0 of the thirteen is the "ISO_D_CHA_ELFEXT" limit; the
                                    // twelve rows after it come from strFile.
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_CHA_ELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == strItem)
                        {
                            // PSELFEXT starts at 25712 = 14240 + 12 × 956, after the twelve ELFEXT
                            // rows.
                            int iIndex = 25712, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 25712, 26668, 27624 and 28580, ending at
                            // 29536.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_D_CHA_PSELFEXT", with 478 values like the
                                    // measured rows.
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_CHA_PSELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("ACR" == strItem)
                        {
                            // ACR starts at 29536 = 25712 + 4 × 956, after the PSELFEXT rows.
                            int iIndex = 29536, iCount = 478;
                            int iLength = iCount * 2;
                            // Six measured rows at 29536, 30492, 31448, 32404, 33360 and 34316,
                            // ending at 35272.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_D_CHA_ACR".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_CHA_ACR");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSACR" == strItem)
                        {
                            // PSACR starts at 35272 = 29536 + 6 × 956, the last item in this
                            // category's layout.
                            int iIndex = 35272, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 35272, 36228, 37184 and 38140; the last one
                            // ends at 39096.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_D_CHA_PSACR".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_CHA_PSACR");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Default branch for any strFile with neither the Cat3/ClassC nor the
                        // Cat5/ClassD tokens. It sets the range with 250, the same value as the
                        // first SetCoord call.
                        scChart.SetCoord(1, 250, -20, 100);
                        // Frequency table for every item here except Insertion Loss.
                        scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_E_NEXT_FREQ"));
                        // As in the Cat5/ClassD case, a strItem not listed below leaves _datTest
                        // null, so the method returns false.
                        if ("Insertion Loss" == strItem)
                        {
                            // Insertion Loss gets the ISO_E_ATT_FREQ table instead.
                            scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_E_ATT_FREQ"));
                            // Rows start at byte 56; 250 shorts give 500 bytes per row.
                            int iIndex = 56, iCount = 250;
                            int iLength = iCount * 2;
                            // Four measured rows at 56, 556, 1056 and 1556, ending at 2056, where
                            // NEXT begins.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    // A null here returns false with _datTest already allocated
                                    // and partly filled.
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // The limit array must hold at least 250 shorts, since 500
                                    // bytes are copied into it for each measured row.
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_CHA_ATT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == strItem)
                        {
                            // NEXT starts at 2056 = 56 + 4 × 500; 778 shorts make 1556 bytes per
                            // row.
                            int iIndex = 2056, iCount = 778;
                            int iLength = iCount * 2;
                            // Six measured rows at 2056, 3612, 5168, 6724, 8280 and 9836, ending
                            // at 11392.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    // line needs at least 1556 bytes; a shorter array makes
                                    // Buffer.BlockCopy throw rather than return false.
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_CHA_NEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_CHA_NEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == strItem)
                        {
                            // PSNEXT starts at 11392 = 2056 + 6 × 1556.
                            int iIndex = 11392, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 11392, 12948, 14504 and 16060, ending at
                            // 17616.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_CHA_PSNEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_CHA_PSNEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == strItem)
                        {
                            // Return Loss starts at 17616 = 11392 + 4 × 1556.
                            int iIndex = 17616, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 17616, 19172, 20728 and 22284, ending at
                            // 23840.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // The Return Loss limit is read under the ECHO key
                                    // "ISO_E_CHA_ECHO".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_CHA_ECHO");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == strItem)
                        {
                            // ELFEXT starts at 23840 = 17616 + 4 × 1556.
                            int iIndex = 23840, iCount = 778;
                            int iLength = iCount * 2;
                            // Limit plus twelve measured rows of 1556 bytes, 18672 bytes in all,
                            // from 23840 to 42512; the last read starts at 40956.
                            int iTotal = 13;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_CHA_ELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_CHA_ELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == strItem)
                        {
                            // PSELFEXT starts at 42512 = 23840 + 12 × 1556.
                            int iIndex = 42512, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 42512, 44068, 45624 and 47180, ending at
                            // 48736.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_CHA_PSELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_CHA_PSELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("ACR" == strItem)
                        {
                            // ACR starts at 48736 = 42512 + 4 × 1556.
                            int iIndex = 48736, iCount = 778;
                            int iLength = iCount * 2;
                            // Six measured rows at 48736, 50292, 51848, 53404, 54960 and 56516,
                            // ending at 58072.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_CHA_ACR".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_CHA_ACR");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSACR" == strItem)
                        {
                            // PSACR starts at 58072 = 48736 + 6 × 1556, the last item in this
                            // category.
                            int iIndex = 58072, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 58072, 59628, 61184 and 62740; the last one
                            // ends at 64296.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_CHA_PSACR".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_CHA_PSACR");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The ISO permanent-link side repeats the channel tree with the same ranges,
                    // frequency tables and byte offsets; only the limit keys change from _CHA_ to
                    // _PER_.
                    if (strFile.Contains("Cat3") || strFile.Contains("ClassC"))
                    {
                        // Same 16 as in the channel Cat3/ClassC case; here it is set inside the
                        // category test, not before it.
                        scChart.SetCoord(1, 16, -20, 100);
                        // Default frequency array for this category; Insertion Loss replaces it
                        // just below.
                        scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_C_NEXT_FREQ"));
                        // As in the channel Cat3/ClassC case, anything other than these two names
                        // falls to the final else and loads echo data.
                        if ("Insertion Loss" == strItem)
                        {
                            // Swaps in the ISO_C_ATT_FREQ table for Insertion Loss only.
                            scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_C_ATT_FREQ"));
                            // Same layout as the channel case: rows of 16 shorts (32 bytes)
                            // starting at byte 56.
                            int iIndex = 56, iCount = 16;
                            int iLength = iCount * 2;
                            // Four measured rows at 56, 88, 120 and 152, ending at 184.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    // Reads from strFile while the limit came from _strStdFile;
                                    // either read failing gives false.
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Permanent-link limit key "ISO_C_PER_ATT"; the measured rows
                                    // share the channel offsets.
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_C_PER_ATT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == strItem)
                        {
                            // NEXT rows start at 184 = 56 + 4 × 32, as in the channel case; 101
                            // shorts per row.
                            int iIndex = 184, iCount = 101;
                            int iLength = iCount * 2;
                            // Six measured rows of 202 bytes at 184, 386, 588, 790, 992 and 1194,
                            // ending at 1396.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_C_PER_NEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_C_PER_NEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else
                        {
                            // Fallback for every other strItem in this category; its rows start at
                            // 1396 = 184 + 6 × 202.
                            int iIndex = 1396, iCount = 101;
                            int iLength = iCount * 2;
                            // Four measured rows at 1396, 1598, 1800 and 2002.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Row 0 always uses "ISO_C_PER_ECHO" here, whatever strItem
                                    // says.
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_C_PER_ECHO");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                    }
                    else if (strFile.Contains("Cat5") || strFile.Contains("ClassD"))
                    {
                        // Range reset with 100 for this category.
                        scChart.SetCoord(1, 100, -20, 100);
                        // Default frequency array here; only Insertion Loss uses another one.
                        scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_D_NEXT_FREQ"));
                        // No fallback in this category: an unlisted strItem leaves _datTest null
                        // and the method returns false.
                        if ("Insertion Loss" == strItem)
                        {
                            // Insertion Loss switches to the ISO_D_ATT_FREQ table.
                            scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_D_ATT_FREQ"));
                            // 100 shorts per row, 200 bytes, starting at 56.
                            int iIndex = 56, iCount = 100;
                            int iLength = iCount * 2;
                            // Four measured rows at 56, 256, 456 and 656, ending at 856.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_D_PER_ATT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_PER_ATT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == strItem)
                        {
                            // NEXT starts at 856; 478 shorts give 956 bytes per row.
                            int iIndex = 856, iCount = 478;
                            int iLength = iCount * 2;
                            // Six measured rows at 856, 1812, 2768, 3724, 4680 and 5636.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_D_PER_NEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_PER_NEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == strItem)
                        {
                            // PSNEXT starts at 6592 = 856 + 6 × 956.
                            int iIndex = 6592, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 6592, 7548, 8504 and 9460.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_D_PER_PSNEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_PER_PSNEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == strItem)
                        {
                            // Return Loss starts at 10416 = 6592 + 4 × 956.
                            int iIndex = 10416, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 10416, 11372, 12328 and 13284.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // The Return Loss limit uses the ECHO key "ISO_D_PER_ECHO".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_PER_ECHO");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == strItem)
                        {
                            // ELFEXT starts at 14240 = 10416 + 4 × 956.
                            int iIndex = 14240, iCount = 478;
                            int iLength = iCount * 2;
                            // Limit plus twelve measured rows, from 14240 to 25712; the last read
                            // starts at 24756.
                            int iTotal = 13;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_D_PER_ELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_PER_ELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == strItem)
                        {
                            // PSELFEXT starts at 25712 = 14240 + 12 × 956.
                            int iIndex = 25712, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 25712, 26668, 27624 and 28580.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_D_PER_PSELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_PER_PSELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("ACR" == strItem)
                        {
                            // ACR starts at 29536 = 25712 + 4 × 956.
                            int iIndex = 29536, iCount = 478;
                            int iLength = iCount * 2;
                            // Six measured rows at 29536, 30492, 31448, 32404, 33360 and 34316.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_D_PER_ACR".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_PER_ACR");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSACR" == strItem)
                        {
                            // PSACR starts at 35272 = 29536 + 6 × 956.
                            int iIndex = 35272, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 35272, 36228, 37184 and 38140.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_D_PER_PSACR".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_D_PER_PSACR");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Default category for the permanent link: any strFile with neither the
                        // Cat3/ClassC nor the Cat5/ClassD tokens. The range is set with 250.
                        scChart.SetCoord(1, 250, -20, 100);
                        // Frequency array for every item below except Insertion Loss.
                        scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_E_NEXT_FREQ"));
                        // An unlisted strItem leaves _datTest null, so the method returns false.
                        if ("Insertion Loss" == strItem)
                        {
                            // Insertion Loss switches to the ISO_E_ATT_FREQ table.
                            scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_E_ATT_FREQ"));
                            // 250 shorts per row, 500 bytes, starting at 56.
                            int iIndex = 56, iCount = 250;
                            int iLength = iCount * 2;
                            // Four measured rows at 56, 556, 1056 and 1556, ending at 2056.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_PER_ATT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_PER_ATT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == strItem)
                        {
                            // NEXT starts at 2056; 778 shorts give 1556 bytes per row.
                            int iIndex = 2056, iCount = 778;
                            int iLength = iCount * 2;
                            // Six measured rows at 2056, 3612, 5168, 6724, 8280 and 9836.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_PER_NEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_PER_NEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == strItem)
                        {
                            // PSNEXT starts at 11392 = 2056 + 6 × 1556.
                            int iIndex = 11392, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 11392, 12948, 14504 and 16060.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_PER_PSNEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_PER_PSNEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == strItem)
                        {
                            // Return Loss starts at 17616 = 11392 + 4 × 1556.
                            int iIndex = 17616, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 17616, 19172, 20728 and 22284.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_PER_ECHO" for the Return Loss item.
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_PER_ECHO");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == strItem)
                        {
                            // ELFEXT starts at 23840 = 17616 + 4 × 1556.
                            int iIndex = 23840, iCount = 778;
                            int iLength = iCount * 2;
                            // Limit plus twelve measured rows, 23840 to 42512; the last read
                            // starts at 40956.
                            int iTotal = 13;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_PER_ELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_PER_ELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == strItem)
                        {
                            // PSELFEXT starts at 42512 = 23840 + 12 × 1556.
                            int iIndex = 42512, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 42512, 44068, 45624 and 47180.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_PER_PSELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_PER_PSELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("ACR" == strItem)
                        {
                            // ACR starts at 48736 = 42512 + 4 × 1556.
                            int iIndex = 48736, iCount = 778;
                            int iLength = iCount * 2;
                            // Six measured rows at 48736, 50292, 51848, 53404, 54960 and 56516.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_PER_ACR".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_PER_ACR");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSACR" == strItem)
                        {
                            // PSACR starts at 58072 = 48736 + 6 × 1556.
                            int iIndex = 58072, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 58072, 59628, 61184 and 62740, ending at
                            // 64296.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "ISO_E_PER_PSACR".
                                    temp = GetLimitData(_strStdFile, iCount, "ISO_E_PER_PSACR");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The second family, reached by any strTestLimit without "ISO". It uses the same
                // ranges, frequency keys and offsets, but loads TIA_ limit keys and offers fewer
                // items.
                if (strFile.Contains("CHA"))
                {
                    // This category lists only Insertion Loss and NEXT and has no fallback. Any
                    // other strItem leaves _datTest null and the method returns false.
                    if (strFile.Contains("Cat3") || strFile.Contains("ClassC"))
                    {
                        // Range and frequency arrays come from the same calls and keys as the
                        // first family's Cat3/ClassC case.
                        scChart.SetCoord(1, 16, -20, 100);
                        // The frequency keys keep the ISO_ names in this family too; only the
                        // limit keys change.
                        scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_C_NEXT_FREQ"));
                        if ("Insertion Loss" == strItem)
                        {
                            // Insertion Loss switches to the ISO_C_ATT_FREQ table.
                            scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_C_ATT_FREQ"));
                            // 16 shorts, 32 bytes per row, from byte 56.
                            int iIndex = 56, iCount = 16;
                            int iLength = iCount * 2;
                            // Four measured rows at 56, 88, 120 and 152.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    // A null here ends the method with false before ShowChart.
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_3_CHA_ATT", with 16 values.
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_3_CHA_ATT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == strItem)
                        {
                            // NEXT starts at 184 = 56 + 4 × 32; 101 shorts per row.
                            int iIndex = 184, iCount = 101;
                            int iLength = iCount * 2;
                            // Six measured rows of 202 bytes at 184, 386, 588, 790, 992 and 1194.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_3_CHA_NEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_3_CHA_NEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                    }
                    else if (strFile.Contains("Cat5") || strFile.Contains("ClassD"))
                    {
                        // Range reset with 100 for this category.
                        scChart.SetCoord(1, 100, -20, 100);
                        // Frequency array for every item below except Insertion Loss.
                        scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_D_NEXT_FREQ"));
                        // Only six items are listed here: "ACR" and "PSACR" have no branch in this
                        // family, so they leave _datTest null and the method returns false.
                        if ("Insertion Loss" == strItem)
                        {
                            // Insertion Loss switches to the ISO_D_ATT_FREQ table.
                            scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_D_ATT_FREQ"));
                            // 100 shorts, 200 bytes per row, from byte 56.
                            int iIndex = 56, iCount = 100;
                            int iLength = iCount * 2;
                            // Four measured rows at 56, 256, 456 and 656.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_5_CHA_ATT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_5_CHA_ATT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == strItem)
                        {
                            // NEXT starts at 856 = 56 + 4 × 200; 478 shorts give 956 bytes.
                            int iIndex = 856, iCount = 478;
                            int iLength = iCount * 2;
                            // Six measured rows at 856, 1812, 2768, 3724, 4680 and 5636.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_5_CHA_NEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_5_CHA_NEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == strItem)
                        {
                            // PSNEXT starts at 6592 = 856 + 6 × 956.
                            int iIndex = 6592, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 6592, 7548, 8504 and 9460.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_5_CHA_PSNEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_5_CHA_PSNEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == strItem)
                        {
                            // Return Loss starts at 10416 = 6592 + 4 × 956.
                            int iIndex = 10416, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 10416, 11372, 12328 and 13284.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Return Loss reads the ECHO limit "TIA_5_CHA_ECHO".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_5_CHA_ECHO");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == strItem)
                        {
                            // ELFEXT starts at 14240 = 10416 + 4 × 956.
                            int iIndex = 14240, iCount = 478;
                            int iLength = iCount * 2;
                            // Limit plus twelve measured rows, from 14240 to 25712; the last read
                            // starts at 24756.
                            int iTotal = 13;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_5_CHA_ELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_5_CHA_ELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == strItem)
                        {
                            // PSELFEXT starts at 25712 = 14240 + 12 × 956.
                            int iIndex = 25712, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 25712, 26668, 27624 and 28580.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_5_CHA_PSELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_5_CHA_PSELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Default category in this family; the range is set with 250.
                        scChart.SetCoord(1, 250, -20, 100);
                        // Frequency array for every item below except Insertion Loss.
                        scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_E_NEXT_FREQ"));
                        // As in the Cat5/ClassD case, "ACR" and "PSACR" have no branch here and
                        // return false.
                        if ("Insertion Loss" == strItem)
                        {
                            // Insertion Loss switches to the ISO_E_ATT_FREQ table.
                            scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_E_ATT_FREQ"));
                            // 250 shorts, 500 bytes per row, from byte 56.
                            int iIndex = 56, iCount = 250;
                            int iLength = iCount * 2;
                            // Four measured rows at 56, 556, 1056 and 1556.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_6_CHA_ATT", with 250 values.
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_6_CHA_ATT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == strItem)
                        {
                            // NEXT starts at 2056 = 56 + 4 × 500; 778 shorts give 1556 bytes.
                            int iIndex = 2056, iCount = 778;
                            int iLength = iCount * 2;
                            // Six measured rows at 2056, 3612, 5168, 6724, 8280 and 9836.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_6_CHA_NEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_6_CHA_NEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == strItem)
                        {
                            // PSNEXT starts at 11392 = 2056 + 6 × 1556.
                            int iIndex = 11392, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 11392, 12948, 14504 and 16060.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_6_CHA_PSNEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_6_CHA_PSNEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == strItem)
                        {
                            // Return Loss starts at 17616 = 11392 + 4 × 1556.
                            int iIndex = 17616, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 17616, 19172, 20728 and 22284.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_6_CHA_ECHO".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_6_CHA_ECHO");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == strItem)
                        {
                            // ELFEXT starts at 23840 = 17616 + 4 × 1556.
                            int iIndex = 23840, iCount = 778;
                            int iLength = iCount * 2;
                            // Limit plus twelve measured rows, 23840 to 42512; the last read
                            // starts at 40956.
                            int iTotal = 13;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_6_CHA_ELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_6_CHA_ELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == strItem)
                        {
                            // PSELFEXT starts at 42512 = 23840 + 12 × 1556.
                            int iIndex = 42512, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 42512, 44068, 45624 and 47180.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_6_CHA_PSELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_6_CHA_PSELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Permanent-link side of this family: the same tree as the channel side above,
                    // with _PER_ limit keys.
                    if (strFile.Contains("Cat3") || strFile.Contains("ClassC"))
                    {
                        // Range set with 16 for this category.
                        scChart.SetCoord(1, 16, -20, 100);
                        // Frequency array for NEXT; Insertion Loss swaps it.
                        scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_C_NEXT_FREQ"));
                        // Only two items here; any other strItem returns false through the null
                        // check at the end.
                        if ("Insertion Loss" == strItem)
                        {
                            // Insertion Loss switches to the ISO_C_ATT_FREQ table.
                            scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_C_ATT_FREQ"));
                            // 16 shorts, 32 bytes per row, from byte 56.
                            int iIndex = 56, iCount = 16;
                            int iLength = iCount * 2;
                            // Four measured rows at 56, 88, 120 and 152.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_3_PER_ATT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_3_PER_ATT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == strItem)
                        {
                            // NEXT starts at 184; 101 shorts per row.
                            int iIndex = 184, iCount = 101;
                            int iLength = iCount * 2;
                            // Six measured rows of 202 bytes at 184, 386, 588, 790, 992 and 1194.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_3_PER_NEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_3_PER_NEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                    }
                    else if (strFile.Contains("Cat5") || strFile.Contains("ClassD"))
                    {
                        // Range reset with 100 for this category.
                        scChart.SetCoord(1, 100, -20, 100);
                        // Frequency array for all items below except Insertion Loss.
                        scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_D_NEXT_FREQ"));
                        // "ACR" and "PSACR" have no branch here and return false.
                        if ("Insertion Loss" == strItem)
                        {
                            // Insertion Loss switches to the ISO_D_ATT_FREQ table.
                            scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_D_ATT_FREQ"));
                            // 100 shorts, 200 bytes per row, from byte 56.
                            int iIndex = 56, iCount = 100;
                            int iLength = iCount * 2;
                            // Four measured rows at 56, 256, 456 and 656.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_5_PER_ATT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_5_PER_ATT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == strItem)
                        {
                            // NEXT starts at 856; 478 shorts, 956 bytes per row.
                            int iIndex = 856, iCount = 478;
                            int iLength = iCount * 2;
                            // Six measured rows at 856, 1812, 2768, 3724, 4680 and 5636.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_5_PER_NEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_5_PER_NEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == strItem)
                        {
                            // PSNEXT starts at 6592 = 856 + 6 × 956.
                            int iIndex = 6592, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 6592, 7548, 8504 and 9460.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_5_PER_PSNEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_5_PER_PSNEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == strItem)
                        {
                            // Return Loss starts at 10416 = 6592 + 4 × 956.
                            int iIndex = 10416, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 10416, 11372, 12328 and 13284.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_5_PER_ECHO".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_5_PER_ECHO");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == strItem)
                        {
                            // ELFEXT starts at 14240 = 10416 + 4 × 956.
                            int iIndex = 14240, iCount = 478;
                            int iLength = iCount * 2;
                            // Limit plus twelve measured rows, 14240 to 25712; the last read
                            // starts at 24756.
                            int iTotal = 13;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_5_PER_ELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_5_PER_ELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == strItem)
                        {
                            // PSELFEXT starts at 25712 = 14240 + 12 × 956.
                            int iIndex = 25712, iCount = 478;
                            int iLength = iCount * 2;
                            // Four measured rows at 25712, 26668, 27624 and 28580.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_5_PER_PSELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_5_PER_PSELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Last default category: a strTestLimit without "ISO", a strFile without
                        // "CHA", and neither category token. The range is set with 250.
                        scChart.SetCoord(1, 250, -20, 100);
                        // Frequency array for all items below except Insertion Loss.
                        scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_E_NEXT_FREQ"));
                        // "ACR" and "PSACR" have no branch here either and return false.
                        if ("Insertion Loss" == strItem)
                        {
                            // Insertion Loss switches to the ISO_E_ATT_FREQ table.
                            scChart.SetFreqArray(GetFreq(_strStdFile, "ISO_E_ATT_FREQ"));
                            // 250 shorts, 500 bytes per row, from byte 56.
                            int iIndex = 56, iCount = 250;
                            int iLength = iCount * 2;
                            // Four measured rows at 56, 556, 1056 and 1556.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_6_PER_ATT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_6_PER_ATT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == strItem)
                        {
                            // NEXT starts at 2056; 778 shorts, 1556 bytes per row.
                            int iIndex = 2056, iCount = 778;
                            int iLength = iCount * 2;
                            // Six measured rows at 2056, 3612, 5168, 6724, 8280 and 9836.
                            int iTotal = 7;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_6_PER_NEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_6_PER_NEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == strItem)
                        {
                            // PSNEXT starts at 11392 = 2056 + 6 × 1556.
                            int iIndex = 11392, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 11392, 12948, 14504 and 16060.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_6_PER_PSNEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_6_PER_PSNEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == strItem)
                        {
                            // Return Loss starts at 17616 = 11392 + 4 × 1556.
                            int iIndex = 17616, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 17616, 19172, 20728 and 22284.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_6_PER_ECHO".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_6_PER_ECHO");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == strItem)
                        {
                            // ELFEXT starts at 23840 = 17616 + 4 × 1556.
                            int iIndex = 23840, iCount = 778;
                            int iLength = iCount * 2;
                            // Limit plus twelve measured rows, 23840 to 42512; the last read
                            // starts at 40956.
                            int iTotal = 13;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_6_PER_ELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_6_PER_ELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == strItem)
                        {
                            // PSELFEXT starts at 42512 = 23840 + 12 × 1556, the last item this
                            // family loads.
                            int iIndex = 42512, iCount = 778;
                            int iLength = iCount * 2;
                            // Four measured rows at 42512, 44068, 45624 and 47180, ending at
                            // 48736.
                            int iTotal = 5;
                            short[] temp = new short[iCount];
                            _datTest = new float[iTotal][];
                            for (int i = 0; i < iTotal; i++)
                            {
                                _datTest[i] = new float[iCount];
                            }
                            for (int k = 0; k < iTotal; k++)
                            {
                                if (k != 0)
                                {
                                    byte[] line = GetDetailData(strFile, iIndex, iLength);
                                    if (line == null)
                                    {
                                        return false;
                                    }
                                    Buffer.BlockCopy(line, 0, temp, 0, iLength);
                                    iIndex += iLength;
                                }
                                else
                                {
                                    // Limit key "TIA_6_PER_PSELFEXT".
                                    temp = GetLimitData(_strStdFile, iCount, "TIA_6_PER_PSELFEXT");
                                    if (temp == null)
                                    {
                                        return false;
                                    }
                                }
                                for (int i = 0; i < iCount; i++)
                                {
                                    _datTest[k][i] = temp[i] / 10.0f;
                                }
                            }
                        }
                    }
                }
            }
            // An item that no branch matched leaves _datTest empty: nothing was loaded.
            if (_datTest == null)
            {
                // Reached only when strItem matched no branch. Every branch that matches either
                // fills _datTest or returns false earlier, so this path leaves the chart undrawn.
                return false;
            }
            // Gets the whole jagged array: row 0 is the limit and the rest are measured curves,
            // each as long as the frequency array chosen above. _datTest keeps these rows after
            // the method returns.
            scChart.ShowChart(dc, _datTest);
            // True means every row of the chosen item was read and drawn; nothing here checks the
            // values themselves.
            return true;
        }
    }
}
