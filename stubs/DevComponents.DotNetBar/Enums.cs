// Stands in for the DotNetBar control library (enumerations).
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// These enumerations hold only some of DotNetBar's members, so a value DotNetBar offers may be
    /// missing here; eBarType, for one, has StatusBar alone, where DotNetBar also has toolbar and
    /// menu bar types.
    /// </summary>
    public enum eBarType { StatusBar }
    [System.Flags]
    public enum eBorderSide { Left = 1, Right = 2, Top = 4, Bottom = 8 }
    public enum eBorderType { Etched, None, Raised, RaisedInner, SingleLine, Sunken }
    public enum eButtonColor { Blue, BlueOrb, BlueWithBackground, Flat, MagentaWithBackground, Office2007WithBackground, OfficeMobile2014, Orange, OrangeWithBackground }
    public enum eButtonStyle { ImageAndText }
    public enum eButtonTextAlignment { Center, Left }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eColorSchemePart { BarBackground, BarCaptionText, BarDockedBorder, BarDockedText, BarShadow, BorderShadow, ContainerBorder, ContainerText, ItemCheckedBackground, ItemPressedBackground, ItemPressedBackground2, ItemSeparator, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eCornerType { Rectangular, Rounded, Square }
    public enum eDockSide { Document }
    public enum eDotNetBarStyle { Metro, Office2003, Office2007, Office2010, OfficeXP, StyleManagerControlled, VS2005, Windows2000, Windows7 }
    public enum eExplorerBarStockStyle { MediaGroupBox }
    public enum eGrabHandleStyle { ResizeHandle }
    public enum eHorizontalItemsAlignment { Right }
    public enum eHotTrackingStyle { Icon, Image }
    public enum eItemAlignment { Center, Far }
    public enum eLayoutType { DockContainer }
    public enum eMenuVisibility { VisibleAlways }
    public enum eOrientation { Horizontal, Vertical }
    public enum ePersonalizedMenus { Both, QuickCustomizeOnly }
    public enum ePopupAnimation { ManagerControlled, None }
    public enum eRibbonTabGroupColor { Pink, Red }
    public enum eScrollBarAppearance { Default }
    public enum eSplitterStyle { Office2007 }
    public enum eStyle { Office2007Black }
    public enum eStyleBorderType { Etched, Solid }
    public enum eStyleTextAlignment { Center, Near }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox }
    public enum eTabStripAlignment { Left, Top }
    public enum eTabStripStyle { Flat, Metro, Office2007, Office2007Dock, Office2007Document, Office2010BackstageBlue, SimulatedTheme, VS2005, VS2005Dock }
    public enum eVerticalItemsAlignment { Middle }
    public enum eWatermarkBehavior { HideNonEmpty }
    public enum eProgressBarItemColor { Normal, Error }
    public enum eSliderPart { None, DecreaseButton, IncreaseButton }
    public enum eTooltipColor { Gray }
    public enum eShortcut
    {
        CtrlA = Keys.Control | Keys.A, CtrlC = Keys.Control | Keys.C, CtrlD = Keys.Control | Keys.D, CtrlE = Keys.Control | Keys.E, CtrlG = Keys.Control | Keys.G, CtrlI = Keys.Control | Keys.I, CtrlK = Keys.Control | Keys.K, CtrlL = Keys.Control | Keys.L, CtrlN = Keys.Control | Keys.N,
        CtrlO = Keys.Control | Keys.O, CtrlP = Keys.Control | Keys.P, CtrlS = Keys.Control | Keys.S, CtrlU = Keys.Control | Keys.U, CtrlV = Keys.Control | Keys.V, CtrlW = Keys.Control | Keys.W, CtrlX = Keys.Control | Keys.X, CtrlY = Keys.Control | Keys.Y, CtrlZ = Keys.Control | Keys.Z,
        Del = Keys.Delete, Ins = Keys.Insert, F1 = Keys.F1, F2 = Keys.F2
    }
}
