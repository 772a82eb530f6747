/*
 * Keeps a 2013-style designer ribbon in step with the current report page, and turns ribbon clicks
 * back into designer actions. RefreshRibbon reads font, alignment, border, text-format and
 * selection state from the current page and designerControl, then sets each button's enabled and
 * checked state. When the owning panel service is inactive, it only raises needRefreshPanel. The
 * click and change handlers pass user edits to ElledorActions groups, most of them awaited.
 * RefreshRibbonBorders and biBorderStyleSelectionChanged share the Lock flag, so writing the style
 * index from code does not fire an edit. ThisLoaded wires the tab-control events once, and the
 * application button builds a popup main menu the first time it is used.
 */
using Windows.UI.ViewManagement;
using System;
using Windows.Foundation;
using Windows.UI.Popups;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Design.RT.Conditions;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.Styles;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Stimulsoft.Report.Components;
using System.Collections.Generic;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Stimulsoft.Controls.RT.Events;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.Exceptions;
using Windows.UI.Xaml.Media.Animation;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Helpers;

using Stimulsoft.Report.Components.Table;
namespace Stimulsoft.Report.Design.RT.Ribbon
{
    internal sealed partial class ElledorRibbon2013MainMenu
    {
        #region Fields
        /// <summary>
        /// True only while RefreshRibbonBorders writes biBorderStyle.SelectedIndex.
        /// biBorderStyleSelectionChanged returns at once while it is set, so showing the page's
        /// current pen style is not sent back to the report as a user change.
        /// </summary>
        private bool Lock;
        /// <summary>
        /// Set to true when RefreshRibbon is called while the panel service is inactive, and
        /// cleared when a refresh actually runs. This class only writes it, so whoever reads it
        /// decides when the skipped refresh is repeated.
        /// </summary>
        internal bool needRefreshPanel; 
        /// <summary>
        /// Supplies the report, selection, undo state, page view and navigation that this ribbon
        /// reads. It is also passed to every ElledorActions call made here.
        /// </summary>
        private readonly ElledorDesignerControl designerControl;
        /// <summary>
        /// Its IsActivate gates RefreshRibbon, and its topAppBar is closed when the ribbon is
        /// unpinned.
        /// </summary>
        private readonly ElledorMainMenuPanelService parantService;
        /// <summary>
        /// Null until the first application button click, then created once and reused. Before
        /// that, ClosePopup does nothing.
        /// </summary>
        private Popup popupWindow;
        /// <summary>
        /// Created together with popupWindow and sized to the designer on every open. Localize
        /// checks it for null because it does not exist until the menu has been shown once.
        /// </summary>
        private ElledorRibbonMainMenu2013Background mainMenu2013Background;
        #endregion

        #region RefreshRibbon
        /// <summary>
        /// Brings every ribbon group up to date with the current page. When a report exists, it
        /// refreshes the groups in a fixed order: clipboard, font, alignment, borders, text format,
        /// then styles.
        /// </summary>
        public void RefreshRibbon()
        {
            // While the panel service is inactive, no controls are touched. Only the flag is set,
            // so the work can be repeated after activation.
            if (parantService.IsActivate)
            {
                needRefreshPanel = false;

                // Every sub-refresh after this check calls Report.GetCurrentPage(), so a missing
                // report must short-circuit to the fully disabled state first.
                if (designerControl.Report == null)
                {
                    DisabledAllControl();
                    return;
                }

                RefreshRibbonClipboard();
                RefreshRibbonFont();
                RefreshRibbonContentAlignment();
                RefreshRibbonBorders();
                RefreshRibbonTextFormat();
                RefreshRibbonStyles();
            }
            else
                needRefreshPanel = true;
        }

        /// <summary>
        /// Disables every button this ribbon manages and collapses the Font and Borders dialog
        /// launchers. It changes only IsEnabled and visibility, so checked states, font texts and
        /// brushes keep their last values until the next refresh with a report.
        /// </summary>
        public void DisabledAllControl()
        {
            biSelectAll.IsEnabled = false;
            biPaste.IsEnabled = false;
            biCut.IsEnabled = false;
            biCopy.IsEnabled = false;
            biDelete.IsEnabled = false;
            biUndo.IsEnabled = false;
            biRedo.IsEnabled = false;
            cbFont.IsEnabled = false;
            cbFontSize.IsEnabled = false;
            biFontBold.IsEnabled = false;
            biFontItalic.IsEnabled = false;
            biFontUnderline.IsEnabled = false;
            biClearContents.IsEnabled = false;
            biTextBrush.IsEnabled = false;
            ribbonBarFont.RunDialogButtonVisibility = Visibility.Collapsed;

            biContentAlignLeft.IsEnabled = false;
            biContentAlignCenter.IsEnabled = false;
            biContentAlignRight.IsEnabled = false;
            biContentAlignWidth.IsEnabled = false;
            biContentAlignTop.IsEnabled = false;
            biContentAlignMiddle.IsEnabled = false;
            biContentAlignBottom.IsEnabled = false;
            biWordWrap.IsEnabled = false;

            biBorderAll.IsEnabled = false;
            biBorderNone.IsEnabled = false;
            biBorderLeft.IsEnabled = false;
            biBorderRight.IsEnabled = false;
            biBorderTop.IsEnabled = false;
            biBorderBottom.IsEnabled = false;
            biBorderColor.IsEnabled = false;
            biBorderStyle.IsEnabled = false;
            biFillBrush.IsEnabled = false;
            ribbonBarBorders.RunDialogButtonVisibility = Visibility.Collapsed;

            biTextFormat.IsEnabled = false;
            biConditions.IsEnabled = false;
            biStyleDesigner.IsEnabled = false;

            biZoom.IsEnabled = false;
            biZoomDefault.IsEnabled = false;
        }

