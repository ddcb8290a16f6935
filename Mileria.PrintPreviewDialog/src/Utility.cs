/*
 * Sets one font name on a Windows Forms control tree and on the Infragistics appearance objects of
 * toolbars, tools, value lists, status bars and print preview settings. The name comes from
 * STR_FONT_NAME, which uses DialogFontName when it is set and the built-in default otherwise. The
 * overloads fan out from containers such as a toolbars manager or status bar down to single
 * AppearanceBase objects, which is where the font data is actually written. Two optional static
 * hooks let a caller replace how a control's font is changed and supply a point size for
 * appearances. The namespace also declares four event handler delegates and an enum of
 * customizable string keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;

namespace Mileria.PrintPreviewDialog
{
    /// <summary>
    /// Static helpers whose settings live in static properties, so they are shared by every caller
    /// in the process. Set DialogFontName and the hooks before calling ChangeFontName; changing
    /// them later does not update fonts that were already changed.
    /// </summary>
    internal class Utility
    {
        #region Const Field
        /// <summary>
        /// Fallback name, returned by STR_FONT_NAME only while DialogFontName is null.
        /// </summary>
        internal readonly static string _STR_FONT_NAME = "MS Shell Dlg 2";
        #endregion

        #region Property
        /// <summary>
        /// Resolved again on each read, so every overload sees the current DialogFontName. Only a
        /// null value falls back to the constant; any other assigned value is used as is.
        /// </summary>
        internal static string STR_FONT_NAME
        {
            get
            {
                if (Utility.DialogFontName != null)
                {
                    return Utility.DialogFontName;
                }
                return Utility._STR_FONT_NAME;
            }
        }

        /// <summary>
        /// Set by callers to override the default font name for every later ChangeFontName call.
        /// </summary>
        internal static string DialogFontName { get; set; }
        /// <summary>
        /// When set, this hook receives the control and the resolved name and fully replaces the
        /// built-in AppearanceData font creation for controls.
        /// </summary>
        internal static Action<Control,string> delegateChangeFontName { get; set; }
        /// <summary>
        /// When set, this hook returns a size in points for a parent control and font name. It is
        /// used only by the AppearanceBase overload, and only when that overload also has a
        /// non-null parent control.
        /// </summary>
        internal static Func<Control, string, Int32> delegateGetFontSize { get; set; }

        #endregion

        #region Methods

        #region ChangeFontName
        /// <summary>
        /// ChangeFontName
        /// </summary>
        /// <param name="control">control</param>
        internal static void ChangeFontName(Control control)
        {
            // Handles a null control by doing nothing, so callers can pass optional controls
            // without checking them first.
            if (control != null)
            {
                if(control.Font != null)
                {
                    if(Utility.delegateChangeFontName == null)
                    {
                        // Builds a temporary appearance that sets only the font name. CreateFont
                        // takes the control's current font as its base, so that font supplies what
                        // the appearance leaves unset.
                        AppearanceData _appearanceData = new AppearanceData();
                        _appearanceData.FontData.Name = Utility.STR_FONT_NAME;
                        Font _font = _appearanceData.CreateFont(control.Font);
                        control.Font = _font;
                    }
                    else
                    {
                        // The hook decides how the font is applied; the built-in font creation is
                        // skipped entirely here.
                        delegateChangeFontName(control, Utility.STR_FONT_NAME);
                    }

                }

                // Child controls are visited even when the parent had no font, so the whole tree
                // is processed depth-first, with each parent before its children.
                if(control.Controls != null)
                {
                    foreach ( Control _control_1 in control.Controls)
                    {
                        Utility.ChangeFontName(_control_1);
                    }
                }
            }
        }
        /// <summary>
        /// Applies the AppearanceBase overload to each member of the collection, passing the same
        /// parent control to each; a null collection is ignored.
        /// </summary>
        internal static void ChangeFontName(AppearancesCollection appearancesCollection, Control parentControl)
        {
            if (appearancesCollection != null)
            {
                foreach (AppearanceBase _appearanceBase in appearancesCollection)
                {
                    Utility.ChangeFontName(_appearanceBase, parentControl);
                }
            }
        }
        /// <summary>
        /// ChangeFontName
        /// </summary>
        /// <param name="appearanceBase">appearanceBase</param>
        /// <param name="parentControl">parentControl</param>
        internal static void ChangeFontName(AppearanceBase appearanceBase, Control parentControl)
        {
            if (appearanceBase != null)
            {
                // The name is always written for a non-null appearance, but the size is changed
                // only when both a parent control and the size hook are available. For example, a
                // hook that returns 9 sets SizeInPoints to 9.0f, while a null parent leaves the
                // existing size alone.
                appearanceBase.FontData.Name = Utility.STR_FONT_NAME;
                if ((parentControl != null) && (Utility.delegateGetFontSize != null))
                {
                    appearanceBase.FontData.SizeInPoints = (float)Utility.delegateGetFontSize(parentControl, Utility.STR_FONT_NAME);
                }
            }
        }
        /// <summary>
        /// ChangeFontName
        /// </summary>
        /// <param name="toolbars">toolbars</param>
        /// <param name="parentControl">parentControl</param>
        internal static void ChangeFontName(ToolbarsCollection toolbars, Control parentControl)
        {
            if (toolbars != null)
            {
                // For each toolbar, its settings appearance uses the caller's parent control,
                // while its tools are handled without it and use each tool's own Control instead.
                foreach (UltraToolbar _ultraToolbar in toolbars)
                {
                    Utility.ChangeFontName(_ultraToolbar.Settings.Appearance, parentControl);
                    Utility.ChangeFontName(_ultraToolbar.Tools);
                }
            }
        }

        /// <summary>
        /// ChangeFontName
        /// </summary>
        /// <param name="tools">tools</param>
        internal static void ChangeFontName(ToolsCollectionBase tools)
        {
            if (tools != null)
            {
                foreach (ToolBase _toolBase in tools)
                {
                    // Instance and shared properties each hold large and small appearance sets,
                    // and all four go through the ToolAppearances overload. If the tool's Control
                    // is null, the names are still set but no size is applied.
                    if (_toolBase.InstanceProps != null)
                    {
                        Utility.ChangeFontName(_toolBase.InstanceProps.AppearancesLarge, _toolBase.Control);
                        Utility.ChangeFontName(_toolBase.InstanceProps.AppearancesSmall, _toolBase.Control);
                    }

                    if (_toolBase.SharedProps != null)
                    {
                        Utility.ChangeFontName(_toolBase.SharedProps.AppearancesLarge, _toolBase.Control);
                        Utility.ChangeFontName(_toolBase.SharedProps.AppearancesSmall, _toolBase.Control);
                    }

                    // Combo box tools also own a value list, whose appearances are updated against
                    // the combo's own control.
                    if (_toolBase is ComboBoxTool)
                    {
                        ComboBoxTool comboBoxTool = _toolBase as ComboBoxTool;
                        Utility.ChangeFontName(comboBoxTool.ValueList, comboBoxTool.Control);
                    }
                }
            }
        }
        /// <summary>
        /// Covers the normal, hot-tracked and pressed appearances, each in general and for the
        /// menu, ribbon group and toolbar placements, all with the same parent control.
        /// </summary>
        internal static void ChangeFontName(ToolAppearances toolAppearances, Control parentControl)
        {
            if (toolAppearances != null)
            {
                Utility.ChangeFontName(toolAppearances.Appearance, parentControl);
                Utility.ChangeFontName(toolAppearances.AppearanceOnMenu, parentControl);
                Utility.ChangeFontName(toolAppearances.AppearanceOnRibbonGroup, parentControl);
                Utility.ChangeFontName(toolAppearances.AppearanceOnToolbar, parentControl);
                Utility.ChangeFontName(toolAppearances.HotTrackAppearance, parentControl);
                Utility.ChangeFontName(toolAppearances.HotTrackAppearanceOnMenu, parentControl);
                Utility.ChangeFontName(toolAppearances.HotTrackAppearanceOnRibbonGroup, parentControl);
                Utility.ChangeFontName(toolAppearances.HotTrackAppearanceOnToolbar, parentControl);
                Utility.ChangeFontName(toolAppearances.PressedAppearance, parentControl);
                Utility.ChangeFontName(toolAppearances.PressedAppearanceOnMenu, parentControl);
                Utility.ChangeFontName(toolAppearances.PressedAppearanceOnRibbonGroup, parentControl);
                Utility.ChangeFontName(toolAppearances.PressedAppearanceOnToolbar, parentControl);
            }
        }
        /// <summary>
        /// Updates the preview area's appearance and the appearances for pages, the current page
        /// and page numbers.
        /// </summary>
        internal static void ChangeFontName(PreviewSettings previewSettings, Control parentControl)
        {
            if (previewSettings != null)
            {
                Utility.ChangeFontName(previewSettings.Appearance, parentControl);
                Utility.ChangeFontName(previewSettings.CurrentPageAppearance, parentControl);
                Utility.ChangeFontName(previewSettings.CurrentPageNumberAppearance, parentControl);
                Utility.ChangeFontName(previewSettings.PageAppearance, parentControl);
                Utility.ChangeFontName(previewSettings.PageNumberAppearance, parentControl);
            }
        }
        /// <summary>
        /// The value list's Appearances collection goes through the collection overload; the other
        /// four appearances are single objects.
        /// </summary>
        internal static void ChangeFontName(ValueList valueList, Control parentControl)
        {
            if (valueList != null)
            {
                Utility.ChangeFontName(valueList.Appearance, parentControl);
                Utility.ChangeFontName(valueList.Appearances, parentControl);
                Utility.ChangeFontName(valueList.AutoSuggestHighlightAppearance, parentControl);
                Utility.ChangeFontName(valueList.AutoSuggestHighlightSelectedAppearance, parentControl);
                Utility.ChangeFontName(valueList.DropDownResizeHandleAppearance, parentControl);
            }
        }
        /// <summary>
        /// ChangeFontName
        /// </summary>
        /// <param name="panels">panels</param>
        internal static void ChangeFontName(UltraStatusPanelsCollection panels)
        {
            if (panels != null)
            {
                // Each panel is sized against its own Control rather than the status bar's parent
                // control.
                foreach (UltraStatusPanel _ctrl in panels)
                {
                    Utility.ChangeFontName(_ctrl.Appearance, _ctrl.Control);
                }
            }
        }
        /// <summary>
        /// Updates the manager-level appearances first, then the appearances in each toolbar and in
        /// ToolbarSettings, and finally the manager's own Tools collection.
        /// </summary>
        internal static void ChangeFontName(UltraToolbarsManager toolbarsManager, Control parentControl)
        {
            if (toolbarsManager != null)
            {
                Utility.ChangeFontName(toolbarsManager.Appearance, parentControl);
                Utility.ChangeFontName(toolbarsManager.Appearances, parentControl);
                Utility.ChangeFontName(toolbarsManager.DockAreaAppearance, parentControl);
                Utility.ChangeFontName(toolbarsManager.DockAreaVerticalAppearance, parentControl);
                Utility.ChangeFontName(toolbarsManager.HorizontalToolbarGrabHandleAppearance, parentControl);
                Utility.ChangeFontName(toolbarsManager.VerticalToolbarGrabHandleAppearance, parentControl);
                Utility.ChangeFontName(toolbarsManager.Toolbars, parentControl);
                Utility.ChangeFontName(toolbarsManager.ToolbarSettings.Appearance, parentControl);
                Utility.ChangeFontName(toolbarsManager.ToolbarSettings.DockedAppearance, parentControl);
                Utility.ChangeFontName(toolbarsManager.ToolbarSettings.EditAppearance, parentControl);
                Utility.ChangeFontName(toolbarsManager.ToolbarSettings.FloatingAppearance, parentControl);
                Utility.ChangeFontName(toolbarsManager.ToolbarSettings.HotTrackAppearance, parentControl);
                Utility.ChangeFontName(toolbarsManager.ToolbarSettings.PressedAppearance, parentControl);
                Utility.ChangeFontName(toolbarsManager.ToolbarSettings.ToolAppearance, parentControl);
                Utility.ChangeFontName(toolbarsManager.Tools);
            }
        }

        /// <summary>
        /// ChangeFontName
        /// </summary>
        /// <param name="statusBar">statusBar</param>
        /// <param name="parentControl">parentControl</param>
        internal static void ChangeFontName(UltraStatusBar statusBar, Control parentControl)
        {
            // Updates the bar's appearance, its appearance collection and its default panel
            // appearance with the given parent, then each panel against that panel's own control.
            if (statusBar != null)
            {
                Utility.ChangeFontName(statusBar.Appearance, parentControl);
                Utility.ChangeFontName(statusBar.Appearances, parentControl);
                Utility.ChangeFontName(statusBar.PanelAppearance, parentControl);
                Utility.ChangeFontName(statusBar.Panels);
            }
        }
        #endregion ChangeFontName

        #endregion
    }

    /// <summary>
    /// Handler signature for events that carry PreviewJumpEventArgs.
    /// </summary>
    public delegate void PreviewJumpEventHandler(object sender, PreviewJumpEventArgs e);
    public delegate void BeforeDynamicEventHandler(object sender, System.EventArgs e);
    /// <summary>
    /// Unlike the before handler, this one receives AfterDynamicEventArgs.
    /// </summary>
    public delegate void AfterDynamicEventHandler(object sender, AfterDynamicEventArgs e);
    public delegate void PrintEventHandler(object sender, System.EventArgs e);


    /// <summary>
    /// Keys that identify the dialog strings a caller can customize: tool captions and tooltips,
    /// the dialog caption, the zoom list items and the status bar page text.
    /// </summary>
    public enum CustomizedStringType
    {
        PrintPreview_Tool_Caption_PreviewJumpTargetItem,
        PrintPreview_Tool_Caption_PreviewJumpTargetData,
        PrintPreview_Tool_Caption_ShowPreviewJump,
        PrintPreview_Tool_ToolTip_PreviewJumpTargetItem,
        PrintPreview_Tool_ToolTip_PreviewJumpTargetData,
        PrintPreview_Tool_ToolTip_ShowPreviewJump,
        PrintPreview_DialogCaption,
        PrintPreview_Tool_Current_Page,
        PrintPreview_Tool_Enlarge_Page_Thumbnails,
        PrintPreview_Tool_First_Page,
        PrintPreview_Tool_Last_Page,
        PrintPreview_Tool_Next_Page,
        PrintPreview_Tool_Page_Width,
        PrintPreview_Tool_Previous_Page,
        PrintPreview_Tool_Print,
        PrintPreview_Tool_Reduce_Page_Thumbnails,
        PrintPreview_Tool_Show_Page_Numbers,
        PrintPreview_Tool_Whole_Page,
        PrintPreview_Tool_Zoom_In,
        PrintPreview_Tool_Zoom_Out,
        PrintPreview_ToolTip_Zoom,
        PrintPreview_ZoomListItem_PageWidth,
        PrintPreview_ZoomListItem_WholePage,
        /// <summary>
        /// Key for the status bar text that shows the page position.
        /// </summary>
        StatusBar_Page_X_OF_X
    }
}
