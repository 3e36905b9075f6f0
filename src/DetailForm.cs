/*
 * Charts one measurement at a time from a binary detail file, drawing the measured pair curves
 * against a limit curve read from standard.ini beside the executable. The caller sets TestLimit
 * and FileName before the form loads, and Load fills the type combo from those two strings.
 * Committing a type rebuilds the all-ticked pair list. ShowProfileByType then sets the chart range
 * and frequency array, reads the limit row and the measured rows into _datTest, copies them into
 * _datTmp and draws. Unticking a pair nulls its row in _datTmp and ticking copies it back from
 * _datTest; the Paint handler and the direct draw both hand _datTmp to the SimChart.
 */
namespace toolbox
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for DetailForm.
    /// </summary>
    public class DetailForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// The chart is drawn on this PictureBox. InitChart binds chartView to it, its Paint event
        /// redraws _datTmp, and ShowCheckedCurves also draws on it directly through its window
        /// handle.
        /// </summary>
        private System.Windows.Forms.PictureBox picChart;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Created once by InitChart and kept for the life of the form. Each load in
        /// ShowProfileByType changes its range and frequency array before any data is read. After a
        /// load that stops on a failed read, it therefore keeps the new measurement's settings
        /// while _datTmp holds no rows.
        /// </summary>
        private SimChart chartView;
        /// <summary>
        /// Path of the detail file passed to XFTPToolBox.GetDetailData. Its text also steers
        /// InitFormCtrl and ShowProfileByType. Containing CHA selects the channel limits, otherwise
        /// the permanent ones. Containing Cat3 or ClassC, else Cat5 or ClassD, else neither,
        /// selects the category. These are case-sensitive substring tests on the whole string, so a
        /// folder name that contains one of these words counts as well.
        /// </summary>
        private string _fileName;
        /// <summary>
        /// Selects the limit family. Any value containing ISO selects the ISO_ limit keys and the
        /// longer combo lists. Every other value, an empty string included, selects the TIA_ limit
        /// keys. A null value makes Contains throw when it is first tested.
        /// </summary>
        private string _testLimit;
        /// <summary>
        /// Full path of standard.ini in the executable's folder, set once in the constructor. Every
        /// limit row and frequency array is read from this file by key; the detail file supplies
        /// only the measured rows.
        /// </summary>
        private string _fileStd;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comboType;
        /// <summary>
        /// Every row of the current measurement as loaded. Row 0 is the limit, and rows 1 to nTotal
        /// - 1 are the measured pairs in the order they sit in the detail file. Ticks never change
        /// it, so it is the source a re-ticked row is copied back from.
        /// </summary>
        private float[][] _datTest;
        /// <summary>
        /// The rows handed to the chart. It has the same shape as _datTest, but a row is null while
        /// its pair is unticked. Row 0, the limit, has no list entry and so is never nulled. It is
        /// null from the moment InitTestItem clears it until a load finishes without a failed read.
        /// </summary>
        private float[][] _datTmp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lsItem;
        /// <summary>
        /// Set and cleared only by InitTestItem. While it is true, lsItem_ItemChecked returns
        /// before touching _datTmp or redrawing.
        /// </summary>
        private bool _bInitSwitch;

        /// <summary>
        /// No data is read here; nothing is loaded until the user commits a type in the combo,
        /// because the properties that choose the data are set by the caller only after
        /// construction.
        /// </summary>
        public DetailForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Must follow InitializeComponent, which creates picChart; the SimChart is bound to
            // that control and would otherwise get a null reference.
            InitChart();
            // Keeps the executable path up to and including its last backslash, so for a path
            // ending in \bin\app.exe the result ends in \bin\ and the next line makes
            // \bin\standard.ini. With no backslash, LastIndexOf gives -1, the kept length becomes
            // 0, and only the bare file name is left, which then resolves against the current
            // directory.
            _fileStd = Application.ExecutablePath.Substring(0, (Application.ExecutablePath.LastIndexOf("\\")+1));
            _fileStd += "standard.ini";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when Dispose is called explicitly with
            // disposing true; on the finalizer path only the base class runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form release comes last on both paths, after the designer container has
            // been disposed.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.picChart = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lsItem = new System.Windows.Forms.ListView();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChart)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.picChart);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(457, 312);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Chart";
            // 
            // picChart
            // 
            this.picChart.Location = new System.Drawing.Point(6, 17);
            this.picChart.Name = "picChart";
            this.picChart.Size = new System.Drawing.Size(438, 289);
            this.picChart.TabIndex = 0;
            this.picChart.TabStop = false;
            this.picChart.Paint += new System.Windows.Forms.PaintEventHandler(this.picChart_Paint);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(495, 294);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboType);
            this.groupBox3.Location = new System.Drawing.Point(471, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(125, 52);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Type";
            // 
            // comboType
            // 
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.FormattingEnabled = true;
            this.comboType.Location = new System.Drawing.Point(11, 20);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(108, 20);
            this.comboType.TabIndex = 0;
            this.comboType.SelectionChangeCommitted += new System.EventHandler(this.comboType_SelectionChangeCommitted);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lsItem);
            this.groupBox1.Location = new System.Drawing.Point(469, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(111, 218);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Item";
            // 
            // lsItem
            // 
            this.lsItem.CheckBoxes = true;
            this.lsItem.Location = new System.Drawing.Point(11, 20);
            this.lsItem.Name = "lsItem";
            this.lsItem.Size = new System.Drawing.Size(92, 192);
            this.lsItem.TabIndex = 0;
            this.lsItem.UseCompatibleStateImageBehavior = false;
            this.lsItem.View = System.Windows.Forms.View.List;
            this.lsItem.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsItem_ItemChecked);
            // 
            // DetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 332);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DetailForm";
            this.Load += new System.EventHandler(this.DetailForm_Load);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picChart)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Binds the SimChart to picChart and gives it a complete starting setup before any data
        /// exists. A Paint that arrives before any type is chosen then finds ranges, unit counts
        /// and unit texts already set.
        /// </summary>
        private void InitChart()
        {
            chartView = new SimChart( this.picChart);
			// Starting ranges are 0 to 250 and -20 to 100. Each load replaces them:
			// ShowProfileByType passes 1 to 16, 1 to 100 or 1 to 250 by category and always keeps
			// -20 to 100.
			chartView.SetCoord( 0, 250, -20, 100);
			// Set only here; no later call in this form changes them, so the 16, 100 and 250
			// ranges set per category all use these same counts.
			chartView.SetUnitCount( 5, 6);
			// Also set only here, so the same two texts hold for every category and type.
			chartView.SetUnitText( "MHz", "dB");
        }

        /// <summary>
        /// Fills the type combo from _testLimit and _fileName. It runs from Load, so both
        /// properties must be set before the form is shown, or Contains throws a
        /// NullReferenceException. Four lists are possible: ISO with Cat3 or ClassC gets 3 types,
        /// other ISO gets 8, non-ISO with Cat3 or ClassC gets 2, and other non-ISO gets 6. Every
        /// entry reaches a loading branch in ShowProfileByType, whose category tests are the same.
        /// </summary>
        private void InitFormCtrl()
        {
            // Clearing first means a second call replaces the list rather than appending a second
            // copy of every entry.
            comboType.Items.Clear();
            // Case-sensitive: a value holding iso in lower case gets the non-ISO lists, and
            // ShowProfileByType then uses the TIA keys for it too.
            if (_testLimit.Contains("ISO"))
            {
                // The same Cat3 or ClassC test that ShowProfileByType uses. Cat5, Cat6 and any
                // unrecognised category all share the longer list here; they are told apart only
                // when the data loads.
                if (_fileName.Contains("Cat3") || _fileName.Contains("ClassC"))
                {
                    // These display strings double as keys. ShowProfileByType and InitTestItem
                    // compare them with == against exactly this text, so an entry spelled
                    // differently here would match no loading branch.
                    comboType.Items.Add("Insertion Loss");
                    comboType.Items.Add("NEXT");
                    // In the ISO Cat3 loading branches, Return Loss has no name test of its own;
                    // it is reached through the final else after Insertion Loss and NEXT.
                    comboType.Items.Add("Return Loss");
                }else
                {
                    comboType.Items.Add("Insertion Loss");
                    comboType.Items.Add("NEXT");
                    comboType.Items.Add("PSNEXT");
                    comboType.Items.Add("ELFEXT");
                    comboType.Items.Add("PSELFEXT");
                    comboType.Items.Add("Return Loss");
                    // ACR and PSACR appear only in the ISO list. The TIA loading branches have no
                    // code for them, and their list must not offer them.
                    comboType.Items.Add("ACR");
                    comboType.Items.Add("PSACR");
                }
            }
            else
            {
                // The non-ISO path uses the same category split, so it stays in step with the TIA
                // branches of ShowProfileByType.
                if (_fileName.Contains("Cat3") || _fileName.Contains("ClassC"))
                {
                    // Just two types. The TIA Cat3 loading branches handle exactly Insertion Loss
                    // and NEXT and have no final else.
                    comboType.Items.Add("Insertion Loss");
                    comboType.Items.Add("NEXT");
                }
                else
                {
                    // The same six as the ISO list without ACR and PSACR, matching the six types
                    // handled by the TIA Cat5 and Cat6 loading branches.
                    comboType.Items.Add("Insertion Loss");
                    comboType.Items.Add("NEXT");
                    comboType.Items.Add("PSNEXT");
                    comboType.Items.Add("ELFEXT");
                    comboType.Items.Add("PSELFEXT");
                    comboType.Items.Add("Return Loss");
                }
            }
        }
        /// <summary>
        /// Only closes the dialog. The form shows data and writes nothing back, so there is no
        /// result to save.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Read at Load and again at every committed selection, not copied. Changing it after Load
        /// alters which limit keys a later load uses, while the combo keeps the list built at Load.
        /// </summary>
        public string TestLimit
        {
            get { return _testLimit; }
            set { _testLimit = value; }
        }
        /// <summary>
        /// Read at Load, at every committed selection and by every detail read. A new value after
        /// Load changes which file and branch the next selection uses, while the combo list stays
        /// as built from the old value.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Paint draws _datTmp, as ShowCheckedCurves does, so a repaint keeps hidden pairs hidden.
        /// </summary>
        private void picChart_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // _datTmp is null until a measurement has been chosen, so paints that arrive before
            // that pass null to ShowChart.
            this.chartView.ShowChart(e.Graphics, _datTmp);

        }


        /// <summary>
        /// The combo is not filled in the constructor because the caller sets TestLimit and
        /// FileName only after construction, and InitFormCtrl reads both.
        /// </summary>
        private void DetailForm_Load(object sender, System.EventArgs e)
        {
            this.InitFormCtrl();
        }

        /// <summary>
        /// This draws _datTmp, so hidden pairs are left out. It draws straight onto the control's
        /// window outside the Paint cycle; a repaint draws the same rows.
        /// </summary>
        private void ShowCheckedCurves()
        {
            // A new Graphics for the control's window is made on each call, so the curves change
            // at once after a tick or a load instead of waiting for the next repaint.
            Graphics gGraphics = Graphics.FromHwnd(picChart.Handle);
            chartView.ShowChart(gGraphics, _datTmp);
            // Released at once because a Graphics from FromHwnd is owned by this method; the one
            // passed to the Paint handler belongs to the framework instead.
            gGraphics.Dispose();
        }
        /// <summary>
        /// Loads the measurement at combo index nIndex and draws it. The branches form a tree:
        /// limit family (ISO or not), then channel (CHA in the file name) or permanent, then
        /// category, then type. Every leaf runs the same steps with its own numbers: set the
        /// frequency array, allocate nTotal rows of nLimitLen floats, take row 0 from the limit
        /// file and rows 1 onward from the detail file, and divide each value by 10. Channel and
        /// permanent leaves differ only in the limit key.
        /// </summary>
        private void ShowProfileByType(int nIndex)
        {
            // A SelectedIndex of -1 means nothing is selected; no load happens, and _datTest and
            // the chart settings keep their current values.
            if (nIndex == -1)
            {
                return;
            }
            // The same case-sensitive test as InitFormCtrl, so the branch taken matches the list
            // the combo was filled from, as long as TestLimit has not changed since Load.
            if (_testLimit.Contains("ISO"))
            {
                /* ISO Limit */
                if (_fileName.Contains("CHA"))
                {
                    /* Channel NEXT */
                    if (_fileName.Contains("Cat3") || _fileName.Contains("ClassC"))
                    {
                        /* Cat3 */
                        this.chartView.SetCoord(1, 16, -20, 100);
                        // Sets the frequency array used by every type of this category except
                        // Insertion Loss, whose branch below replaces it with the ATT array.
                        this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_C_NEXT_FREQ"));
                        // Type dispatch compares the combo text at nIndex, not the index itself,
                        // because one index names different types in different lists. For example,
                        // index 2 is Return Loss in the ISO Cat3 list but PSNEXT in the longer
                        // lists.
                        if ("Insertion Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Insertion Loss */
                            int nOffset = 56;
                            // 16 values per row, each stored as a 2-byte short in the detail file.
                            // With nTotal 5 the four detail reads sit at bytes 56, 88, 120 and
                            // 152, ending at 184, which is exactly where the NEXT block below
                            // begins.
                            int nLimitLen = 16;
                            // Byte count of one row: two bytes per short, matching the short[]
                            // buffer the bytes are copied into. Here 16 × 2 = 32.
                            int nLen = nLimitLen * 2;
                            // One limit row plus four measured rows, one for each entry of the
                            // four-pair list InitTestItem builds for Insertion Loss.
                            int nTotal = 5;
                            // Pre-sized buffer for the detail reads. On the first pass it is
                            // replaced by the array GetLimitData returns, and later reads are
                            // copied into that returned array.
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            // A new array replaces the previous measurement. _datTmp stays empty
                            // until the copy at the end of the method.
                            _datTest = new float[nTotal][];
                            // Replaces the NEXT frequency array set just before the type test, so
                            // for Insertion Loss the SimChart holds ISO_C_ATT_FREQ when the rows
                            // are drawn.
                            this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_C_ATT_FREQ"));
                            // All rows are allocated up front; their number is fixed by nTotal,
                            // not by how many reads succeed.
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            // Rows are filled strictly in order, row 0 from the limit file and
                            // then each detail row, since nOffset advances only after a successful
                            // read.
                            for (int i = 0; i < nTotal; i++)
                            {
                                // Row 0 is the only row not read from the detail file. The offset
                                // does not move on that pass, so the first detail read starts at
                                // the block's start offset, 56 here.
                                if (i != 0)
                                {
                                    // Asks for nLen bytes at nOffset. Only a null return is
                                    // checked here; what the call does with a missing or too-short
                                    // file is decided inside XFTPToolBox.
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        // A failed read stops here. The rows not yet read stay at
                                        // zero in _datTest, and _datTmp stays empty, so the next
                                        // repaint shows no curves.
                                        return;
                                    }
                                    // Copies raw bytes into the shorts in the machine's byte
                                    // order, two bytes each: bytes 0 and 1 become vTmp[0], bytes 2
                                    // and 3 become vTmp[1]. A returned array shorter than nLen
                                    // makes Buffer.BlockCopy throw an ArgumentException, which
                                    // nothing here catches.
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    // Moves to the next row's block: 56 becomes 88, then 120, then
                                    // 152.
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // Limit row from standard.ini under the channel attenuation
                                    // key, requested with the same length as the detail rows so
                                    // both fit rows of 16 floats.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_C_CHA_ATT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                // Converts the current vTmp into floats before the next pass
                                // overwrites it, since one buffer serves every row.
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    // Stored values are tenths: a short of 235 becomes 23.5 and
                                    // -12 becomes -1.2. The short range limits results to -3276.8
                                    // through 3276.7.
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* NEXT */
                            int nOffset = 184;
                            // 101 values and 202 bytes per row. Six detail rows start at 184 and
                            // step by 202 (184, 386, 588, 790, 992, 1194), ending at 1396, where
                            // the Return Loss block begins.
                            int nLimitLen = 101;
                            int nLen = nLimitLen * 2;
                            // Seven rows: the limit and six measured rows, matching the six pair
                            // combinations InitTestItem lists for NEXT.
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // NEXT limit for this category. The frequency array stays the
                                    // ISO_C_NEXT_FREQ one set before the type test, since only
                                    // Insertion Loss replaces it.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_C_CHA_NEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else
                        {
                            /* Return Loss */
                            int nOffset = 1396;
                            // Return Loss rows are 101 values like NEXT. Four detail rows sit at
                            // 1396, 1598, 1800 and 2002, the last ending at 2204.
                            int nLimitLen = 101;
                            int nLen = nLimitLen * 2;
                            // Five rows for the four single pairs InitTestItem lists for every
                            // type other than NEXT, ACR and ELFEXT.
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // Return Loss reads the ..._ECHO limit key. Since this branch
                                    // is the final else, any combo text other than Insertion Loss
                                    // and NEXT lands here.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_C_CHA_ECHO");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                    }
                    else if (_fileName.Contains("Cat5") || _fileName.Contains("ClassD"))
                    {
                                                /* Cat5 */
                        this.chartView.SetCoord(1, 100, -20, 100);
                        // Cat5 or ClassD is tested only after Cat3 and ClassC fail, so a name
                        // containing both Cat3 and Cat5 is loaded as Cat3.
                        this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_D_NEXT_FREQ"));
                        // Eight types are handled here, one for each entry of the ISO list
                        // InitFormCtrl builds for a category other than Cat3 or ClassC.
                        if ("Insertion Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Insertion Loss */
                            int nOffset = 56;
                            // 100 values and 200 bytes per row. Detail rows sit at 56, 256, 456
                            // and 656, ending at 856, where the NEXT block begins.
                            int nLimitLen = 100;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            // This branch swaps in the ATT frequency array after allocating
                            // _datTest rather than before; no read happens in between, so the
                            // order has no effect.
                            this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_D_ATT_FREQ"));
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // Attenuation limit for the ISO Cat5 channel, 100 values long
                                    // to match the detail rows.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_CHA_ATT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* NEXT */
                            int nOffset = 856;
                            // 478 values and 956 bytes per row. Six rows from 856 (856, 1812,
                            // 2768, 3724, 4680, 5636) end at 6592, the PSNEXT start.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            // Seven rows, so six pair entries in the list; entry k of that list
                            // maps to row k + 1 here.
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // NEXT limit, drawn against the ISO_D_NEXT_FREQ array set
                                    // before the type test.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_CHA_NEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSNEXT */
                            int nOffset = 6592;
                            // Four rows from 6592 in 956-byte steps (6592, 7548, 8504, 9460) end
                            // at 10416, the Return Loss start.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            // Five rows: the PSNEXT limit and one row for each of the four single
                            // pairs.
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_CHA_PSNEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Return Loss */
                            int nOffset = 10416;
                            // Four rows from 10416 end at 14240, where the ELFEXT block begins.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // Return Loss again uses the ..._ECHO limit key, here for the
                                    // ISO Cat5 channel.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_CHA_ECHO");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* ELFEXT */
                            int nOffset = 14240;
                            // Twelve detail rows from 14240 take 12 × 956 = 11472 bytes and end at
                            // 25712, the PSELFEXT start.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            // Thirteen rows: the limit plus one for each of the twelve ordered
                            // pair combinations InitTestItem lists for ELFEXT. ItemChecked relies
                            // on this count matching the list.
                            int nTotal = 13;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // ELFEXT limit key for the ISO Cat5 channel; the rows still
                                    // use the 478-point NEXT frequency array.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_CHA_ELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSELFEXT */
                            int nOffset = 25712;
                            // Four rows from 25712 take 3824 bytes and end at 29536, the ACR
                            // start.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_CHA_PSELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("ACR" == this.comboType.Items[nIndex].ToString())
                        {
                            /* ACR */
                            int nOffset = 29536;
                            // Six rows from 29536 take 6 × 956 = 5736 bytes and end at 35272, the
                            // PSACR start.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            // Seven rows like NEXT, because InitTestItem gives ACR the same
                            // six-pair list.
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // ACR limit key; ACR exists only in the ISO branches, matching
                                    // the ISO-only combo entry.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_CHA_ACR");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSACR" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSACR */
                            int nOffset = 35272;
                            // Four rows from 35272 end at 39096, the last byte range this category
                            // reads.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // PSACR limit for the ISO Cat5 channel, the last type offered
                                    // in the ISO list.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_CHA_PSACR");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                    }
                    else
                    {
                        /* Cat6 */
                        this.chartView.SetCoord(1, 250, -20, 100);
                        // Any name with neither Cat3 or ClassC nor Cat5 or ClassD lands here, so
                        // an unrecognised category is loaded with the 1 to 250 range and 778-value
                        // rows.
                        this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_E_NEXT_FREQ"));
                        if ("Insertion Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Insertion Loss */
                            this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_E_ATT_FREQ"));
                            int nOffset = 56;
                            // 250 values and 500 bytes per row. Detail rows sit at 56, 556, 1056
                            // and 1556, ending at 2056, where the NEXT block begins.
                            int nLimitLen = 250;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // Attenuation limit, 250 values long; its frequency array is
                                    // the ISO_E_ATT_FREQ one just set, not the NEXT array.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_CHA_ATT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* NEXT */
                            int nOffset = 2056;
                            // 778 values and 1556 bytes per row. Six rows from 2056 take 9336
                            // bytes and end at 11392, the PSNEXT start. Across this category the
                            // blocks run back to back, from byte 56 to 64296.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            // Seven rows, one limit and six pairs, the same row count as NEXT in
                            // every category.
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_CHA_NEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSNEXT */
                            int nOffset = 11392;
                            // Four rows from 11392 take 4 × 1556 = 6224 bytes and end at 17616,
                            // the Return Loss start.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_CHA_PSNEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Return Loss */
                            int nOffset = 17616;
                            // Four rows from 17616 end at 23840, where the ELFEXT block begins.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_CHA_ECHO");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* ELFEXT */
                            int nOffset = 23840;
                            // Twelve rows from 23840 take 12 × 1556 = 18672 bytes and end at
                            // 42512, the PSELFEXT start.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 13;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_CHA_ELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSELFEXT */
                            int nOffset = 42512;
                            // Four rows from 42512 end at 48736, the ACR start.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_CHA_PSELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("ACR" == this.comboType.Items[nIndex].ToString())
                        {
                            /* ACR */
                            int nOffset = 48736;
                            // Six rows from 48736 take 9336 bytes and end at 58072, the PSACR
                            // start.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_CHA_ACR");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSACR" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSACR */
                            int nOffset = 58072;
                            // Four rows from 58072 end at 64296, the end of the last block this
                            // category reads.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // PSACR limit key for the ISO Cat6 channel; with it, every ISO
                                    // channel type has a matching limit row.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_CHA_PSACR");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                    }
                }
                else
                {
                    /* ISO Perm limit */
                    if (_fileName.Contains("Cat3") || _fileName.Contains("ClassC"))
                    {
                        /* Cat3 */
                        this.chartView.SetCoord(1, 16, -20, 100);
                        // Permanent branch, reached when the file name lacks CHA. Ranges,
                        // frequency keys, offsets and row sizes repeat the channel branch exactly;
                        // only the limit keys read _PER_ instead of _CHA_.
                        this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_C_NEXT_FREQ"));
                        if ("Insertion Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Insertion Loss */
                            this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_C_ATT_FREQ"));
                            int nOffset = 56;
                            // The same 16-value rows at 56, 88, 120 and 152 as in the channel
                            // case.
                            int nLimitLen = 16;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // Permanent attenuation limit; the detail rows are located
                                    // exactly as for a channel file of the same category.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_C_PER_ATT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* NEXT */
                            int nOffset = 184;
                            // Same NEXT layout as the channel case: 101-value rows from 184, with
                            // the block ending at 1396.
                            int nLimitLen = 101;
                            int nLen = nLimitLen * 2;
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // Permanent NEXT limit, read with the same 101-value length as
                                    // the detail rows.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_C_PER_NEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else
                        {
                            /* Return Loss */
                            int nOffset = 1396;
                            // Four Return Loss rows from 1396 end at 2204, as in the channel
                            // branch.
                            int nLimitLen = 101;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // Permanent return-loss key; this else also catches any combo
                                    // text other than Insertion Loss and NEXT.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_C_PER_ECHO");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                    }
                    else if (_fileName.Contains("Cat5") || _fileName.Contains("ClassD"))
                    {
                        /* Cat5 */
                        this.chartView.SetCoord(1, 100,-20,100);
                        // Permanent Cat5 or ClassD, with the same 1 to 100 range and ISO_D
                        // frequency keys as the channel branch.
                        this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_D_NEXT_FREQ"));
                        if ("Insertion Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Insertion Loss */
                            this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_D_ATT_FREQ"));
                            int nOffset = 56;
                            // 100-value rows at 56, 256, 456 and 656, the same bytes as the
                            // channel case.
                            int nLimitLen = 100;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // Permanent Cat5 attenuation limit, 100 values long.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_PER_ATT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* NEXT */
                            int nOffset = 856;
                            // 478-value NEXT rows from 856 to 6592, the same block as the channel
                            // case.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_PER_NEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSNEXT */
                            int nOffset = 6592;
                            // Four PSNEXT rows from 6592 to 10416.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_PER_PSNEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Return Loss */
                            int nOffset = 10416;
                            // Four Return Loss rows from 10416 to 14240, read against the
                            // ..._PER_ECHO limit.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_PER_ECHO");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* ELFEXT */
                            int nOffset = 14240;
                            // Twelve ELFEXT rows from 14240 to 25712, thirteen rows in all with
                            // the limit.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 13;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_PER_ELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSELFEXT */
                            int nOffset = 25712;
                            // Four PSELFEXT rows from 25712 to 29536.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_PER_PSELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("ACR" == this.comboType.Items[nIndex].ToString())
                        {
                            /* ACR */
                            int nOffset = 29536;
                            // Six ACR rows from 29536 to 35272, seven rows with the limit.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_PER_ACR");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSACR" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSACR */
                            int nOffset = 35272;
                            // Four PSACR rows from 35272 to 39096.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // Permanent PSACR limit; as in every branch, a null return
                                    // stops the load with _datTmp still null.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_D_PER_PSACR");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                    }
                    else
                    {
                        /* Cat6 */
                        this.chartView.SetCoord(1, 250, -20, 100);
                        // Permanent Cat6 and any unrecognised category, with the same 1 to 250
                        // range and ISO_E frequency keys as the channel branch.
                        this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_E_NEXT_FREQ"));
                        if ("Insertion Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Insertion Loss */
                            this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_E_ATT_FREQ"));
                            int nOffset = 56;
                            // 250-value rows at 56, 556, 1056 and 1556, ending at 2056.
                            int nLimitLen = 250;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // Permanent Cat6 attenuation limit, read with the same
                                    // 250-value length as the detail rows.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_PER_ATT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* NEXT */
                            int nOffset = 2056;
                            // 778-value NEXT rows from 2056 to 11392, the same block as the
                            // channel case.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_PER_NEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSNEXT */
                            int nOffset = 11392;
                            // Four PSNEXT rows from 11392 to 17616.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_PER_PSNEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Return Loss */
                            int nOffset = 17616;
                            // Four Return Loss rows from 17616 to 23840.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_PER_ECHO");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* ELFEXT */
                            int nOffset = 23840;
                            // Twelve ELFEXT rows from 23840 to 42512.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 13;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_PER_ELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSELFEXT */
                            int nOffset = 42512;
                            // Four PSELFEXT rows from 42512 to 48736.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_PER_PSELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("ACR" == this.comboType.Items[nIndex].ToString())
                        {
                            /* ACR */
                            int nOffset = 48736;
                            // Six ACR rows from 48736 to 58072.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_PER_ACR");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSACR" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSACR */
                            int nOffset = 58072;
                            // Four PSACR rows from 58072 to 64296, the end of the Cat6 layout.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "ISO_E_PER_PSACR");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                /* TIA Limit */
                if (_fileName.Contains("CHA"))
                {
                    /* TIA Channel */
                    if (_fileName.Contains("Cat3") || _fileName.Contains("ClassC"))
                    {
                        /* Cat3 */
                        this.chartView.SetCoord(1, 16, -20, 100);
                        // TIA branches read frequency arrays under the same ISO_ keys used above
                        // and limit rows under TIA_3, TIA_5 and TIA_6 keys. Offsets and row sizes
                        // are the same as for ISO.
                        this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_C_NEXT_FREQ"));
                        // Only Insertion Loss and NEXT are handled here, matching the two entries
                        // InitFormCtrl offers for non-ISO Cat3 or ClassC.
                        if ("Insertion Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Insertion Loss */
                            this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_C_ATT_FREQ"));
                            int nOffset = 56;
                            // 16-value rows at 56, 88, 120 and 152, the same bytes an ISO Cat3
                            // file uses.
                            int nLimitLen = 16;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // TIA Cat3 channel attenuation limit; the detail rows come
                                    // from the same offsets as in the ISO branch.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_3_CHA_ATT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* NEXT */
                            int nOffset = 184;
                            // Six 101-value NEXT rows from 184 to 1396. The Return Loss block is
                            // never requested for TIA Cat3 files.
                            int nLimitLen = 101;
                            int nLen = nLimitLen * 2;
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // TIA Cat3 channel NEXT limit, seven rows in all with the six
                                    // measured pairs.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_3_CHA_NEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                    }
                    else if (_fileName.Contains("Cat5") || _fileName.Contains("ClassD"))
                    {
                        /* Cat5 */
                        this.chartView.SetCoord(1, 100,-20,100);
                        // TIA Cat5 or ClassD channel, with the 1 to 100 range and ISO_D frequency
                        // keys.
                        this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_D_NEXT_FREQ"));
                        if ("Insertion Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Insertion Loss */
                            this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_D_ATT_FREQ"));
                            int nOffset = 56;
                            // 100-value rows at 56, 256, 456 and 656, ending at 856.
                            int nLimitLen = 100;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // TIA Cat5 channel attenuation limit, 100 values long.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_5_CHA_ATT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* NEXT */
                            int nOffset = 856;
                            // 478-value NEXT rows from 856 to 6592; the TIA Cat5 branch stops at
                            // PSELFEXT, so bytes from 29536 on are never requested for these
                            // files.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_5_CHA_NEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSNEXT */
                            int nOffset = 6592;
                            // Four PSNEXT rows from 6592 to 10416.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_5_CHA_PSNEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Return Loss */
                            int nOffset = 10416;
                            // Four Return Loss rows from 10416 to 14240, against the
                            // TIA_5_CHA_ECHO limit.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_5_CHA_ECHO");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* ELFEXT */
                            int nOffset = 14240;
                            // Twelve ELFEXT rows from 14240 to 25712; thirteen rows in all,
                            // matching the twelve-entry list.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 13;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_5_CHA_ELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSELFEXT */
                            int nOffset = 25712;
                            // Four PSELFEXT rows from 25712 to 29536, the last type the non-ISO
                            // list offers.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // TIA Cat5 channel PSELFEXT limit.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_5_CHA_PSELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                    }
                    else
                    {
                        /* Cat6 */
                        this.chartView.SetCoord(1, 250, -20, 100);
                        // TIA Cat6 channel and any unrecognised category, with the 1 to 250 range
                        // and ISO_E frequency keys.
                        this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_E_NEXT_FREQ"));
                        if ("Insertion Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Insertion Loss */
                            this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_E_ATT_FREQ"));
                            int nOffset = 56;
                            // 250-value rows at 56, 556, 1056 and 1556, ending at 2056.
                            int nLimitLen = 250;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // TIA Cat6 channel attenuation limit, 250 values long.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_6_CHA_ATT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* NEXT */
                            int nOffset = 2056;
                            // 778-value NEXT rows from 2056 to 11392.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_6_CHA_NEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSNEXT */
                            int nOffset = 11392;
                            // Four PSNEXT rows from 11392 to 17616.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_6_CHA_PSNEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Return Loss */
                            int nOffset = 17616;
                            // Four Return Loss rows from 17616 to 23840.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_6_CHA_ECHO");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* ELFEXT */
                            int nOffset = 23840;
                            // Twelve ELFEXT rows from 23840 to 42512.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 13;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_6_CHA_ELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSELFEXT */
                            int nOffset = 42512;
                            // Four PSELFEXT rows from 42512 to 48736; ACR and PSACR are not
                            // handled for TIA, so nothing past 48736 is read.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // TIA Cat6 channel PSELFEXT limit.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_6_CHA_PSELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                    }
                }
                else
                {
                    /* TIA Perm limit */
                    if (_fileName.Contains("Cat3") || _fileName.Contains("ClassC"))
                    {
                        /* TIA Cat3 */
                        this.chartView.SetCoord(1, 16, -20, 100);
                        // TIA permanent Cat3 or ClassC; only the limit keys differ from the TIA
                        // channel branch.
                        this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_C_NEXT_FREQ"));
                        if ("Insertion Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Insertion Loss */
                            this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_C_ATT_FREQ"));
                            int nOffset = 56;
                            // 16-value rows at 56, 88, 120 and 152.
                            int nLimitLen = 16;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // TIA Cat3 permanent attenuation limit.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_3_PER_ATT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* NEXT */
                            int nOffset = 184;
                            // Six 101-value NEXT rows from 184 to 1396.
                            int nLimitLen = 101;
                            int nLen = nLimitLen * 2;
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // TIA Cat3 permanent NEXT limit; like the TIA Cat3 channel
                                    // branch, this branch has no Return Loss case.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_3_PER_NEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                    }
                    else if (_fileName.Contains("Cat5") || _fileName.Contains("ClassD"))
                    {
                        /* TIA Cat5 */
                        this.chartView.SetCoord(1, 100,-20,100);
                        // TIA permanent Cat5 or ClassD, with the 1 to 100 range.
                        this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_D_NEXT_FREQ"));
                        if ("Insertion Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Insertion Loss */
                            this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_D_ATT_FREQ"));
                            int nOffset = 56;
                            // 100-value rows at 56, 256, 456 and 656.
                            int nLimitLen = 100;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // TIA Cat5 permanent attenuation limit.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_5_PER_ATT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* NEXT */
                            int nOffset = 856;
                            // Six 478-value NEXT rows from 856 to 6592.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_5_PER_NEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSNEXT */
                            int nOffset = 6592;
                            // Four PSNEXT rows from 6592 to 10416.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_5_PER_PSNEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Return Loss */
                            int nOffset = 10416;
                            // Four Return Loss rows from 10416 to 14240.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_5_PER_ECHO");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* ELFEXT */
                            int nOffset = 14240;
                            // Twelve ELFEXT rows from 14240 to 25712.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 13;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_5_PER_ELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSELFEXT */
                            int nOffset = 25712;
                            // Four PSELFEXT rows from 25712 to 29536.
                            int nLimitLen = 478;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // TIA Cat5 permanent PSELFEXT limit.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_5_PER_PSELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                    }
                    else
                    {
                        /* TIA Cat6 */
                        this.chartView.SetCoord(1, 250, -20, 100);
                        // TIA permanent Cat6 and any unrecognised category, with the 1 to 250
                        // range.
                        this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_E_NEXT_FREQ"));
                        if ("Insertion Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Insertion Loss */
                            this.chartView.SetFreqArray(XFTPToolBox.GetFreq(_fileStd, "ISO_E_ATT_FREQ"));
                            int nOffset = 56;
                            // 250-value rows at 56, 556, 1056 and 1556.
                            int nLimitLen = 250;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // TIA Cat6 permanent attenuation limit.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_6_PER_ATT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("NEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* NEXT */
                            int nOffset = 2056;
                            // Six 778-value NEXT rows from 2056 to 11392.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 7;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_6_PER_NEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSNEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSNEXT */
                            int nOffset = 11392;
                            // Four PSNEXT rows from 11392 to 17616.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_6_PER_PSNEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("Return Loss" == this.comboType.Items[nIndex].ToString())
                        {
                            /* Return Loss */
                            int nOffset = 17616;
                            // Four Return Loss rows from 17616 to 23840.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_6_PER_ECHO");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("ELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* ELFEXT */
                            int nOffset = 23840;
                            // Twelve ELFEXT rows from 23840 to 42512.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 13;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_6_PER_ELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                        else if ("PSELFEXT" == this.comboType.Items[nIndex].ToString())
                        {
                            /* PSELFEXT */
                            int nOffset = 42512;
                            // Four PSELFEXT rows from 42512 to 48736.
                            int nLimitLen = 778;
                            int nLen = nLimitLen * 2;
                            int nTotal = 5;
                            short[] vTmp = new short[nLimitLen];
                            byte[] vByte;
                            _datTest = new float[nTotal][];
                            for (int i = 0; i < nTotal; i++)
                            {
                                _datTest[i] = new float[nLimitLen];
                            }
                            for (int i = 0; i < nTotal; i++)
                            {
                                if (i != 0)
                                {
                                    vByte = XFTPToolBox.GetDetailData(_fileName, nOffset, nLen);
                                    if (vByte == null)
                                    {
                                        return;
                                    }
                                    Buffer.BlockCopy(vByte, 0, vTmp, 0, nLen);
                                    nOffset += nLen;
                                }
                                else
                                {
                                    // TIA Cat6 permanent PSELFEXT limit, the last leaf of the
                                    // tree.
                                    vTmp = XFTPToolBox.GetLimitData(_fileStd, nLimitLen, "TIA_6_PER_PSELFEXT");
                                    if (vTmp == null)
                                    {
                                        return;
                                    }
                                }
                                for (int j = 0; j < nLimitLen; j++)
                                {
                                    _datTest[i][j] = vTmp[j] / 10.0f;
                                }
                            }
                        }
                    }
                }
            }

            // Reached only when the chosen branch read every row; each failed read returns earlier
            // and leaves _datTmp null. Count over an array gives its Length, so this is the
            // branch's nTotal, for example 13 for ELFEXT.
            int nCount = _datTest.Count<float[]>();
            // A separate set of row arrays: ItemChecked sets _datTmp rows to null and refills them
            // from _datTest, so the two must not share rows.
            _datTmp = new float[nCount][];
            for (int i = 0; i < nCount;++i)
            {
                // Every row of one load has the same length, nLimitLen, but each is measured on
                // its own.
                int nLen = _datTest[i].Count<float>();
                _datTmp[i] = new float[nLen];
                // BlockCopy counts bytes, so the length is the float count times 4; a 778-value
                // row copies 3112 bytes.
                Buffer.BlockCopy(_datTest[i],0,_datTmp[i],0,nLen*4);
            }
            // Draws at once with every row present, since InitTestItem ticked every pair before
            // the load.
            ShowCheckedCurves();
        }
        /// <summary>
        /// Rebuilds the pair list for the type at nIndex with every entry ticked. List position is
        /// row position: entry k controls row k + 1 of _datTmp, row 0 being the limit. NEXT and ACR
        /// get six entries, ELFEXT twelve and every other type four, matching nTotal - 1 in the
        /// loading branches.
        /// </summary>
        private void InitTestItem(int nIndex)
        {
            // Setting Checked below raises ItemChecked. The flag makes the handler ignore those
            // events while the list is built.
            _bInitSwitch = true;
            // Clearing also discards the old ticks, so a type change always starts with every pair
            // shown.
            lsItem.Items.Clear(); 
            // The old rows do not fit the new list, so they go; until ShowProfileByType has loaded
            // the new measurement, ticks have no rows to change.
            _datTmp = null;
            // Uses the same exact-text comparison as ShowProfileByType, so the list length follows
            // the type's row count.
            if ("NEXT" == this.comboType.Items[nIndex].ToString() || "ACR" == comboType.Items[nIndex].ToString())
            {
                // Entry k is paired with row k + 1 by position alone, so the order of these names
                // must follow the order of the rows in the detail block.
                lsItem.Items.Add("Pair12-36");
                lsItem.Items[0].Checked = true;
                lsItem.Items.Add("Pair12-45");
                lsItem.Items[1].Checked = true;
                lsItem.Items.Add("Pair12-78");
                lsItem.Items[2].Checked = true;
                lsItem.Items.Add("Pair36-45");
                lsItem.Items[3].Checked = true;
                lsItem.Items.Add("Pair36-78");
                lsItem.Items[4].Checked = true;
                lsItem.Items.Add("Pair45-78");
                lsItem.Items[5].Checked = true;
            }
            else if ("ELFEXT" == this.comboType.Items[nIndex].ToString())
            {
                // ELFEXT lists twelve ordered combinations, each pair against the other three, so
                // Pair12-36 and Pair36-12 are separate entries with separate rows.
                lsItem.Items.Add("Pair12-36");
                lsItem.Items[0].Checked = true;
                lsItem.Items.Add("Pair12-45");
                lsItem.Items[1].Checked = true;
                lsItem.Items.Add("Pair12-78");
                lsItem.Items[2].Checked = true;
                lsItem.Items.Add("Pair36-12");
                lsItem.Items[3].Checked = true;
                lsItem.Items.Add("Pair36-45");
                lsItem.Items[4].Checked = true;
                lsItem.Items.Add("Pair36-78");
                lsItem.Items[5].Checked = true;
                lsItem.Items.Add("Pair45-12");
                lsItem.Items[6].Checked = true;
                lsItem.Items.Add("Pair45-36");
                lsItem.Items[7].Checked = true;
                lsItem.Items.Add("Pair45-78");
                lsItem.Items[8].Checked = true;
                lsItem.Items.Add("Pair78-12");
                lsItem.Items[9].Checked = true;
                lsItem.Items.Add("Pair78-36");
                lsItem.Items[10].Checked = true;
                lsItem.Items.Add("Pair78-45");
                lsItem.Items[11].Checked = true;
            }
            else
            {
                // Four single pairs, used for Insertion Loss, PSNEXT, Return Loss, PSELFEXT and
                // PSACR, each loaded with nTotal 5.
                lsItem.Items.Add("Pair12");
                lsItem.Items[0].Checked = true;
                lsItem.Items.Add("Pair36");
                lsItem.Items[1].Checked = true;
                lsItem.Items.Add("Pair45");
                lsItem.Items[2].Checked = true;
                lsItem.Items.Add("Pair78");
                lsItem.Items[3].Checked = true;
            }
            // Cleared only after the last Checked assignment, so user clicks from here on reach
            // the handler.
            _bInitSwitch = false;

        }
        /// <summary>
        /// SelectionChangeCommitted is raised for a user's choice, not when SelectedIndex is set in
        /// code, so setting the index programmatically loads nothing.
        /// </summary>
        private void comboType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Read once and passed to both calls, so the list and the data are built for the same
            // entry.
            int nIndex = this.comboType.SelectedIndex;
            // The list is rebuilt before the data is loaded, and _datTmp is emptied with it.
            // ShowProfileByType then rebuilds _datTmp with every row, which matches the
            // all-ticked list.
            InitTestItem(nIndex);
            // Runs after InitTestItem has reset the flag, so the list already reflects the new
            // type when the rows arrive.
            ShowProfileByType(nIndex);
        }

        /// <summary>
        /// Keeps _datTmp in step with the ticks, then redraws. Entry index k maps to row k + 1
        /// because row 0 is the limit, which has no entry and cannot be hidden.
        /// </summary>
        private void lsItem_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Events raised while InitTestItem builds the list are ignored here, before any row is
            // touched.
            if (_bInitSwitch)
            {
                return;
            }
            // Checked is read after the change, so false means the pair was just unticked.
            if (e.Item.Checked == false)
            {
                // Position in the list, used as the row index minus one.
                int nIndex = e.Item.Index;
                // _datTmp is null until the chosen measurement has loaded, so there is nothing to
                // hide yet.
                if (_datTmp != null)
                {
                    // Unticking Pair36, entry 1 of a four-pair list, nulls row 2. _datTest[2] is
                    // untouched, so ticking it again restores the same values.
                    _datTmp[nIndex + 1] = null;
                }
            }
            else
            {
                // Before a load completes there is no row to restore, and the tick only changes
                // the list.
                if (_datTmp != null)
                {
                    int nIndex = e.Item.Index;
                    // A new array rather than a reference to the _datTest row, so the two stay
                    // separate, as after a load.
                    _datTmp[nIndex + 1] = new float[_datTest[nIndex + 1].Count<float>()];
                    // 4 bytes per float: a 478-value row copies 1912 bytes.
                    Buffer.BlockCopy(_datTest[nIndex + 1], 0, _datTmp[nIndex + 1], 0, 4 * _datTest[nIndex + 1].Count<float>());
                }
            }
            // Redraws in both cases, including ticks that arrive while _datTmp is null; ShowChart
            // then receives null, as in an early Paint.
            ShowCheckedCurves();
        }


    }
}
