// Stand-in for DevComponents DotNetBar (style objects), written from this project's callers:
// they hold what the designer code sets; the owning control applies what it simply can.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Box style of a control (BackgroundStyle, Border, GroupPanel.Style...).</summary>
    public class ElementStyle
    {
        private Color backColor = Color.Empty;
        internal event EventHandler Changed;

        public Color BackColor
        {
            get { return backColor; }
            // Only setting BackColor raises Changed, so no other setter here, such as BorderColor
            // or CornerType, notifies the owning control. DotNetBar's ElementStyle raises its
            // StyleChanged event when any of its properties changes.
            set { backColor = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
        public Color BorderColor { get; set; }
        public string Class { get; set; }
        public eGradientType BackColorGradientType { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderColor2SchemePart { get; set; }
        public eColorSchemePart BorderColorLightSchemePart { get; set; }
        public eColorSchemePart BorderColorLight2SchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eColorSchemePart TextShadowColorSchemePart { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eColorSchemePart BorderLeftColorSchemePart { get; set; }
        public eColorSchemePart BorderRightColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eColorSchemePart BorderBottomColorSchemePart { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eCornerType CornerTypeTopLeft { get; set; }
        public eCornerType CornerTypeTopRight { get; set; }
        public eCornerType CornerTypeBottomLeft { get; set; }
        public eCornerType CornerTypeBottomRight { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eStyleTextTrimming TextTrimming { get; set; }
    }

    /// <summary>A colour given directly or by a part of the colour scheme.</summary>
    public class StyleColor
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Paint style of a PanelEx.</summary>
    public class ItemStyle
    {
        public ItemStyle()
        {
            BackColor1 = new StyleColor();
            BackColor2 = new StyleColor();
            BorderColor = new StyleColor();
            ForeColor = new StyleColor();
            BorderSide = eBorderSide.All;
        }
        public StyleColor BackColor1 { get; private set; }
        public StyleColor BackColor2 { get; private set; }
        public StyleColor BorderColor { get; private set; }
        public StyleColor ForeColor { get; private set; }
        public int GradientAngle { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public eBorderType Border { get; set; }
        public DashStyle BorderDashStyle { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eCornerType CornerType { get; set; }
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; }
        public StringTrimming TextTrimming { get; set; }
    }

    /// <summary>Settings of a button inside an input control (ButtonCustom, ButtonDropDown...).</summary>
    public class InputButton
    {
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>Colour scheme of a DataGridViewButtonXColumn.</summary>
    public class ColorScheme
    {
        public ePredefinedColorScheme PredefinedColorScheme { get; set; }
    }

    /// <summary>Settings of the drop-down calendar of a DateTimeInput.</summary>
    public class DropDownCalendar
    {
        public DropDownCalendar()
        {
            BackgroundStyle = new ElementStyle();
            CommandsBackgroundStyle = new ElementStyle();
            NavigationBackgroundStyle = new ElementStyle();
        }
        public AccessibleRole AccessibleRole { get; set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public ElementStyle CommandsBackgroundStyle { get; private set; }
        public ElementStyle NavigationBackgroundStyle { get; private set; }
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public DateTime DisplayMonth { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public CalendarWeekRule WeekOfYearRule { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
    }
}
