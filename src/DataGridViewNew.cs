/*
 * Draws group header text across runs of adjacent grid columns by painting over the column header
 * cells. Callers record spans with AddSpanHeader or AddSpanHeader_1, which fill two dictionaries
 * keyed by column index with the span's text, the column's place in the run and the first and last
 * column indices. The CellPainting handler reads those entries for each header cell and draws its
 * share, with colors taken from the style of the pl panel. Horizontal scrolling restarts a short
 * timer whose tick invalidates the SpanRows header cells so they repaint against the new column
 * positions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DataGridView = DevComponents.DotNetBar.Controls.DataGridViewX;

namespace Medical.Common
{
    /// <summary>
    /// 主要实现所列合并显示效果
    /// </summary>
    public class DataGridViewNew:DataGridView
    {
        /// <summary>
        /// 添加合并列
        /// </summary>
        /// <param name="ColIndex">操作列索引</param>
        /// <param name="ColCount">合并重复列数</param>
        /// <param name="Text">文本</param>
        public void AddSpanHeader(int ColIndex, int ColCount, string Text)
        {
            // A span must cover at least two columns, otherwise the start and end entries would be
            // the same key.
            if (ColCount < 2)
                throw new Exception("行宽应大于等于2，合并1列无意义。 ");

            // Index of the last column in the run, e.g. ColIndex 2 and ColCount 3 give ed 4, so
            // column 2 is start (1), 3 is middle (2) and 4 is end (3).
            int ed = ColIndex + ColCount - 1;
            //起点
            this.SpanRows[ColIndex] = new SpanInfo(Text, 1, ColIndex, ed);
            //终点
            this.SpanRows[ed] = new SpanInfo(Text, 3, ColIndex, ed);
            //中点
            for (int i = ColIndex + 1; i < ed; i++)
            {
                this.SpanRows[i]= new SpanInfo(Text, 2, ColIndex, ed);
            }
           
        }

        /// <summary>
        /// Two-tier spans: the cell keeps its own value in the lower half and the span text goes in
        /// the upper half; keys are column indices and later calls overwrite earlier entries.
        /// </summary>
        Dictionary<int, SpanInfo> SpanRows = new Dictionary<int, SpanInfo>();

        public void AddSpanHeader_1(int colIndex, int colCount, string Text)
        {
            if (colCount < 2)
                throw new Exception("行宽应大于等于2，合并1列无意义。 ");

            //有交叉报异常
            for (int i = 0; i < colCount; i++)
            {
                // A column already used by either dictionary rejects the whole span before
                // anything is written, so a failed call leaves both dictionaries unchanged.
                if (this.SpanRows_1.ContainsKey(colIndex + i) || this.SpanRows.ContainsKey(colIndex + i))
                    throw new Exception("单元格范围重叠! ");
            }

            int ed = colIndex + colCount - 1;
            //起点
            this.SpanRows_1[colIndex] = new SpanInfo(Text, 1, colIndex, ed);
            //终点
            this.SpanRows_1[ed] = new SpanInfo(Text, 3, colIndex, ed);
            //中点
            for (int i = colIndex + 1; i < ed; i++)
            {
                this.SpanRows_1[i] = new SpanInfo(Text, 2, colIndex, ed);
            }        
        }

        /// <summary>
        /// 清除所有合并列
        /// </summary>
        public void ClearSpanInfo()
        {
            this.SpanRows.Clear();
            SpanRows_1.Clear();
        }

        private void DataGridViewX_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Row index -1 is the column header row; data cells keep default painting.
            if (e.RowIndex == -1)
            {
                if (this.SpanRows.ContainsKey(e.ColumnIndex))
                {
                    Graphics gh = e.Graphics;

                    // Repaints the background and border only, so the default header text is not
                    // drawn under the custom text.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
                    // The 2-pixel top inset and the start/end side insets below keep the fill off
                    // the neighbouring cell borders.
                    int left = e.CellBounds.Left, top = e.CellBounds.Top + 2, right = e.CellBounds.Right, bottom = e.CellBounds.Bottom;

                    switch (this.SpanRows[e.ColumnIndex].Position)
                    {
                        case 1:
                            left += 2;
                            break;
                        case 2:
                            break;
                        case 3:
                            right -= 2;
                            break;
                    }
                    //画一个矩形
                    gh.FillRectangle(new SolidBrush(pl.Style.BackColor1.Color), left, top, right - left, bottom - top);
                    //画一条线1
                    gh.DrawLine(new Pen(pl.Style.BorderColor.Color), left, (top + bottom) / 2, right, (top + bottom) / 2);
                    //绘制文本2
                    StringFormat f = new StringFormat();
                    f.Alignment = StringAlignment.Center;
                    f.LineAlignment = StringAlignment.Center;
                    // The cell's own header value goes in the lower half, below the dividing line.
                    gh.DrawString(e.Value + " ", e.CellStyle.Font, new SolidBrush(Color.Black), new Rectangle(left, (top + bottom) / 2, right - left, (bottom - top) / 2), f);

                    //左边坐标
                    left = this.GetColumnDisplayRectangle(this.SpanRows[e.ColumnIndex].Left, true).Left - 2;
                    //如果一行全设置了隐藏 就再使用它
                    if (left < 0) left = this.GetCellDisplayRectangle(-1, -1, true).Width;
                    //右边坐标
                    right = this.GetColumnDisplayRectangle(this.SpanRows[e.ColumnIndex].Right, true).Right - 2;
                    //如果一行全设置了隐藏 就再使用它
                    if (right < 0) right = this.Width;

                    //绘制文本3
                    gh.DrawString(
                    this.SpanRows[e.ColumnIndex].Text,
                        e.CellStyle.Font, new SolidBrush(Color.Black),
                        new Rectangle(left, top, right - left, (bottom - top) / 2), f);

                    //已完成
                    e.Handled = true;
                }

                // Single-tier spans: the span text fills the whole header height in the border
                // color and the cell's own value is not drawn.
                if (this.SpanRows_1.ContainsKey(e.ColumnIndex))
                {
                    Graphics gh = e.Graphics;

                    e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
                    int left = e.CellBounds.Left, top = e.CellBounds.Top + 2, right = e.CellBounds.Right, bottom = e.CellBounds.Bottom;

                    switch (this.SpanRows_1[e.ColumnIndex].Position)
                    {
                        case 1:
                            left += 2;
                            break;
                        case 2:
                            break;
                        case 3:
                            right -= 2;
                            break;
                    }

                    //左边坐标
                    left = this.GetColumnDisplayRectangle(this.SpanRows_1[e.ColumnIndex].Left, true).Left - 2;
                    StringFormat f = new StringFormat();
                    f.Alignment = StringAlignment.Center;
                    f.LineAlignment = StringAlignment.Center;
                    //如果一行全设置了隐藏 就再使用它
                    if (left < 0) left = this.GetCellDisplayRectangle(-1, -1, true).Width;
                    //右边坐标
                    right = this.GetColumnDisplayRectangle(this.SpanRows_1[e.ColumnIndex].Right, true).Right - 2;
                    //如果一行全设置了隐藏 就再使用它
                    if (right < 0) right = this.Width;

                    //绘制文本
                    gh.DrawString(
                    this.SpanRows_1[e.ColumnIndex].Text,
                        e.CellStyle.Font, new SolidBrush(this.pl.Style.BorderColor.Color),
                        new Rectangle(left, top, right - left, bottom - top), f);

                    //已完成
                    e.Handled = true;
                
                }
            }
        }

        /// <summary>
        /// Only its Style colors are read during painting.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx pl;

        private void DataGridViewX_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // Turning the timer off and on restarts its 20 ms countdown, so a burst of scroll
                // events leads to one repaint after scrolling pauses.
                timer1.Enabled = false;
                timer1.Enabled = true;
            }
        }

        public void ReDrawHead()
        {
            foreach (int col in this.SpanRows.Keys)
            {
                // Columns in SpanRows_1 are not invalidated here.
                this.Invalidate(this.GetCellDisplayRectangle(col, -1, true));
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped first so each tick runs once per restart from the scroll handler.
            timer1.Enabled = false;
            ReDrawHead();
        }

        public DataGridViewNew():base()
        {
            // Creates the timer and pl and wires the paint and scroll handlers; painting reads pl,
            // so this must run first.
            InitializeComponent();
        }

        /// <summary>
        /// One entry per column of a span; Left and Right hold the same column indices in every
        /// entry of that span.
        /// </summary>
        struct SpanInfo
        {
            public string Text;
            /// <summary>
            /// 起点为1，中点为2，终点为3
            /// </summary>
            public int Position;
            //开始列坐标
            public int Left;
            //结束列坐标
            public int Right;

            public SpanInfo(string Text, int Position, int Left, int Right)
            {
                this.Text = Text;
                this.Position = Position;
                this.Left = Left;
                this.Right = Right;
            }
        }

        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components=null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns the timer, so disposing it releases the timer too.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Spans added by AddSpanHeader_1, drawn as a single label that replaces the header text.
        /// </summary>
        Dictionary<int, SpanInfo> SpanRows_1 = new Dictionary<int, SpanInfo>();

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pl = new DevComponents.DotNetBar.PanelEx();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pl
            // 
            this.pl.CanvasColor = System.Drawing.SystemColors.Control;
            this.pl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pl.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pl.Location = new System.Drawing.Point(0, 0);
            this.pl.Name = "pl";
            this.pl.Size = new System.Drawing.Size(200, 100);
            this.pl.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pl.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(229)))), ((int)(((byte)(238)))));
            this.pl.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground2;
            this.pl.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.pl.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Left;
            this.pl.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pl.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(178)))), ((int)(((byte)(188)))));
            this.pl.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground2;
            this.pl.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pl.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.pl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pl.Style.GradientAngle = 90;
            this.pl.Style.LineAlignment = System.Drawing.StringAlignment.Center;
            this.pl.Style.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.pl.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Near;
            this.pl.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Left;
            this.pl.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.pl.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pl.StyleMouseDown.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.pl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pl.StyleMouseDown.LineAlignment = System.Drawing.StringAlignment.Center;
            this.pl.StyleMouseDown.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.pl.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Near;
            this.pl.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Left;
            this.pl.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.pl.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.pl.StyleMouseOver.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.pl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pl.StyleMouseOver.LineAlignment = System.Drawing.StringAlignment.Center;
            this.pl.StyleMouseOver.TextTrimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.pl.TabIndex = 0;
            this.pl.Text = "panelEx1";
            this.RowTemplate.Height = 23;
            this.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DataGridViewX_CellPainting);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DataGridViewX_Scroll);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }

    
}