        /// <summary>
        /// Also undoes the zoom part of DisabledAllControl. Select all, paste and zoom are enabled
        /// whenever a report exists. Undo and redo mirror UndoRedo.
        /// </summary>
        private void RefreshRibbonClipboard()
        {
            biZoom.IsEnabled = true;
            biZoomDefault.IsEnabled = true;

            biSelectAll.IsEnabled = true;
            biPaste.IsEnabled = true;
            // Cut, copy and delete need at least one selected component on the current page. With
            // a count of 0, all three are disabled.
            var enabled = designerControl.SelectedComponentsOnPage.Count > 0;
            biCut.IsEnabled = enabled;
            biCopy.IsEnabled = enabled;
            biDelete.IsEnabled = enabled;
            biUndo.IsEnabled = designerControl.UndoRedo.CanUndo;
            biRedo.IsEnabled = designerControl.UndoRedo.CanRedo;
        }

        /// <summary>
        /// Fills the Font group from the current page. A null font disables the whole group and
        /// hides its dialog launcher; any other value is used as a System.Drawing.Font.
        /// </summary>
        private void RefreshRibbonFont()
        {
            ElledorPage page = designerControl.Report.GetCurrentPage();
            object font = page.GetFont();
            // Converted with the as operator, so a text brush of another type arrives here as null
            // before being passed to ElledorBrush.ToColor.
            ElledorBrush architecture = page.GetTextBrush() as ElledorBrush;
            bool enabled = font != null;

            cbFont.IsEnabled = enabled;
            cbFontSize.IsEnabled = enabled;
            biFontBold.IsEnabled = enabled;
            biFontItalic.IsEnabled = enabled;
            biFontUnderline.IsEnabled = enabled;
            biClearContents.IsEnabled = enabled;
            biTextBrush.IsEnabled = enabled;
            ribbonBarFont.RunDialogButtonVisibility = enabled.ToVisibility();

            // Returning here keeps the Font cast below from ever running on a null value.
            if (!enabled) return;

            var myfont = (System.Drawing.Font)font;

            cbFont.SetText(myfont.Name);
            cbFontSize.SetText(myfont.Size.ToString());
            // The style is a flag set, so each button tests its own bit. For Bold|Italic (1|2 =
            // 3): 3 & 1 = 1 checks Bold, 3 & 2 = 2 checks Italic, and 3 & 4 = 0 leaves Underline
            // unchecked.
            biFontBold.IsChecked = (((int)myfont.Style) & ((int)System.Drawing.FontStyle.Bold)) > 0;
            biFontItalic.IsChecked = (((int)myfont.Style) & ((int)System.Drawing.FontStyle.Italic)) > 0;
            biFontUnderline.IsChecked = (((int)myfont.Style) & ((int)System.Drawing.FontStyle.Underline)) > 0;
            biTextBrush.SelectedBrush = new SolidColorBrush(ElledorBrush.ToColor(architecture));
        }

        /// <summary>
        /// Sets the Alignment group from four page values, each of which may be null. Left, Center
        /// and Right read whichever horizontal alignment is present. Width, the vertical buttons
        /// and word wrap each depend only on their own value.
        /// </summary>
        private void RefreshRibbonContentAlignment()
        {
            ElledorPage page = designerControl.Report.GetCurrentPage();
            object textHorAlignment = page.GetTextHorAlignment();
            object horAlignment = page.GetHorAlignment();
            object vertAlignment = page.GetVertAlignment();
            object wordWrap = page.GetWordWrap();
            // The left, center and right buttons are usable when either the text alignment or the
            // plain horizontal alignment is known. When both are null they are disabled, but their
            // checked states are left as they were.
            bool enabled = textHorAlignment != null || horAlignment != null;

            biContentAlignLeft.IsEnabled = enabled;
            biContentAlignCenter.IsEnabled = enabled;
            biContentAlignRight.IsEnabled = enabled;

            if (enabled)
            {
                // Text alignment takes precedence over the plain horizontal alignment. For
                // example, with only a horizontal alignment of Center, the else branch checks
                // Center and clears Left and Right.
                if (textHorAlignment != null)
                {
                    var align = (ElledorTextHorAlignment)textHorAlignment;
                    biContentAlignLeft.IsChecked = align == ElledorTextHorAlignment.Left;
                    biContentAlignCenter.IsChecked = align == ElledorTextHorAlignment.Center;
                    biContentAlignRight.IsChecked = align == ElledorTextHorAlignment.Right;
                }
                else
                {
                    var align = (ElledorHorAlignment)horAlignment;
                    biContentAlignLeft.IsChecked = align == ElledorHorAlignment.Left;
                    biContentAlignCenter.IsChecked = align == ElledorHorAlignment.Center;
                    biContentAlignRight.IsChecked = align == ElledorHorAlignment.Right;
                }
            }

            // Width exists only in ElledorTextHorAlignment, so the button is enabled only when a
            // text alignment was returned. A component that has only a plain horizontal alignment
            // disables it.
            if (textHorAlignment != null)
            {
                biContentAlignWidth.IsEnabled = true;
                biContentAlignWidth.IsChecked = ((ElledorTextHorAlignment)textHorAlignment) == ElledorTextHorAlignment.Width;
            }
            else
                biContentAlignWidth.IsEnabled = false;

            // Top, middle and bottom are enabled and disabled together. The middle button
            // corresponds to ElledorVertAlignment.Center.
            if (vertAlignment != null)
            {
                var align = (ElledorVertAlignment)vertAlignment;

                biContentAlignTop.IsEnabled = true;
                biContentAlignMiddle.IsEnabled = true;
                biContentAlignBottom.IsEnabled = true;

                biContentAlignTop.IsChecked = align == ElledorVertAlignment.Top;
                biContentAlignMiddle.IsChecked = align == ElledorVertAlignment.Center;
                biContentAlignBottom.IsChecked = align == ElledorVertAlignment.Bottom;
            }
            else
            {
                biContentAlignTop.IsEnabled = false;
                biContentAlignMiddle.IsEnabled = false;
                biContentAlignBottom.IsEnabled = false;
            }

            // A non-null word wrap value is unboxed as bool to set the toggle.
            if (wordWrap == null)
                biWordWrap.IsEnabled = false;
            else
            {
                biWordWrap.IsEnabled = true;
                biWordWrap.IsChecked = (bool)wordWrap;
            }
        }

