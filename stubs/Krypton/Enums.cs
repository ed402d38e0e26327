// Stand-in for the Krypton control suite (a third-party suite that no registry serves): the enums that the
// program's files name, with the values they use (and the default each property starts from).
using System;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Each enum lists only some of Krypton's members, numbered in its own order, so the numeric
    /// values need not match the library's. A number stored or cast from the library's enums may
    /// name another member or none.
    /// </summary>
    public enum ButtonCheckState { NotCheckButton, Unchecked, Checked }
    public enum ButtonEnabled { Container, True, False }
    public enum ButtonOrientation { Auto, FixedTop }
    public enum ButtonStyle { Standalone, LowProfile, ButtonSpec, InputControl, ListItem }
    public enum DataGridViewStyle { List, Sheet, Mixed }
    public enum GridStyle { List, Sheet }
    public enum HeaderLocation { PrimaryHeader, SecondaryHeader }
    public enum HeaderStyle { Primary, Secondary, DockActive, Form }
    public enum InheritBool { Inherit, True, False }
    public enum InputControlStyle { Standalone, Ribbon }
    public enum LabelStyle { NormalControl, NormalPanel, TitleControl, TitlePanel, BoldControl, GroupBoxCaption }
    public enum PaletteBackStyle
    {
        ControlClient, FormMain, PanelClient, PanelRibbonTertiary, ControlRibbon, ControlLowProfile, PanelAlternate,
        ButtonStandalone, GridDataCellCustom1, GridHeaderColumnList, HeaderAlternate, PanelStandalone, ButtonNavigatorStack,
        ButtonRibbonGroupStack, FormCustom1, FormCustom2, GridBackgroundSheet, GridDataCellList, GroupPanelClient
    }
    public enum PaletteBorderStyle
    {
        ButtonNavigatorMini, ControlGroupBox, HeaderGroup, InputControlStandalone, TabDockAutoHidden, ButtonCustom2,
        ButtonStandalone, ContextMenuSeparator, ControlClient, ControlCustom1, FormClient, FormDocked, GridHeaderColumnList,
        GroupPanel, HeaderClusterSecondary, HeaderCustom2, HeaderPrimary, HeaderSecondary
    }
    public enum PaletteButtonOrientation { Auto, FixedTop }
    public enum PaletteButtonSpecStyle { Generic, ArrowUp, ArrowRight, FormMin, ArrowDown, ArrowLeft, Close, FormMax, FormMaximise, PinVertical, RibbonMinimize }
    public enum PaletteButtonStyle { Standalone, InputControl }
    public enum PaletteContentStyle { ButtonGalleryText, LabelNormalControl, LabelNormalPanel, StatusStripItemNormal }
    [Flags]
    public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8 }
    public enum PaletteImageStyle { Inherit, CenterMiddle, Tile, TileFlipXY }
    public enum PaletteModeManager { Office2007Silver, Office2010Black }
    public enum PaletteRectangleAlign { Inherit, Control }
    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }
    public enum PaletteRelativeEdgeAlign { Inherit, Near, Far }
    public enum PaletteRibbonGalleryButton { Down, Up }
    public enum PaletteState { Normal, CheckedNormal, Pressed, Tracking }
    public enum PaletteTextTrim { Inherit, WordEllipsis }
    public enum PaletteTrackBarSize { Medium, Small }
    public enum SeparatorStyle { LowProfile, HighProfile }
    public enum TabBorderStyle { RoundedOutsizeMedium, SmoothOutsize }
    public enum TabStyle { HighProfile, StandardProfile, LowProfile }
    [Flags]
    public enum TaskDialogButtons { None = 0, Yes = 1, Cancel = 8 }
    public enum VisualOrientation { Top, Bottom, Left, Right }
}

namespace ComponentFactory.Krypton.Ribbon
{
    public enum GroupButtonType { Push, Split, Check }
    public enum GroupItemSize { Small, Medium, Large }
    public enum QATLocation { Above, Below, Hidden }
}

namespace ComponentFactory.Krypton.Navigator
{
    public enum BarItemSizing { Individual, SameWidthAndHeight }
    public enum ButtonDisplay { Logic, Hide, ShowEnabled }
    public enum ButtonDisplayLogic { Context, None }
    public enum CloseButtonAction { RemovePageAndDispose, None }
    public enum ContextButtonAction { SelectPage, None }
    public enum DirectionButtonAction { ModeAppropriateAction, MoveBar }
    public enum MapKryptonPageText { TextTitle, Text }
    public enum NavigatorMode { BarTabGroup, BarCheckButtonGroupInside }
}

namespace ComponentFactory.Krypton.Workspace
{
    /// <summary>Only imported by MainFormClass.MeterAndImport.cs; the namespace needs one type to exist.</summary>
    public static class WorkspacePlaceholder { }
}
