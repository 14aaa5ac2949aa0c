// Stand-in for DevComponents DotNetBar (controls), written from this project's callers:
// each control is the nearest Windows Forms control plus the members the project's code sets.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    internal static class Align
    {
        // Horizontal and vertical StringAlignment as a ContentAlignment / DataGridViewContentAlignment value.
        public static int Of(StringAlignment h, StringAlignment v) { return (1 << (int)h) << (4 * (int)v); }
    }

    public class PanelEx : Panel
    {
        public PanelEx()
        {
            Style = new ItemStyle();
            StyleMouseDown = new ItemStyle();
            StyleMouseOver = new ItemStyle();
            ResizeRedraw = true;
        }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public DialogResult DialogResult { get; set; }
        public ItemStyle Style { get; private set; }
        /// <summary>
        /// StyleMouseDown and StyleMouseOver are kept but never painted, so the panel does not
        /// change when hovered or pressed, as DotNetBar's PanelEx does.
        /// </summary>
        public ItemStyle StyleMouseDown { get; private set; }
        public ItemStyle StyleMouseOver { get; private set; }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Only BackColor1 is painted, as a flat fill. DotNetBar's PanelEx paints a gradient
            // when its style also sets a second back colour.
            if (!Style.BackColor1.Color.IsEmpty)
                using (Brush b = new SolidBrush(Style.BackColor1.Color)) e.Graphics.FillRectangle(b, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (Style.Border == eBorderType.SingleLine)
            {
                using (Pen p = new Pen(Style.BorderColor.Color.IsEmpty ? SystemColors.ControlDark : Style.BorderColor.Color))
                {
                    p.DashStyle = Style.BorderDashStyle;
                    if ((Style.BorderSide & eBorderSide.Left) != 0) e.Graphics.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom - 1);
                    if ((Style.BorderSide & eBorderSide.Right) != 0) e.Graphics.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                    if ((Style.BorderSide & eBorderSide.Top) != 0) e.Graphics.DrawLine(p, r.Left, r.Top, r.Right - 1, r.Top);
                    if ((Style.BorderSide & eBorderSide.Bottom) != 0) e.Graphics.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                }
            }
            if (!string.IsNullOrEmpty(Text))
            {
                using (StringFormat f = new StringFormat { Alignment = Style.Alignment, LineAlignment = Style.LineAlignment, Trimming = Style.TextTrimming })
                using (Brush b = new SolidBrush(Style.ForeColor.Color.IsEmpty ? ForeColor : Style.ForeColor.Color))
                    e.Graphics.DrawString(Text, Font, b, r, f);
            }
        }
    }

    public class LabelX : Label
    {
        private StringAlignment textAlignment = StringAlignment.Near, textLineAlignment = StringAlignment.Center;
        private eBorderType borderType;

        public LabelX()
        {
            BackgroundStyle = new ElementStyle();
            BackColor = Color.Transparent;
            BorderSide = eBorderSide.All;
            TextAlign = (ContentAlignment)Align.Of(textAlignment, textLineAlignment);
        }
        public ElementStyle BackgroundStyle { get; private set; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType
        {
            get { return borderType; }
            // Only SingleLine gives a border, drawn on all four sides whatever BorderSide holds.
            // The other border types draw none, unlike DotNetBar's LabelX.
            set { borderType = value; BorderStyle = value == eBorderType.SingleLine ? BorderStyle.FixedSingle : BorderStyle.None; }
        }
        public eImagePosition ImagePosition { get; set; }
        public eRenderMode RenderMode { get; set; }
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// TextOrientation is only stored and the text always runs horizontally, while DotNetBar's
        /// LabelX can draw it vertically.
        /// </summary>
        public eOrientation TextOrientation { get; set; }
        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; TextAlign = (ContentAlignment)Align.Of(textAlignment, textLineAlignment); }
        }
        public StringAlignment TextLineAlignment
        {
            get { return textLineAlignment; }
            set { textLineAlignment = value; TextAlign = (ContentAlignment)Align.Of(textAlignment, textLineAlignment); }
        }
    }

    public class ButtonX : Button
    {
        private eButtonTextAlignment textAlignment;

        public ButtonX() { TextImageRelation = TextImageRelation.ImageBeforeText; }
        /// <summary>
        /// ColorTable, HotTrackingStyle, PopupSide, RenderMode and Style are only stored, so the
        /// button keeps the standard Windows look rather than DotNetBar's colour tables.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public ePopupSide PopupSide { get; set; }
        public eRenderMode RenderMode { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eButtonTextAlignment TextAlignment
        {
            get { return textAlignment; }
            // eButtonTextAlignment.Left is drawn centred too, and only Right moves the text, while
            // DotNetBar's ButtonX left-aligns for Left.
            set { textAlignment = value; TextAlign = value == eButtonTextAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter; }
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public TextBoxX()
        {
            Border = new ElementStyle();
            // The border box is painted behind the text, so its colour is the box's colour.
            Border.Changed += (s, e) => { if (!Border.BackColor.IsEmpty) BackColor = Border.BackColor; };
            ButtonCustom = new InputButton();
            ButtonCustom2 = new InputButton();
        }
        public ElementStyle Border { get; private set; }
        /// <summary>
        /// ButtonCustom and ButtonCustom2 are kept and never shown, while DotNetBar's TextBoxX
        /// shows a visible custom button inside the box.
        /// </summary>
        public InputButton ButtonCustom { get; private set; }
        public InputButton ButtonCustom2 { get; private set; }
        public eRenderMode RenderMode { get; set; }
        public eWatermarkBehavior WatermarkBehavior { get; set; }
    }

    public class CheckBoxX : CheckBox
    {
        public CheckBoxX() { BackgroundStyle = new ElementStyle(); BackColor = Color.Transparent; }
        public ElementStyle BackgroundStyle { get; private set; }
        public eCheckBoxPosition CheckBoxPosition { get; set; }
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public eRenderMode RenderMode { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public eWatermarkBehavior WatermarkBehavior { get; set; }

        // The designer sets DrawMode.OwnerDrawFixed, so the control draws its own items.
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
                using (Brush b = new SolidBrush(e.ForeColor))
                using (StringFormat f = new StringFormat { LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                    e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font ?? Font, b, e.Bounds, f);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class GroupPanel : GroupBox
    {
        public GroupPanel()
        {
            Style = new ElementStyle();
            StyleMouseDown = new ElementStyle();
            StyleMouseOver = new ElementStyle();
        }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ePanelColorTable ColorTable { get; set; }
        public DialogResult DialogResult { get; set; }
        public ElementStyle Style { get; private set; }
        public ElementStyle StyleMouseDown { get; private set; }
        public ElementStyle StyleMouseOver { get; private set; }
        public eTitleImagePosition TitleImagePosition { get; set; }
    }

    public class DataGridViewX : DataGridView
    {
        public bool HighlightSelectedColumnHeaders { get; set; }
    }

    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
        private StringAlignment textAlignment = StringAlignment.Near, textLineAlignment = StringAlignment.Center;

        public DataGridViewLabelXColumn() { ReadOnly = true; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; DefaultCellStyle.Alignment = (DataGridViewContentAlignment)Align.Of(textAlignment, textLineAlignment); }
        }
        public StringAlignment TextLineAlignment
        {
            get { return textLineAlignment; }
            set { textLineAlignment = value; DefaultCellStyle.Alignment = (DataGridViewContentAlignment)Align.Of(textAlignment, textLineAlignment); }
        }
    }

    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
        public DataGridViewButtonXColumn() { ColorScheme = new ColorScheme(); }
        public ColorScheme ColorScheme { get; private set; }
        public eButtonColor ColorTable { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public ePopupSide PopupSide { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eButtonTextAlignment TextAlignment { get; set; }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An item of a ComboBoxEx; shows its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; }
        public FontStyle FontStyle { get; set; }
        public HorizontalAlignment ImagePosition { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public override string ToString() { return Text ?? ""; }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    using DevComponents.DotNetBar;

    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        private eDateTimePickerFormat format;

        public DateTimeInput()
        {
            BackgroundStyle = new ElementStyle();
            MonthCalendar = new DropDownCalendar();
            ButtonClear = new InputButton();
            ButtonCustom = new InputButton();
            ButtonCustom2 = new InputButton();
            ButtonDropDown = new InputButton();
            ButtonFreeText = new InputButton();
            Format = eDateTimePickerFormat.Short;
        }
        public ElementStyle BackgroundStyle { get; private set; }
        public DropDownCalendar MonthCalendar { get; private set; }
        public InputButton ButtonClear { get; private set; }
        public InputButton ButtonCustom { get; private set; }
        public InputButton ButtonCustom2 { get; private set; }
        public InputButton ButtonDropDown { get; private set; }
        public InputButton ButtonFreeText { get; private set; }
        public eInputFieldNavigation FieldNavigation { get; set; }
        public eHorizontalAlignment InputHorizontalAlignment { get; set; }
        public eTextAlignment WatermarkAlignment { get; set; }
        public eRenderMode RenderMode { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public new eDateTimePickerFormat Format
        {
            get { return format; }
            // Every eDateTimePickerFormat value is shown as the picker's short date, so a long or
            // time format set here still shows only the date. DotNetBar's DateTimeInput shows the
            // chosen format.
            set { format = value; base.Format = DateTimePickerFormat.Short; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
