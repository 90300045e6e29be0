// Stand-in for the Infragistics Windows Forms library: the shared enumerations of Infragistics.Win that the program names.
using System;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum UIElementBorderStyle
    {
        Default, None, Solid, Dotted, Dashed, Inset, Raised, InsetSoft, RaisedSoft, Etched, Rounded1, Rounded1Etched,
        Rounded3, Rounded4, Rounded4Thick, RoundedSolid, OutsetSoft, TwoColor, WindowsVista
    }
    public enum UIElementButtonStyle
    {
        Default, Button, Button3D, Flat, FlatBorderless, Borderless, FlatBorder3D, OfficeXPToolbarButton, Office2003,
        Office2007RibbonButton, Office2010Button, WindowsVista, WindowsVistaButton, WindowsVistaToolbarButton, Rounded3,
        VisualStudio2005ToggleButton, VisualStudio2008LauncherButton, SystemVisualStyle, WindowsXPCommandButton,
        ImageOnlyControl, FormCaptionButton
    }
    public enum GradientStyle
    {
        Default, None, Horizontal, Vertical, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular,
        VerticalBump, HorizontalBump, VerticalBottomTop, GlassTop37, GlassTop50, PlatformGlassVertical
    }
    public enum GradientAlignment { Default, Element, Client, Form, Container, TopRight }
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath, Ellipsis }
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel, Disabled }
    public enum HeaderStyle
    {
        Default, Standard, XPThemed, WindowsXPCommand, WindowsXPCommandButton, WindowsXPExplorerBar, WindowsVista
    }
    public enum ButtonDisplayStyle { Always, OnMouseEnter, OnMouseHover, OnFocus, OnRight, Never }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }
    public enum AutoSuggestFilterMode { Default, StartsWith, Contains, Custom }
    public enum ToolTipImage { Default, None, Info, Warning, Error, Custom }
    public enum EmbeddableElementDisplayStyle
    {
        Default, Standard, Office2000, Office2003, Office2007, Office2010, Office2013, VisualStudio2005, WindowsVista
    }
    public enum Office2007ColorScheme
    {
        Default, Blue, Black, Silver, Custom, Managed, Scenic, Office2010Blue, Office2010Black, Office2010Silver,
        TwoTone_DarkBlue, DarkGray, ObsidianBlack, White
    }
    public enum ScaleImage { Default, Never, Always, OnlyWhenNeeded }
    public enum ImageBackgroundStyle { Default, Tiled, Stretched, Centered }
    public enum DropDownListAlignment { Default, Left, Center, Right }
    public enum BackHatchStyle { Default, None, ForwardDiagonal, BackwardDiagonal, Cross, DiagonalCross, Horizontal, Vertical }
    public enum ShowInkButton { Default, Always, Never, Display }
    [Flags] public enum SpecialKeys { None = 0, Shift = 1, Ctrl = 2, Alt = 4, All = 7 }
    [Flags]
    public enum DrawPhase
    {
        None = 0, BeforeDrawElement = 1, BeforeDrawBackColor = 2, AfterDrawBackColor = 4, BeforeDrawImageBackground = 8,
        AfterDrawImageBackground = 16, BeforeDrawBorders = 32, AfterDrawBorders = 64, BeforeDrawForeground = 128,
        AfterDrawForeground = 256, BeforeDrawImage = 512, AfterDrawImage = 1024, BeforeDrawChildElements = 2048,
        AfterDrawChildElements = 4096, BeforeDrawFocus = 8192, AfterDrawFocus = 16384, BeforeDrawSelectionOverlay = 32768,
        AfterDrawSelectionOverlay = 65536, AfterDrawElement = 131072
    }
    public enum TextFlowDirection { Default, Horizontal, Vertical }
    public enum ToolTipDisplayStyle { Default, Standard, BalloonTip, Office2007 }
    public enum ToolTipTextStyle { Default, Raw, Formatted }
    public enum UltraToolTipStyle { Default, Standard, BalloonTip, Office2007, Office12 }
    public enum SpinButtonDisplayStyle { None, OnLeft, OnRight }
    public enum ScrollBarLook { Default, Classic, Office2007, ViewStyleOffice2013 }
    public enum ConditionOperator { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, Matches, Contains, StartsWith, EndsWith }
    public enum ValueListDisplayStyle { Default, DisplayText, DisplayTextAndPicture, Picture, DataValue, DataValueAndPicture }
    public enum ValueListSortStyle { None, Ascending, Descending, AscendingByValue, DescendingByValue }
}
