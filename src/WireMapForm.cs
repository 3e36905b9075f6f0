namespace toolbox
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the wire map of one result file, read with GetDetailData(FileName, 16, 8), by the
    /// rules PrintWireMap prints it with. SummaryForm, RGForm and TelForm are this window for
    /// twisted-pair, coax and telephone cables; the file name picks the pin order.
    /// </summary>
    public class WireMapForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnOK;
        private string _fileName;

        public WireMapForm()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(122, 235);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // WireMapForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 270);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WireMapForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wire Info";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WireMapForm_Paint);
            this.ResumeLayout(false);

        }
        #endregion

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private void WireMapForm_Paint(object sender, PaintEventArgs e)
        {
            byte[] bMap = XFTPToolBox.GetDetailData(_fileName, 16, 8);
            if (bMap == null)
                return;
            DrawWireMap(e.Graphics, _fileName, bMap, new RectangleF(30, 20, ClientSize.Width - 60, 200));
        }

        /// <summary>
        /// Draws one row per pin in rc: the pin number at both ends, then by the row's byte no
        /// line (0), "-Z" (9), a line to that far-end row (1 to 8), or, for a negated row number,
        /// a bracket back to that row drawn from the later of the two shorted rows.
        /// </summary>
        internal static void DrawWireMap(Graphics g, string strFile, byte[] bMap, RectangleF rc)
        {
            bool bPair = strFile.Contains("Cat") || strFile.Contains("Class");
            byte[] bPins;
            if (bPair)
                bPins = new byte[] { 1, 2, 3, 6, 4, 5, 7, 8 };
            else if (strFile.Contains("RG") || strFile.Contains("Banana"))
                bPins = new byte[] { 1, 2 };
            else
                bPins = new byte[] { 1, 6, 2, 5, 3, 4 };
            Color[] colors = { Color.Orange, Color.Green, Color.Blue, Color.Brown };
            Font font = new Font("Arial", 10);
            SolidBrush brush = new SolidBrush(Color.Black);
            // Lines keep one pin-number width clear at each end.
            float fPin = g.MeasureString("8", font).Width * 2;
            float fMid = g.MeasureString("8", font).Height / 2;
            float fRow = rc.Height / 8;
            float fRight = rc.Width - fPin;

            for (int i = 0; i < bPins.Length && i < bMap.Length; i++)
            {
                float fY = rc.Top + i * fRow;
                string strPin = bPins[i].ToString();
                g.DrawString(bMap[i] == 9 ? strPin + "    -Z" : strPin, font, brush, rc.Left, fY);
                g.DrawString(strPin, font, brush, rc.Left + fRight, fY);

                Pen pen = bPair ? new Pen(colors[i / 2], 2) : new Pen(Color.Brown);
                if (bPair && ((i % 2 == 0 && i != 4) || i == 5))
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                if (bMap[i] >= 1 && bMap[i] <= 8)
                {
                    g.DrawLine(pen, rc.Left + fPin, fY + fMid,
                        rc.Left + fRight - fPin, rc.Top + (bMap[i] - 1) * fRow + fMid);
                }
                else if (bMap[i] > 9)
                {
                    int nPeer = (byte)~bMap[i] + 1;
                    if (nPeer < i + 1)
                    {
                        float fX = rc.Left + (i + 1) * (fRight - fPin * 4) / 7;
                        float fPeer = rc.Top + (nPeer - 1) * fRow + fMid;
                        g.DrawLines(pen, new PointF[] {
                            new PointF(rc.Left + fPin, fY + fMid), new PointF(fX, fY + fMid),
                            new PointF(fX, fPeer), new PointF(rc.Left + fPin, fPeer) });
                    }
                }
            }
        }
    }

    /// <summary>The wire map window for Cat/Class cables.</summary>
    public class SummaryForm : WireMapForm
    {
    }

    /// <summary>The wire map window for RG and Banana cables.</summary>
    public class RGForm : WireMapForm
    {
    }

    /// <summary>The wire map window for telephone cables.</summary>
    public class TelForm : WireMapForm
    {
    }
}