        /// <summary>
        /// Fills the Borders group. A null border disables every border button, the fill brush and
        /// the dialog launcher together. Otherwise the side flags, border color, fill color and pen
        /// style are copied onto the controls.
        /// </summary>
        private void RefreshRibbonBorders()
        {
            ElledorPage page = designerControl.Report.GetCurrentPage();
            object border = page.GetBorder();
            ElledorBrush back = page.GetBrush() as ElledorBrush;
            bool enabled = border != null;
            biBorderAll.IsEnabled = enabled;
            biBorderNone.IsEnabled = enabled;
            biBorderLeft.IsEnabled = enabled;
            biBorderRight.IsEnabled = enabled;
            biBorderTop.IsEnabled = enabled;
            biBorderBottom.IsEnabled = enabled;
            biBorderColor.IsEnabled = enabled;
            biBorderStyle.IsEnabled = enabled;
            biFillBrush.IsEnabled = enabled;
            ribbonBarBorders.RunDialogButtonVisibility = enabled.ToVisibility();

            if (!enabled) return;

            var myborder = (ElledorBorder)border;
            var sides = myborder.Side;

            // All and None match only the exact flag values, while each single side is a bit test.
            // For example, Left|Top leaves All and None unchecked and checks only Left and Top.
            biBorderAll.IsChecked = sides == ElledorBorderSides.All;
            biBorderNone.IsChecked = sides == ElledorBorderSides.None;
            biBorderLeft.IsChecked = ((int)sides & (int)ElledorBorderSides.Left) > 0;
            biBorderRight.IsChecked = ((int)sides & (int)ElledorBorderSides.Right) > 0;
            biBorderTop.IsChecked = ((int)sides & (int)ElledorBorderSides.Top) > 0;
            biBorderBottom.IsChecked = ((int)sides & (int)ElledorBorderSides.Bottom) > 0;
            biBorderColor.SelectedBrush = new SolidColorBrush(myborder.Color);
            biFillBrush.SelectedBrush = new SolidColorBrush(ElledorBrush.ToColor(back));

            // Lock brackets the index write so the SelectionChanged handler ignores it. The pen
            // style enum is cast directly to a list index.
            Lock = true;
            biBorderStyle.SelectedIndex = (int)myborder.Style;
            Lock = false;
        }

        /// <summary>
        /// The Text Format button is enabled only when the page returns a text format.
        /// </summary>
        private void RefreshRibbonTextFormat()
        {
            ElledorPage page = designerControl.Report.GetCurrentPage();
            biTextFormat.IsEnabled = page.GetTextFormat() != null;
        }

