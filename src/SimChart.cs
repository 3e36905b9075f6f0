/*
 * Draws an oscilloscope-style chart: a framed plot area with axis scales and labels, and any
 * number of curves as polylines. Axis ranges, Y tick count, axis texts and the shared X-value
 * array are set first; ShowChart then fills the background, draws the frame and plots the curves,
 * all on one drawing surface. When built from a Control, that surface is an off-screen buffer that
 * ShowChart copies to the Graphics it is passed. When built from a Graphics and a rectangle,
 * drawing goes straight into that Graphics, offset by the given left and top.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace toolbox
{
    class SimChart
    {
        float _fXStart;		//X轴起始值
        float _fXEnd;		//X轴终止值
        float _fYStart;		//Y轴起始值
        float _fYEnd;		//Y轴终止值
        float[] _arrayFreq;		//频率数组
        int _nXUnitCount;		//X刻度数
        int _nYUnitCount;		//Y刻度数
        string _strXUnitText;	//横坐标文本
        string _strYUnitText;	//纵坐标文本
        int _nLeftMargin = 30;		//左边距
        int _nBottomMargin = 30;	//下边距
        float _fLeft;				//表的左侧边缘
        float _fTop;				//表的上侧边缘
        float _fWidth;				//表的宽度
        float _fHeight;	//表的高度
        Control _ctrl;		//控件实例
        Graphics _dc;			//来自Paint事件的DC

        /// <summary>
        /// Set to true only at the end of the Control constructor; it tells ShowChart to copy the
        /// off-screen buffer to the Paint Graphics.
        /// </summary>
        bool _bRender;

        System.Drawing.BufferedGraphicsContext context;
        System.Drawing.BufferedGraphics grafx;
        Graphics _dcMem;			//内存DC

        Color _backGround;		//最外围背景色
        Color _colorFrame;		//边框的颜色
        Color _colorText;	//文字的颜色
        List<Color> _colorTab;		//颜色表：在各种示波器里，示波轨迹的不同颜色
        bool _bColorTabSet;		//SetColorTab was called: ShowChart keeps its table

        public SimChart(Control ctrl)
        {
            _bRender = false;
            //颜色的初始准备工作
            _backGround = Color.Black;
            _colorFrame = Color.LightGray;
            _colorText = Color.YellowGreen;

            //曲线颜色表
            _colorTab = new List<Color>(13);

            //显示区域的大小信息
            _ctrl = ctrl;
            // The buffer size comes from the control's size at construction time. The chart keeps
            // this size even if the control is resized later.
            context = System.Drawing.BufferedGraphicsManager.Current;
            _fWidth = _ctrl.Width;
            _fHeight = _ctrl.Height;
            _fLeft = 0;
            _fTop = 0;
                      
            context.MaximumBuffer = new Size((int)_fWidth + 1, (int)_fHeight + 1);
            // The buffer is tied to a Graphics from the control itself. All later drawing goes
            // into _dcMem and appears only when ShowChart renders the buffer.
            grafx = context.Allocate(_ctrl.CreateGraphics(), new Rectangle((int)_fLeft, (int)_fTop, (int)_fWidth, (int)_fHeight));
            _dcMem = grafx.Graphics;

            _bRender = true;
        }

        /// <summary>
        /// No buffer is used here, so _bRender stays false. Output appears in dc directly, and the
        /// Graphics later passed to ShowChart is only stored.
        /// </summary>
        public SimChart(Graphics dc, float fLeft, float fTop, float fWidth, float fHeight)
        {
            _bRender = false;
            //颜色的初始准备工作
            _backGround = Color.Black;
            _colorFrame = Color.LightGray;
            _colorText = Color.YellowGreen;

            //曲线颜色表
            _colorTab = new List<Color>(13);

            //显示区域的大小信息
            _ctrl = null;
            context = System.Drawing.BufferedGraphicsManager.Current;
            _fWidth = fWidth;
            _fHeight = fHeight;
            _fTop = fTop;
            _fLeft = fLeft;
            _dcMem = dc;
        }

        //函数功能：设置最外围背景色	
        public virtual Color BackGround
        {
            get { return _backGround; }
            set { _backGround = value; }
        }

        //函数功能：设置边框的颜色
        public virtual Color ColorFrame
        {
            set { _colorFrame = value; }
        }

        //函数功能：设置曲线颜色表
        public virtual void SetColorTab(Color[] arrClr)
        {
            // Clearing first means the new array replaces the whole table. Its length must be at
            // least the number of curves passed to ShowChart.
            _colorTab.Clear();

            foreach (Color item in arrClr)
            {
                _colorTab.Add(item);
            }
            _bColorTabSet = true;
        }

        //函数功能：设置文字的颜色
        public virtual Color ColorText
        {
            set { _colorText = value; }
        }

        //设置预定义的颜色表
        void InitColorTab4()
        {
            _colorTab.Clear();

            _colorTab.Add(Color.Red);
            _colorTab.Add(Color.FromArgb(255, 128, 0));
            _colorTab.Add(Color.FromArgb(0, 128, 0));
            _colorTab.Add(Color.FromArgb(26, 52, 255));
            _colorTab.Add(Color.FromArgb(128, 52, 52));
        }

        void InitColorTab12()
        {
            _colorTab.Clear();

            _colorTab.Add(Color.Red);
            _colorTab.Add(Color.FromArgb(0, 0, 255));
            _colorTab.Add(Color.FromArgb(255, 52, 192));
            _colorTab.Add(Color.FromArgb(255, 255, 0));
            _colorTab.Add(Color.FromArgb(0, 128, 255));
            _colorTab.Add(Color.FromArgb(128, 0, 128));
            _colorTab.Add(Color.FromArgb(0, 128, 52));
            _colorTab.Add(Color.FromArgb(128, 0, 255));
            _colorTab.Add(Color.FromArgb(0, 128, 192));
            _colorTab.Add(Color.FromArgb(128, 52, 52));
            _colorTab.Add(Color.FromArgb(128, 192, 0));
            _colorTab.Add(Color.FromArgb(255, 0, 128));
            _colorTab.Add(Color.FromArgb(128, 128, 128));
        }

        //函数功能：设置显示坐标轴的坐标范围	
        public virtual void SetCoord(float fXStart, float fXEnd, float fYStart, float fYEnd)
        {
            // DrawProfile and DrawFrame divide by (fXEnd - fXStart) and (fYEnd - fYStart), so each
            // start must differ from its end.
            _fXStart = fXStart;
            _fXEnd = fXEnd;
            _fYStart = fYStart;
            _fYEnd = fYEnd;
        }

        //函数功能：设置横坐标和纵坐标的刻度数
        public virtual void SetUnitCount(int nXUnit, int nYUnit)
        {
            // Only the Y count is read by DrawFrame; it sets the number of horizontal grid bands
            // and must be positive.
            _nXUnitCount = nXUnit;
            _nYUnitCount = nYUnit;
        }

        //函数功能：设置横坐标和纵坐标的文本	
        public virtual void SetUnitText(string strXUnitText, string strYUnitText)
        {
            _strXUnitText = strXUnitText;
            _strYUnitText = strYUnitText;
        }

        //函数功能：显示示波器波形图，若参数为null，则不显示波形，只显示框架和标识文字
        public virtual void ShowChart(Graphics dc, float[][] fData = null)
        {
            //记录来自Paint的DC
            _dc = dc;
            // The preset table is picked again on every call, based on the number of curves in
            // that call. A table from SetColorTab is kept as it is.
            if(fData!=null && !_bColorTabSet)
            {
                // Without a table from SetColorTab, the preset table is chosen by curve count.
                if(fData.Count() <= 4)
                {
                    InitColorTab4();
                }else{
                    InitColorTab12();
                }
            }

            //清除图表默认的背景点绘制
            ClearChart();

            //绘制坐标系
            DrawFrame();

            //描绘曲线
            DrawProfile(fData);

            // In Graphics mode everything has already been drawn into the target, so there is
            // nothing to copy.
            if (_bRender)
                grafx.Render(_dc);
        }

        //设置频率数组参数
        public virtual void SetFreqArray(float[] fData)
        {
            // The array is stored, not copied. Its element i is the X value of sample i in every
            // curve, so it needs at least as many entries as the longest curve.
            _arrayFreq = fData;
        }

        //描绘曲线
        void DrawProfile(float[][] fData)
        {
            //若fData为NULL，则啥都不做
            if (fData == null)
                return;

            int nTotal = fData.Count();

            for (int k = 0; k < nTotal; k++)
            {
                // A null curve is skipped, but it still uses up colour index k.
                if (fData[k] == null)
                    continue;

                int nCount = fData[k].Count();
                float fXUnitWidth, fX0, fY0, fY1;
                // Curve k takes colour k. The preset table has 5 entries when there are up to 4
                // curves and 13 otherwise, so at most 13 curves can be shown with it.
                Pen pen4Profile = new Pen(_colorTab[k]);

                // Pixels per X unit. For example, with a width of 400, margins of 30 and an X
                // range of 0..1000, the value is 340/1000 = 0.34. An X value of 500 then lands at
                // 30 + 0.34·500 = 200 px from the chart's left edge.
                fXUnitWidth = (_fWidth - _nLeftMargin - _nLeftMargin) / (_fXEnd - _fXStart);
                fX0 = _nLeftMargin + _fLeft;

                // Each sample is joined to the next one, so a curve with n points gives n − 1
                // segments. A curve with 0 or 1 point draws nothing.
                for (int i = 0; i < nCount - 1; i++)
                {
                    // The value is mapped linearly into the plot's height, and Y grows downward.
                    // For example, with a height of 300, a margin of 30 and a Y range of 0..100,
                    // the value 50 gives 300 − 30 − 50·240/100 = 150. Values outside the range are
                    // drawn outside the frame.
                    fY0 = _fHeight - _nBottomMargin - (fData[k][i] - _fYStart) *  (_fHeight - _nBottomMargin - _nBottomMargin) / (_fYEnd - _fYStart);
                    fY1 = _fHeight - _nBottomMargin - (fData[k][i + 1] - _fYStart) *  (_fHeight - _nBottomMargin - _nBottomMargin) / (_fYEnd - _fYStart);

                    _dcMem.DrawLine(pen4Profile, fX0 + fXUnitWidth *  (_arrayFreq[i] - _fXStart), 
                                    fY0 + _fTop, 
                                    fX0 + fXUnitWidth * (_arrayFreq[i + 1] - _fXStart),
                                    fY1 + _fTop);
                }
                pen4Profile.Dispose();
            }
        }


        //函数功能：绘制显示框架
        void DrawFrame()
        {
            //绘制边框
            Pen penFrame = new Pen(_colorFrame);
            // Despite its name, this holds the full plot width. The loop below therefore draws
            // only the left and right edges, labelled with _fXStart and _fXEnd.
            float fXUnitWidth = _fWidth - _nLeftMargin - _nLeftMargin;
            float fXCoord = _nLeftMargin + _fLeft;
            float fStep4Text, fText = _fXStart;

            Font font = new Font("宋体", 8);
            SolidBrush brush = new SolidBrush(_colorText);
            int i;

            //绘制横坐标（下方两个）
            fStep4Text = _fXEnd - _fXStart;
            for (i = 0; i < 2; i++)
            {
                // Draws a vertical line from the bottom of the plot to its top. _nBottomMargin is
                // also used as the top margin.
                _dcMem.DrawLine(penFrame, fXCoord, _fHeight - _nBottomMargin + _fTop, fXCoord, _nBottomMargin + _fTop);

                //绘制横坐标的刻度文本
                string strScale = fText.ToString();
                float fScaleWidth = _dcMem.MeasureString(strScale, font).Width;
                // The label is centred horizontally on its line and placed just below the plot.
                _dcMem.DrawString(strScale, font, brush,
                    fXCoord - fScaleWidth / 2,
                    _fHeight - _nBottomMargin + _fTop);

                fXCoord += fXUnitWidth;
                fText += fStep4Text;
            }

            //绘制纵坐标的各条刻度线
            float fYUnitHeight = (_fHeight - _nBottomMargin - _nBottomMargin) / _nYUnitCount;
            float fYCoord = _nBottomMargin;
            float fY0 = (_fYEnd - _fYStart) / _nYUnitCount;
            float fText1 = _fYEnd;

            for (i = 0; i <= _nYUnitCount; i++)
            {
                // Only the top and bottom lines are solid. The style is set again on every pass
                // because one pen is shared by all lines.
                if (i != 0 && i != _nYUnitCount)          //虚线
                {
                    penFrame.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    _dcMem.DrawLine(penFrame, _nLeftMargin + _fLeft, fYCoord + _fTop, _fWidth - _nLeftMargin + _fLeft, fYCoord + _fTop);
                    //刻度
                    string strScale = fText1.ToString();
                    float fScaleHeight, fScaleWidth;

                    fScaleHeight = _dcMem.MeasureString(strScale, font).Height;
                    fScaleWidth = _dcMem.MeasureString(strScale, font).Width;
                    // The x position right-aligns the label against the left margin, and the y
                    // position centres it vertically on its line.
                    _dcMem.DrawString(strScale, font, brush,
                        _nLeftMargin - fScaleWidth + _fLeft, fYCoord - fScaleHeight / 2 + _fTop);

                    fYCoord += fYUnitHeight;
                    fText1 -= fY0;
                }
                else            //实线
                {
                    penFrame.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    _dcMem.DrawLine(penFrame, _nLeftMargin + _fLeft, fYCoord + _fTop, _fLeft + _fWidth - _nLeftMargin, fYCoord + _fTop);
                    //刻度
                    string strScale = fText1.ToString();
                    float fScaleHeight, fScaleWidth;

                    fScaleHeight = _dcMem.MeasureString(strScale, font).Height;
                    fScaleWidth = _dcMem.MeasureString(strScale, font).Width;
                    _dcMem.DrawString(strScale, font, brush,
                        _nLeftMargin - fScaleWidth + _fLeft, fYCoord - fScaleHeight / 2 + _fTop);

                    fYCoord += fYUnitHeight;
                    fText1 -= fY0;
                }

            }

            //绘制横坐标文本（在下方水平居中）
            float fXWidth, fYHeight;

            fXWidth = _dcMem.MeasureString(_strXUnitText, font).Width;
            fYHeight = _dcMem.MeasureString(_strXUnitText, font).Height;
            // The text is centred horizontally over the plot width. It sits one text height below
            // the plot's bottom edge, so it falls under the scale labels.
            _dcMem.DrawString(_strXUnitText, font, brush,
                    _fLeft + _nLeftMargin + (_fWidth - _nLeftMargin - _nLeftMargin - fXWidth) / 2,
                    _fTop + _fHeight - _nBottomMargin + fYHeight
                    );

            //绘制纵坐标文本（在左方垂直居中）
            fXWidth = _dcMem.MeasureString(_strYUnitText, font).Width;
            fYHeight = _dcMem.MeasureString(_strYUnitText, font).Height;
            // The text starts at the chart's left edge and is centred vertically on the plot area.
            _dcMem.DrawString(_strYUnitText, font, brush,
                0 + _fLeft,
                _fTop + _nBottomMargin + (_fHeight - _nBottomMargin - _nBottomMargin - fYHeight) / 2
                );
            penFrame.Dispose();
            font.Dispose();
            brush.Dispose();
        }

        //函数功能：清除图表默认的背景色
        void ClearChart()
        {
            SolidBrush brush = new SolidBrush(_backGround);
            // The whole chart rectangle is filled, margins included. This erases the previous
            // frame and curves before anything is redrawn.
            _dcMem.FillRectangle(brush, _fLeft, _fTop, _fWidth, _fHeight);
            brush.Dispose();
        }
    }
}
