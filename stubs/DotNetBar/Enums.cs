// Stand-in for DevComponents DotNetBar (enums), written from this project's callers:
// only the values that the project's code names.
using System;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2007, StyleManagerControlled }
    public enum eColorSchemePart
    {
        None, Custom, BarBackground, BarBackground2, BarDockedBorder, ItemBackground2, ItemPressedBackground2,
        ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText
    }
    public enum ePredefinedColorScheme { Default }
    public enum eBackgroundImagePosition { Stretch, Left, Tile, TopLeft }
    public enum eStyleBackgroundImage { Stretch, TopLeft }
    public enum eBorderType { None, SingleLine }
    public enum eStyleBorderType { None, Solid, Dash }
    [Flags] public enum eBorderSide { Left = 1, Right = 2, Top = 4, Bottom = 8, All = Left | Right | Top | Bottom }
    public enum eCornerType { Inherit, Square, Rounded }
    public enum eGradientType { Linear }
    public enum eStyleTextAlignment { Near, Center }
    public enum eStyleTextTrimming { EllipsisCharacter }
    public enum eImagePosition { Left }
    public enum eRenderMode { Global, Instance, Custom, Office2007, SystemAero }
    public enum eOrientation { Horizontal }
    public enum eButtonColor { OrangeWithBackground, BlueWithBackground, Danger, Flat }
    public enum eButtonTextAlignment { Center, Right }
    public enum eHotTrackingStyle { Default, None }
    public enum ePopupSide { Default, Left }
    public enum eShortcut { None, AltDown }
    public enum eWatermarkBehavior { Default, HideOnFocus }
    public enum eCheckBoxPosition { Left }
    public enum eCheckBoxStyle { CheckBox }
    public enum eTitleImagePosition { Left }
    public enum eItemAlignment { Near }
    public enum eMenuVisibility { VisibleAlways }
    public enum ePersonalizedMenus { Disabled }
    public enum ePopupAnimation { ManagerControlled }
    public enum ePopupType { Menu }
    public enum eTabCloseButtonPosition { Right }
    public enum eTabStripAlignment { Top }
    public enum eSuperTabLayoutType { SingleLine }
    public enum eSuperTabStyle { Office2007 }
}

namespace DevComponents.DotNetBar.Controls
{
    public enum ePanelColorTable { Default }
}

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Short }
    public enum eHorizontalAlignment { Left }
    public enum eTextAlignment { Left }
    [Flags] public enum eInputFieldNavigation { Tab = 1, Arrows = 2, Enter = 4 }
}