        /// <summary>
        /// Conditions is disabled when there is no selection array or when the only selected object
        /// is the report itself. Otherwise it needs at least one selected object, so an empty array
        /// also disables it. The Style Designer stays enabled whenever a report exists.
        /// </summary>
        private void RefreshRibbonStyles()
        {
            if (designerControl.SelectedObjects == null ||
                designerControl.SelectedObjects.Length == 1 && designerControl.SelectedObjects[0] is ElledorReport)
                biConditions.IsEnabled = false;
            else
                biConditions.IsEnabled = designerControl.SelectedObjects.Length > 0;

            biStyleDesigner.IsEnabled = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Appends an extra tab to RootTabControl. If its Tag is an ElledorPanelService, the
        /// selection handlers below activate and deactivate it as the user switches tabs.
        /// </summary>
        public void AddRibbonlTab(TabItem tab)
        {
            RootTabControl.Items.Add(tab);
        }

        /// <summary>
        /// Hides the main-menu popup if it has been created. The popup object is kept for reuse.
        /// </summary>
        public void ClosePopup()
        {
            if (popupWindow != null) 
                popupWindow.IsOpen = false;
        }

        /// <summary>
        /// Reloads every header, label and tooltip from the localization tables by category and
        /// key. The application button text and the tab headers are upper-cased. A created main
        /// menu background is localized last.
        /// </summary>
        public void Localize()
        {
            RootTabControl.SetApplicationButtonText(ElledorLocalization.Get("PropertyMain", "File", true).ToUpper());

            tabItemHome.Header = ElledorLocalization.Get("Toolbars", "TabHome", true).ToUpper();
            tabItemView.Header = ElledorLocalization.GetEx("MainMenu", "menuView").ToUpper();
            ribbonBarZoom.Header = ElledorLocalization.Get("FormViewer", "Zoom");
            biZoomLabel.Text = ElledorLocalization.Get("FormViewer", "Zoom"); 

            ribbonBarClipboard.Header = ElledorLocalization.Get("Toolbars", "ToolbarClipboard", true);
            biPasteLabel.Text = ElledorLocalization.GetEx("MainMenu", "menuEditPaste");
            ribbonBarFont.Header = ElledorLocalization.Get("Toolbars", "ToolbarFont", true);
            ribbonBarAlignment.Header = ElledorLocalization.Get("Toolbars", "ToolbarAlignment", true);
            ribbonBarBorders.Header = ElledorLocalization.Get("Toolbars", "ToolbarBorders", true);
            ribbonBarTextFormat.Header = ElledorLocalization.Get("Toolbars", "ToolbarTextFormat", true);
            biTextFormatLabel.Text = ElledorLocalization.Get("Toolbars", "ToolbarTextFormat", true);
            ribbonBarStyle.Header = ElledorLocalization.Get("Toolbars", "ToolbarStyle", true);
            biConditionsLabel.Text = ElledorLocalization.Get("Toolbars", "Conditions", true);
            biStyleDesignerLabel.Text = ElledorLocalization.Get("Toolbars", "StyleDesigner", true);

            labelStyleSolid.Text = ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleSolid"); 
            labelStyleDash.Text = ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleDash");
            labelStyleDashDot.Text = ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleDashDot");
            labelStyleDashDotDot.Text = ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleDashDotDot");
            labelStyleDot.Text = ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleDot");
            labelStyleDouble.Text = ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleDouble");
            labelStyleNone.Text = ElledorLocalization.Get("PropertyEnum", "ElledorPenStyleNone");

            ribbonBarEditing.Header = ElledorLocalization.Get("NavigatorRT", "ToolbarEditing", true);
            biSelectAllLabel.Text = ElledorLocalization.Get("NavigatorRT", "SelectAll");

            #region ToolTips
            // One help path is shared by each tooltip group and is reassigned before the next
            // group. Conditions and Style Designer pass their own paths inline.
            string link = "user-manual/index.html?reports_designer_ribbon_mode_2013_ribbon_tabs_home_clipboard.htm";
            designerControl.tooltipService.SetDesignerToolTip(biPaste, RootTabControl, ElledorLocalization.GetEx("MainMenu", "menuEditPaste"),
                ElledorLocalization.Get("HelpDesigner", "menuEditPaste"), link);
            designerControl.tooltipService.SetDesignerToolTip(biCut, RootTabControl, ElledorLocalization.GetEx("MainMenu", "menuEditCut"),
                ElledorLocalization.Get("HelpDesigner", "menuEditCut"), link);
            designerControl.tooltipService.SetDesignerToolTip(biCopy, RootTabControl, ElledorLocalization.GetEx("MainMenu", "menuEditCopy"),
                ElledorLocalization.Get("HelpDesigner", "menuEditCopy"), link);
            designerControl.tooltipService.SetDesignerToolTip(biDelete, RootTabControl, ElledorLocalization.GetEx("MainMenu", "menuEditDelete"),
                ElledorLocalization.Get("HelpDesigner", "menuEditDelete"), link);
            designerControl.tooltipService.SetToolTipOld(biUndo, RootTabControl, ElledorLocalization.GetEx("MainMenu", "menuEditUndo"),
                ElledorLocalization.Get("HelpDesigner", "Undo"), 58);
            designerControl.tooltipService.SetToolTipOld(biRedo, RootTabControl, ElledorLocalization.GetEx("MainMenu", "menuEditRedo"),
                ElledorLocalization.Get("HelpDesigner", "Redo"), 32);

            link = "user-manual/reports_designer_ribbon_mode_2013_ribbon_tabs_home_font.htm";
            designerControl.tooltipService.SetDesignerToolTip(cbFont, RootTabControl, ElledorLocalization.Get("Toolbars", "FontName"),
                ElledorLocalization.Get("HelpDesigner", "FontName"), link);
            designerControl.tooltipService.SetDesignerToolTip(cbFontSize, RootTabControl, ElledorLocalization.Get("Toolbars", "FontSize"),
                ElledorLocalization.Get("HelpDesigner", "FontSize"), link);
            designerControl.tooltipService.SetDesignerToolTip(biFontBold, RootTabControl, ElledorLocalization.Get("Toolbars", "FontStyleBold"),
                ElledorLocalization.Get("HelpDesigner", "FontStyleBold"), link);
            designerControl.tooltipService.SetDesignerToolTip(biFontItalic, RootTabControl, ElledorLocalization.Get("Toolbars", "FontStyleItalic"),
                ElledorLocalization.Get("HelpDesigner", "FontStyleItalic"), link);
            designerControl.tooltipService.SetDesignerToolTip(biFontUnderline, RootTabControl, ElledorLocalization.Get("Toolbars", "FontStyleUnderline"),
                ElledorLocalization.Get("HelpDesigner", "FontStyleUnderline"), link);
            designerControl.tooltipService.SetDesignerToolTip(biTextBrush, RootTabControl, ElledorLocalization.Get("PropertyMain", "TextColor"),
                ElledorLocalization.Get("HelpDesigner", "TextColor"), link);
            designerControl.tooltipService.SetDesignerToolTip(biClearContents, RootTabControl, ElledorLocalization.Get("MainMenu", "menuEditClearContents"),
                ElledorLocalization.Get("HelpDesigner", "menuEditClearContents"), link);

            link = "user-manual/reports_designer_ribbon_mode_2013_ribbon_tabs_home_alignment.htm";
            designerControl.tooltipService.SetDesignerToolTip(biContentAlignTop, RootTabControl, ElledorLocalization.Get("Toolbars", "AlignTop"),
                ElledorLocalization.Get("HelpDesigner", "AlignTop"), link);
            designerControl.tooltipService.SetDesignerToolTip(biContentAlignMiddle, RootTabControl, ElledorLocalization.Get("Toolbars", "AlignMiddle"),
                ElledorLocalization.Get("HelpDesigner", "AlignMiddle"), link);
            designerControl.tooltipService.SetDesignerToolTip(biContentAlignBottom, RootTabControl, ElledorLocalization.Get("Toolbars", "AlignBottom"),
                ElledorLocalization.Get("HelpDesigner", "AlignBottom"), link);
            // Word wrap uses the SetToolTip overload, which takes an image file name and no
            // RootTabControl argument.
            designerControl.tooltipService.SetToolTip(biWordWrap, ElledorLocalization.Get("PropertyMain", "WordWrap"),
                    ElledorLocalization.Get("HelpDesigner", "WordWrap"), "WordWrap.png", link, 77);
            designerControl.tooltipService.SetDesignerToolTip(biContentAlignLeft, RootTabControl, ElledorLocalization.Get("Toolbars", "AlignLeft"),
                ElledorLocalization.Get("HelpDesigner", "AlignLeft"), link);
            designerControl.tooltipService.SetDesignerToolTip(biContentAlignCenter, RootTabControl, ElledorLocalization.Get("Toolbars", "AlignCenter"),
                ElledorLocalization.Get("HelpDesigner", "AlignCenter"), link);
            designerControl.tooltipService.SetDesignerToolTip(biContentAlignRight, RootTabControl, ElledorLocalization.Get("Toolbars", "AlignRight"),
                ElledorLocalization.Get("HelpDesigner", "AlignRight"), link);
            designerControl.tooltipService.SetDesignerToolTip(biContentAlignWidth, RootTabControl, ElledorLocalization.Get("Toolbars", "AlignWidth"),
                ElledorLocalization.Get("HelpDesigner", "AlignWidth"), link);

            link = "user-manual/reports_designer_ribbon_mode_2013_ribbon_tabs_home_borders.htm";
            designerControl.tooltipService.SetDesignerToolTip(biBorderAll, RootTabControl, ElledorLocalization.Get("PropertyEnum", "ElledorBorderSidesAll"),
                ElledorLocalization.Get("HelpDesigner", "BorderSidesAll"), link);
            designerControl.tooltipService.SetDesignerToolTip(biBorderNone, RootTabControl, ElledorLocalization.Get("PropertyEnum", "ElledorBorderSidesNone"),
                ElledorLocalization.Get("HelpDesigner", "BorderSidesNone"), link);
            designerControl.tooltipService.SetDesignerToolTip(biBorderTop, RootTabControl, ElledorLocalization.Get("PropertyEnum", "ElledorBorderSidesTop"),
                ElledorLocalization.Get("HelpDesigner", "BorderSidesTop"), link);
            designerControl.tooltipService.SetDesignerToolTip(biBorderLeft, RootTabControl, ElledorLocalization.Get("PropertyEnum", "ElledorBorderSidesLeft"),
                ElledorLocalization.Get("HelpDesigner", "BorderSidesLeft"), link);
            designerControl.tooltipService.SetDesignerToolTip(biBorderBottom, RootTabControl, ElledorLocalization.Get("PropertyEnum", "ElledorBorderSidesBottom"),
                ElledorLocalization.Get("HelpDesigner", "BorderSidesBottom"), link);
            designerControl.tooltipService.SetDesignerToolTip(biBorderRight, RootTabControl, ElledorLocalization.Get("PropertyEnum", "ElledorBorderSidesRight"),
                ElledorLocalization.Get("HelpDesigner", "BorderSidesRight"), link);
            designerControl.tooltipService.SetDesignerToolTip(biFillBrush, RootTabControl, ElledorLocalization.Get("PropertyMain", "Background"),
                ElledorLocalization.Get("HelpDesigner", "Background"), link);
            designerControl.tooltipService.SetDesignerToolTip(biBorderColor, RootTabControl, ElledorLocalization.Get("PropertyMain", "BorderColor"),
                ElledorLocalization.Get("HelpDesigner", "BorderColor"), link);
            designerControl.tooltipService.SetDesignerToolTip(biBorderStyle, RootTabControl, ElledorLocalization.Get("PropertyMain", "BorderStyle"),
                ElledorLocalization.Get("HelpDesigner", "BorderStyle"), link);

            link = "user-manual/reports_designer_ribbon_mode_2013_ribbon_tabs_home_format_text.htm";
            designerControl.tooltipService.SetDesignerToolTip(biTextFormat, RootTabControl, ElledorLocalization.Get("FormFormatEditor", "Formats"),
                ElledorLocalization.Get("HelpDesigner", "TextFormat"), link);

            designerControl.tooltipService.SetDesignerToolTip(biConditions, RootTabControl, ElledorLocalization.Get("Toolbars", "Conditions"),
                ElledorLocalization.Get("HelpDesigner", "biConditions"), "user-manual/report_internals_conditional_formatting.htm");

            designerControl.tooltipService.SetDesignerToolTip(biStyleDesigner, RootTabControl, ElledorLocalization.Get("Toolbars", "StyleDesigner"),
                ElledorLocalization.Get("HelpDesigner", "StyleDesigner"), "user-manual/report_internals_appearance_style_designer.htm");
            #endregion
            if (mainMenu2013Background != null) mainMenu2013Background.Localize();
        }

        /// <summary>
        /// Tabs whose Tag is not an ElledorPanelService are ignored. Otherwise the tab being left
        /// has its service deactivated.
        /// </summary>
        private void rootTabControlUnselectionChanged(TabControl sender, TabItem item)
        {
            var tab = item.Tag as ElledorPanelService;
            if (tab != null) tab.OnDeactivate();
        }

        /// <summary>
        /// Activates the panel service of the newly selected tab, if its Tag holds one.
        /// </summary>
        private void rootTabControlSelectionChanged(TabControl sender, TabItem item)
        {
            var tab = item.Tag as ElledorPanelService;
            if (tab != null) tab.OnActivate();
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Opens the style designer page and passes designerControl as the navigation parameter.
        /// </summary>
        private void biStyleDesignerClick(object sender, RoutedEventArgs e)
        {
            designerControl.Navigate(typeof(ElledorStyleDesignerPage), designerControl);
        }

        /// <summary>
        /// Opens the conditions editor page with designerControl as its parameter.
        /// </summary>
        private void biConditionsClick(object sender, RoutedEventArgs e)
        {
            designerControl.Navigate(typeof(ElledorConditionsEditorPage), designerControl);
        }

        /// <summary>
        /// Opens the text format dialog for the current selection.
        /// </summary>
        private void biTextFormatClick(object sender, RoutedEventArgs e)
        {
            ElledorActions.TextFormat.InvokeTextFormatDialog(designerControl);
        }

        /// <summary>
        /// The clipboard handlers pass straight through to ElledorActions.Clipboard. Paste, cut,
        /// delete, undo and redo are awaited; copy runs synchronously.
        /// </summary>
        private async void biPasteClick(object sender, RoutedEventArgs e)
        {
            await ElledorActions.Clipboard.InvokePasteAsync(designerControl);
        }

        private async void biCutClick(object sender, RoutedEventArgs e)
        {
            await ElledorActions.Clipboard.InvokeCutAsync(designerControl);
        }

        private void biCopyClick(object sender, RoutedEventArgs e)
        {
            ElledorActions.Clipboard.InvokeCopy(designerControl);
        }

        private async void biDeleteClick(object sender, RoutedEventArgs e)
        {
            await ElledorActions.Clipboard.InvokeDeleteAsync(designerControl);
        }

        /// <summary>
        /// The selected item is cast to string, so the font combo must supply font names as
        /// strings.
        /// </summary>
        private async void CbFontItemsChanged(object sender, object item)
        {
            await ElledorActions.Font.InvokeFontNameAsync(designerControl, (string)item);
        }

        /// <summary>
        /// The selected item is unboxed as float, so the size combo must supply boxed float values;
        /// any other boxed type makes this cast throw.
        /// </summary>
        private async void cbFontSizeItemsChanged(object sender, object item)
        {
            await ElledorActions.Font.InvokeFontSizeAsync(designerControl, (float)item);
        }

        private async void biUndoClick(object sender, RoutedEventArgs e)
        {
            await ElledorActions.Clipboard.InvokeUndoAsync(designerControl);
        }

        private async void biRedoClick(object sender, RoutedEventArgs e)
        {
            await ElledorActions.Clipboard.InvokeRedoAsync(designerControl);
        }

        /// <summary>
        /// By the time Click runs, the toggle has already flipped IsChecked, so the new state is
        /// sent. GetValueOrDefault turns an indeterminate null into false.
        /// </summary>
        private async void biFontBoldClick(object sender, RoutedEventArgs e)
        {
            await ElledorActions.Font.InvokeBoldAsync(designerControl, biFontBold.IsChecked.GetValueOrDefault());
        }

        private async void biFontItalicClick(object sender, RoutedEventArgs e)
        {
            await ElledorActions.Font.InvokeItalicAsync(designerControl, biFontItalic.IsChecked.GetValueOrDefault());
        }

        private async void biFontUnderlineClick(object sender, RoutedEventArgs e)
        {
            await ElledorActions.Font.InvokeUnderlineAsync(designerControl, biFontUnderline.IsChecked.GetValueOrDefault());
        }

        /// <summary>
        /// The color picked in the text brush control is applied as the text brush of the
        /// selection.
        /// </summary>
        private async void biTextBrushSelectedColorChanged(object sender, Color color)
        {
            await ElledorActions.Font.InvokeTextBrushAsync(designerControl, color);
        }

        private async void biClearContentsClick(object sender, RoutedEventArgs e)
        {
            await ElledorActions.Font.InvokeClearContentsAsync(designerControl);
        }

        /// <summary>
        /// The Font group's dialog launcher opens the full font dialog.
        /// </summary>
        private void fontDialogButtonClick(object sender, RoutedEventArgs e)
        {
            ElledorActions.Font.InvokeFont(designerControl);
        }

        /// <summary>
        /// The vertical buttons behave like a radio group. Clicking the checked button toggles it
        /// off, so the handler checks it again and returns without any action. Otherwise it clears
        /// the other two and applies top alignment. Middle and bottom follow the same pattern.
        /// </summary>
        private async void biContentAlignTopClick(object sender, RoutedEventArgs e)
        {
            if (biContentAlignTop.IsChecked == false)
            {
                biContentAlignTop.IsChecked = true;
                return;
            }
            biContentAlignMiddle.IsChecked = false;
            biContentAlignBottom.IsChecked = false;
            await ElledorActions.ContentAlignment.InvokeAlignTopAsync(designerControl);
        }

        private async void biContentAlignMiddleClick(object sender, RoutedEventArgs e)
        {
            if (biContentAlignMiddle.IsChecked == false)
            {
                biContentAlignMiddle.IsChecked = true;
                return;
            }
            biContentAlignTop.IsChecked = false;
            biContentAlignBottom.IsChecked = false;
            await ElledorActions.ContentAlignment.InvokeAlignMiddleAsync(designerControl);
        }

        private async void biContentAlignBottomClick(object sender, RoutedEventArgs e)
        {
            if (biContentAlignBottom.IsChecked == false)
            {
                biContentAlignBottom.IsChecked = true;
                return;
            }
            biContentAlignTop.IsChecked = false;
            biContentAlignMiddle.IsChecked = false;
            await ElledorActions.ContentAlignment.InvokeAlignBottomAsync(designerControl);
        }

        private async void biWordWrapClick(object sender, RoutedEventArgs e)
        {
            await ElledorActions.ContentAlignment.InvokeWordWrapAsync(designerControl, biWordWrap.IsChecked.GetValueOrDefault());
        }

        /// <summary>
        /// The horizontal group has four members including Width. Each handler clears the other
        /// three before applying its alignment, and a click on the already checked button only
        /// re-checks it.
        /// </summary>
        private async void biContentAlignLeftClick(object sender, RoutedEventArgs e)
        {
            if (biContentAlignLeft.IsChecked == false)
            {
                biContentAlignLeft.IsChecked = true;
                return;
            }
            biContentAlignCenter.IsChecked = false;
            biContentAlignRight.IsChecked = false;
            biContentAlignWidth.IsChecked = false;
            await ElledorActions.ContentAlignment.InvokeAlignLeftAsync(designerControl);
        }

        private async void biContentAlignCenterClick(object sender, RoutedEventArgs e)
        {
            if (biContentAlignCenter.IsChecked == false)
            {
                biContentAlignCenter.IsChecked = true;
                return;
            }
            biContentAlignLeft.IsChecked = false;
            biContentAlignRight.IsChecked = false;
            biContentAlignWidth.IsChecked = false;
            await ElledorActions.ContentAlignment.InvokeAlignCenterAsync(designerControl);
        }

        private async void biContentAlignRightClick(object sender, RoutedEventArgs e)
        {
            if (biContentAlignRight.IsChecked == false)
            {
                biContentAlignRight.IsChecked = true;
                return;
            }
            biContentAlignLeft.IsChecked = false;
            biContentAlignCenter.IsChecked = false;
            biContentAlignWidth.IsChecked = false;
            await ElledorActions.ContentAlignment.InvokeAlignRightAsync(designerControl);
        }

        private async void biContentAlignWidthClick(object sender, RoutedEventArgs e)
        {
            if (biContentAlignWidth.IsChecked == false)
            {
                biContentAlignWidth.IsChecked = true;
                return;
            }
            biContentAlignLeft.IsChecked = false;
            biContentAlignCenter.IsChecked = false;
            biContentAlignRight.IsChecked = false;
            await ElledorActions.ContentAlignment.InvokeAlignWidthAsync(designerControl);
        }

        /// <summary>
        /// Opens the full borders dialog from the Borders group launcher.
        /// </summary>
        private async void bordersDialogButtonClick(object sender, RoutedEventArgs e)
        {
            await ElledorActions.Borders.InvokeBordersDialogAsync(designerControl);
        }

        /// <summary>
        /// Applies all four sides and makes the ribbon match at once: None cleared and every side
        /// checked. A click that would uncheck All only re-checks it and sends nothing.
        /// </summary>
        private async void biBorderAllClick(object sender, RoutedEventArgs e)
        {
            if (biBorderAll.IsChecked == false)
            {
                biBorderAll.IsChecked = true;
                return;
            }
            biBorderNone.IsChecked = false;
            biBorderTop.IsChecked = true;
            biBorderLeft.IsChecked = true;
            biBorderBottom.IsChecked = true;
            biBorderRight.IsChecked = true;
            await ElledorActions.Borders.InvokeBorderAllAsync(designerControl);
        }

        /// <summary>
        /// Removes all sides, mirroring All. It clears All and each side, and a click that would
        /// uncheck None only re-checks it.
        /// </summary>
        private async void biBorderNoneClick(object sender, RoutedEventArgs e)
        {
            if (biBorderNone.IsChecked == false)
            {
                biBorderNone.IsChecked = true;
                return;
            }
            biBorderAll.IsChecked = false;
            biBorderTop.IsChecked = false;
            biBorderLeft.IsChecked = false;
            biBorderBottom.IsChecked = false;
            biBorderRight.IsChecked = false;
            await ElledorActions.Borders.InvokeBorderNoneAsync(designerControl);
        }

        /// <summary>
        /// The side toggles call CheckBorders before the action, so All and None already reflect
        /// the new combination. The side's new checked state is then sent as the on/off value.
        /// </summary>
        private async void biBorderTopClick(object sender, RoutedEventArgs e)
        {
            CheckBorders();
            await ElledorActions.Borders.InvokeBorderTopAsync(designerControl, biBorderTop.IsChecked.GetValueOrDefault());
        }

        private async void biBorderLeftClick(object sender, RoutedEventArgs e)
        {
            CheckBorders();
            await ElledorActions.Borders.InvokeBorderLeftAsync(designerControl, biBorderLeft.IsChecked.GetValueOrDefault());
        }

        private async void biBorderBottomClick(object sender, RoutedEventArgs e)
        {
            CheckBorders();
            await ElledorActions.Borders.InvokeBorderBottomAsync(designerControl, biBorderBottom.IsChecked.GetValueOrDefault());
        }

        private async void biBorderRightClick(object sender, RoutedEventArgs e)
        {
            CheckBorders();
            await ElledorActions.Borders.InvokeBorderRightAsync(designerControl, biBorderRight.IsChecked.GetValueOrDefault());
        }

        /// <summary>
        /// Derives All and None from the four side toggles. No sides checked means None, all four
        /// means All, and any mix, for example Top only, clears both. Only an explicit false or
        /// true counts, so a null state falls into the mixed branch.
        /// </summary>
        private void CheckBorders()
        {
            if (biBorderTop.IsChecked == false && biBorderLeft.IsChecked == false &&
                biBorderBottom.IsChecked == false && biBorderRight.IsChecked == false)
            {
                biBorderNone.IsChecked = true;
                biBorderAll.IsChecked = false;
            }
            else if (biBorderTop.IsChecked == true && biBorderLeft.IsChecked == true &&
                biBorderBottom.IsChecked == true && biBorderRight.IsChecked == true)
            {
                biBorderNone.IsChecked = false;
                biBorderAll.IsChecked = true;
            }
            else
            {
                biBorderNone.IsChecked = false;
                biBorderAll.IsChecked = false;
            }
        }

        private async void biFillBrushSelectedColorChanged(object sender, Color color)
        {
            await ElledorActions.Borders.InvokeFillBrushAsync(designerControl, color);
        }

        private async void biBorderColorSelectedColorChanged(object sender, Color color)
        {
            await ElledorActions.Borders.InvokeBorderColorAsync(designerControl, color);
        }

        /// <summary>
        /// Ignored while Lock is set by RefreshRibbonBorders. The list index is cast straight to
        /// ElledorPenStyle, so the order of the style items must match the enum values.
        /// </summary>
        private async void biBorderStyleSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            if (Lock) return;
            var value = (ElledorPenStyle)biBorderStyle.SelectedIndex;
            await ElledorActions.Borders.InvokeBorderStyleAsync(designerControl, value);
        }

        /// <summary>
        /// Selects every component on the current page and redraws. Any exception is shown through
        /// ElledorExceptionProvider instead of leaving the handler.
        /// </summary>
        private void biSelectAllClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var container = designerControl.Report.GetCurrentPage();
                container.SelectAll();
                designerControl.Refresh();
            }
            catch (System.Exception ex)
            {
                ElledorExceptionProvider.Show(ex);
            }
        }

