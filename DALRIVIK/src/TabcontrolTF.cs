/*
 * Left-aligned TabControl that draws its own tab headers. Every tab has the same fixed size, and
 * each header's text is drawn horizontally and centered in black Arial. The DrawItem handler
 * paints each header from GetTabRect and the matching child page's text. DrawTabPage is a separate
 * helper that draws a page's text with ellipsis trimming and marks the selected tab with a thick
 * line.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace DALRIVIK
{
    /// <summary>
    /// 自定义TabControl
    /// </summary>
    public  class TabcontrolTF : TabControl
    {
        private System.ComponentModel.IContainer components;

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #region 变量定义

        private Color _lineColor = Color.FromArgb(157, 162, 168);
        private Color _ColorDefaultA = Color.FromArgb(231, 231, 231);
        private Color _ColorDefaultB = Color.FromArgb(255, 255, 255);
        private Color _ColorActivateA = Color.FromArgb(184, 203, 217);
        private Color _ColorActivateB = Color.FromArgb(255, 255, 255);
        #endregion
        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        public TabcontrolTF()
        {
            // Double buffering, with all painting done in WM_PAINT, reduces flicker when the
            // owner-drawn headers repaint.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            InitializeComponent();
            this.DrawItem += new DrawItemEventHandler(tabLeft_DrawItem);
            this.ResumeLayout(false);//导入自定义属性
            TabSet();
        }
        /// <summary>
        /// TAB设置
        /// </summary>
        private void TabSet()
        {
            //设置 DrawMode   
            //Normal 由操作系统绘制 
            //OwnerDrawFixed 响应DrawItem事件
            //改写Select状态的默认外观效果  
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            //设置标签的显示位置  
            this.Alignment = TabAlignment.Left;
            // Fixed size mode makes every header use ItemSize whatever its text length, and
            // Multiline lets headers wrap into more rows when they do not fit.
            this.SizeMode = TabSizeMode.Fixed;
            this.Multiline = true;
            this.ItemSize = new Size(36, 100);
        }
        #endregion

        #region 重写绘图方法

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        /// <summary>
        /// Draws tp's text into a box inset 5 pixels from the tab rectangle. The text never wraps
        /// and is cut with an ellipsis when too long.
        /// </summary>
        private void DrawTabPage(Graphics graphics, Rectangle rectangle, TabPage tp)
        {
            //改写文本
            //设置Trimming属性  
            //当路径超出了控件的长度时， 以省略号方式显示路径  
            StringFormat stringFormat = new StringFormat();
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap;

            // An unselected tab gets a rectangle lowered by 2 pixels and a text box one font
            // height tall.
            Rectangle rect = new Rectangle(rectangle.X, rectangle.Y + 2, rectangle.Width, rectangle.Height - 2);
            Rectangle rectText = new Rectangle(rectangle.X + 5, rectangle.Y + 5, rectangle.Width - 10, tp.Font.Height);
            // The selected tab gets its full rectangle and a text box that reaches down to 7
            // pixels above the bottom and stops 25 pixels short of the right edge.
            if (this.SelectedTab.Equals(tp))
            {
                rect = new Rectangle(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
                rectText = new Rectangle(rectangle.X + 5, rectangle.Y + 5, rectangle.Width - 25, rectangle.Height - 7);
                graphics.DrawString(tp.Text, tp.Font, new SolidBrush(tp.ForeColor), rectText, stringFormat);
                // A 3-pixel line in _ColorActivateB is drawn one pixel below the selected tab.
                graphics.DrawLine(new Pen(_ColorActivateB, 3), rect.X, rect.Bottom + 1, rect.X + rect.Width, rect.Bottom + 1);
            }
            else
            {
                graphics.DrawString(tp.Text, tp.Font, new SolidBrush(tp.ForeColor), rectText, stringFormat);
            }
        }

        /// <summary>   
        /// 偏移 Tab 标签   
        /// </summary>   
        /// <param name="sender"></param>   
        /// <param name="e"></param>   
        private void tabLeft_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Any exception during drawing is swallowed, so a failing header leaves that tab
            // unpainted instead of stopping the paint.
            try
            {
                Graphics g = e.Graphics;
                /////////////////////////////////////////////////////////////////////   
                //改写字体和颜色   
                System.Drawing.Font font = new System.Drawing.Font("Arial", 11.75F, FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
                // The font and brush are fixed here, so the tab pages' own Font and ForeColor do
                // not affect the headers.
                System.Drawing.SolidBrush FColor = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                ////////////////////////////////////////////////////////////////////   
                //把Tab标签里的   
                //Text文本全部改写成横排显示   

                System.Drawing.RectangleF
                tabTextArea = this.GetTabRect(e.Index);
                // Centering on both axes places the text in the middle of the tab rectangle.
                System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
                sf.LineAlignment = System.Drawing.StringAlignment.Center;
                sf.Alignment = System.Drawing.StringAlignment.Center;
                // A TabControl's Controls holds its TabPages in tab order, so e.Index picks the
                // page whose header is being drawn.
                g.DrawString(this.Controls[e.Index].Text, font, FColor, tabTextArea, sf);
            }
            catch
            {
            }
        }
        #endregion
    }
}