        /// <summary>
        /// Unsubscribes itself first, so a later Loaded event cannot attach the tab-control
        /// handlers a second time.
        /// </summary>
        private void ThisLoaded(object sender, RoutedEventArgs e)
        {
            Loaded -= ThisLoaded;
            RootTabControl.PinChecked += RootTabControlPinChecked;
            RootTabControl.ApplicationButtonClick += ThisApplicationButtonClick;
            RootTabControl.SelectionChanged += rootTabControlSelectionChanged;
            RootTabControl.UnselectionChanged += rootTabControlUnselectionChanged;
        }        

        /// <summary>
        /// Saves the pin state in the designer settings. Unpinning also closes the top app bar.
        /// </summary>
        private void RootTabControlPinChecked(object sender, System.EventArgs e)
        {
            ElledorSettings.Set("DesignerRT", "RootTabControlIsPin", RootTabControl.IsPin);
            if (!RootTabControl.IsPin) parantService.topAppBar.IsOpen = false;
        }

        /// <summary>
        /// Builds the popup and its main menu background on the first click and reuses them after
        /// that. Each click re-measures designerControl, so the menu covers the designer's current
        /// bounds. The menu is refreshed before IsOpen is set.
        /// </summary>
        private void ThisApplicationButtonClick(object sender, System.EventArgs e)
        {
            Rect rect;

            if (popupWindow == null)
            {
                popupWindow = new Popup();
                mainMenu2013Background = new ElledorRibbonMainMenu2013Background(designerControl);
                // The main menu receives the popup so it can close it itself.
                mainMenu2013Background.RootMainMenu.popupWindow = popupWindow;
                popupWindow.Child = mainMenu2013Background;
                popupWindow.Closed += (PopupWindowClosed);
                popupWindow.Opened += (PopupWindowOpened);
            }

            rect = ElledorGlobalHelper.GetElementRect(designerControl);
            popupWindow.HorizontalOffset = rect.X;
            popupWindow.VerticalOffset = rect.Y;

            mainMenu2013Background.Width = rect.Width;
            mainMenu2013Background.Height = rect.Height;

            mainMenu2013Background.RefreshRibbonMainMenu();

            popupWindow.IsOpen = true;
        }

        /// <summary>
        /// The show animation starts only after the popup has opened.
        /// </summary>
        private void PopupWindowOpened(object sender, object e)
        {
            mainMenu2013Background.RootMainMenu.StartShowAnimation();
        }

        private void PopupWindowClosed(object sender, object e)
        {
        }

        /// <summary>
        /// A factor of 1 resets the page view to 100 percent, and the quick buttons panel is shown
        /// again afterwards.
        /// </summary>
        private void biZoomDefaultClick(object sender, RoutedEventArgs e)
        {
            designerControl.CurrentPageViewControl.scrollViewer.ZoomToFactor(1);
            designerControl.QuickButtonsService.ShowQuickButtonsPanel();
        }

        /// <summary>
        /// Shows a popup menu below the zoom button whose command Ids hold the zoom factors as
        /// floats. For example, choosing 150% calls ZoomToFactor(1.5). The button is unchecked once
        /// the menu closes. A null command means the menu was dismissed, and zoom stays unchanged.
        /// </summary>
        private async void biZoomChecked(object sender, RoutedEventArgs e)
        {
            var menu = new PopupMenu();
            menu.Commands.Add(new UICommand { Id = 0.75f, Label = "75%" });
            menu.Commands.Add(new UICommand { Id = 1f, Label = "100%" });
            menu.Commands.Add(new UICommand { Id = 1.5f, Label = "150%" });
            menu.Commands.Add(new UICommand { Id = 2f, Label = "200%" });
            menu.Commands.Add(new UICommand { Id = 3f, Label = "300%" });
            var rect = ElledorGlobalHelper.GetElementRect(biZoom);
            var cmd = await menu.ShowForSelectionAsync(rect, Placement.Below);
            biZoom.IsChecked = false;
            if (cmd == null) return;
            designerControl.CurrentPageViewControl.scrollViewer.ZoomToFactor((float)cmd.Id);
            designerControl.QuickButtonsService.ShowQuickButtonsPanel();
        }
        #endregion
    }
}
