/*
 * Adds four quick buttons that the report designer shows next to the selected component. Each
 * item's ApplyNewComponent decides whether its button is visible and stores the component in
 * currentComp, or null, for the next click; Localize sets the tooltip. The settings item opens a
 * popup of check boxes tied by reflection to the component's context properties. The two copy
 * items clone a text component, clear its text and place it beside the original. The designer item
 * opens the component's own editor, and the copy and designer clicks call UndoRedoSaveAsync before
 * they change the report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Interop;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Data;
using Windows.UI.ViewManagement;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Visuals;
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Base.RT.Extensions;
using ElledorCheckBox = Stimulsoft.Controls.RT.Controls.ElledorCheckBox;

namespace Stimulsoft.Report.Design.RT.QuickButtons
{
    /// <summary>
    /// Toggle-style quick button: checking it opens a popup of check boxes, and each box reads and
    /// writes one boolean property of the current component.
    /// </summary>
    internal sealed class ElledorSettingsQuickButtonItem : ElledorQuickButtonItem
    {
        #region Fields
        /// <summary>
        /// Created on the first check and reused on every later opening.
        /// </summary>
        private Popup propertiesPopup;
        /// <summary>
        /// Popup content whose panel holds exactly one check box per context property of the
        /// current component.
        /// </summary>
        private ElledorSettingsCompControl settingsControl;
        #endregion

        public ElledorSettingsQuickButtonItem(ElledorDesignerControl designerControl) : 
            base(designerControl, true)
        {
            // The cast assumes the base built a toggle button for the true argument; Checked opens
            // the popup and Unchecked closes it.
            var quickToggleButton = (ElledorQuickToggleButton) this.quickButton;
            quickToggleButton.Checked += this.btnChecked;
            quickToggleButton.Unchecked += this.btnUnchecked;
        }

        #region Properties
        public override string ImageName
        {
            get
            {
                return "Settings.png";
            }
        }
        #endregion

        #region Methods
        public override void ApplyNewComponent(ElledorComponent comp)
        {
            // currentComp is stored even when the button is hidden.
            this.quickButton.Visibility = comp.ShowInContext ? Visibility.Visible : Visibility.Collapsed;

            this.currentComp = comp;
        }

        public override void Localize()
        {
            ElledorRTToolTipService.SetToolTip(
                this.quickButton, 
                ElledorLocalization.Get("Panels", "Properties"), 
                new PlacementMode?());
        }
        #endregion

        #region Events
        private void btnChecked(object sender, RoutedEventArgs e)
        {
            // The popup and its content are built only once, and each box is wired to
            // CheckBoxClick when it is added below.
            if (this.propertiesPopup == null)
            {
                this.propertiesPopup = new Popup();
                // Light dismiss closes the popup on an outside tap, which raises Closed, and
                // PropertiesPopupClosed then unchecks the button so the toggle and the popup stay
                // in step.
                this.propertiesPopup.IsLightDismissEnabled = true;
                var col = new TransitionCollection();
                col.Add(new EntranceThemeTransition());
                this.propertiesPopup.ChildTransitions = col;
                this.propertiesPopup.Closed += this.PropertiesPopupClosed;
                this.settingsControl = new ElledorSettingsCompControl();
                this.propertiesPopup.Child = this.settingsControl;
            }

            var props = this.currentComp.ContextProperties;
            var i = 0;
            var count = props.Length;
            // Resizes the panel to one box per property so existing boxes are reused. With 5 boxes
            // and 3 properties, countToConvert is 2 and the last two are removed; with 2 boxes and
            // 4 properties it is -2, so two new boxes are added.
            if (this.settingsControl.panel.Children.Count != count)
            {
                var countToConvert = this.settingsControl.panel.Children.Count - count;
                if (countToConvert > 0)
                {
                    for (var n = 0; n < countToConvert; n++)
                        this.settingsControl.panel.Children.RemoveAt(this.settingsControl.panel.Children.Count - 1);
                }
                else
                {
                    countToConvert = -countToConvert;
                    for (var n = 0; n < countToConvert; n++)
                    {
                        var chb = new ElledorCheckBox();
                        chb.Click += this.CheckBoxClick;
                        this.settingsControl.panel.Children.Add(chb);
                    }
                }
            }
            // Property names are resolved against the runtime type of the component.
            var compType = this.currentComp.GetType();
            while (i < count)
            {
                // Each name in ContextProperties must be a public bool property of that type,
                // because the value is unboxed straight to bool.
                var sb = (ElledorCheckBox)this.settingsControl.panel.Children[i];
                var prop = compType.GetProperty(props[i]);
                sb.IsChecked = (bool)prop.GetValue(this.currentComp);
                sb.Content = ElledorLocalization.Get("PropertyMain", props[i]);
                // The property name is kept in Tag so that CheckBoxClick can write the value back
                // to the same property.
                sb.Tag = props[i];
                i++;
            }

            // The popup opens 2 px to the right of the button and 6 px above its top edge.
            var butOutRect = ElledorGlobalHelper.GetElementRect(this.quickButton);
            var x = butOutRect.Right + 2;
            var y = butOutRect.Y - 6;
            // Estimated height is 32 per row plus 10, so 4 properties give 138.
            var height = this.settingsControl.panel.Children.Count * 32 + 10;
            //if it can't draw panel down, draw up
            if (y + height > Window.Current.Bounds.Height)
            {
                // Flips the popup upward. With button Y 700 and a window 768 high, y is 694 and
                // 694 + 138 > 768, so y becomes 694 - 138 + 44 = 600, and the arrow path and
                // highlight move to the bottom edge.
                y = y - height + 44;
                this.settingsControl.path1.VerticalAlignment = VerticalAlignment.Bottom;
                this.settingsControl.rectLight.VerticalAlignment = VerticalAlignment.Bottom;
            }
            else
            {
                // This must be reset on every opening, because the control is reused and may still
                // hold the bottom alignment from the last time.
                this.settingsControl.path1.VerticalAlignment = VerticalAlignment.Top;
                this.settingsControl.rectLight.VerticalAlignment = VerticalAlignment.Top;
            }

            this.propertiesPopup.HorizontalOffset = x;
            this.propertiesPopup.VerticalOffset = y;
            this.propertiesPopup.IsOpen = true;
        }

        /// <summary>
        /// Keeps the toggle state matched to the popup when it closes by light dismiss.
        /// </summary>
        private void PropertiesPopupClosed(object sender, object e)
        {
            ((ElledorQuickToggleButton) this.quickButton).IsChecked = false;
        }

        private void btnUnchecked(object sender, RoutedEventArgs e)
        {
            this.propertiesPopup.IsOpen = false;
        }

        /// <summary>
        /// Writes the box's state back to the property named in its Tag; an indeterminate (null)
        /// state is written as false.
        /// </summary>
        private void CheckBoxClick(object sender, RoutedEventArgs e)
        {
            var senderButton = (ElledorCheckBox) sender;
            var compType = this.currentComp.GetType();
            var prop = compType.GetProperty((string) senderButton.Tag);
            prop.SetValue(this.currentComp, senderButton.IsChecked.GetValueOrDefault());
        }
        #endregion
    }

    /// <summary>
    /// Quick button that adds an empty copy of a text component directly to its left, inside the
    /// same parent.
    /// </summary>
    internal sealed class ElledorCopyTextLeftQuickButtonItem : ElledorQuickButtonItem
    {
        public ElledorCopyTextLeftQuickButtonItem(ElledorDesignerControl designerControl) : 
            base(designerControl, false)
        {
        }

        public override string ImageName
        {
            get
            {
                return "CopyLeft.png";
            }
        }

        public override void ApplyNewComponent(ElledorComponent comp)
        {
            var text = comp as ElledorText;
            // Shown only for an ElledorText that has a parent and a positive Left, which leaves
            // room on its left; otherwise currentComp is cleared.
            if (text != null && comp.Parent != null && (comp.Left > 0))
            {
                this.currentComp = comp;
                this.quickButton.Visibility = Visibility.Visible;
            }
            else
            {
                this.currentComp = null;
                this.quickButton.Visibility = Visibility.Collapsed;
            }
        }
        
        public override void Localize()
        {
            ElledorRTToolTipService.SetToolTip(
                this.quickButton, 
                ElledorLocalization.Get("NavigatorRT", "CopyCompAndPutOnLeft"), 
                new PlacementMode?());
        }

        /// <summary>
        /// Runs as async void, so the code after the await finishes after the click handler has
        /// returned.
        /// </summary>
        protected override async void QuickButtonClick(object sender, RoutedEventArgs e)
        {
            ElledorComponent newComp = null;
            this.designerControl.SelectToolService.Activate();

            var page = this.currentComp.Page;
            var cont = this.currentComp.Parent;
            // The clone is made before the undo snapshot, but it is only changed and added to the
            // parent after the snapshot.
            newComp = (ElledorComponent) this.currentComp.Clone();

            await this.designerControl.UndoRedoSaveAsync(true);

            // Moves the copy one original width to the left and clips it at the parent's left
            // edge. With Left 30 and Width 50, the new Left is -20, so d is 20, Width becomes 30
            // and Left 0, and the copy exactly fills the gap.
            newComp.Left -= this.currentComp.Width;
            if (newComp.Left < 0)
            {
                var d = -newComp.Left;
                newComp.Width -= d;
                newComp.Left += d;
            }
            // Gives the copy a new name built from its localized name and type instead of keeping
            // the name it was cloned with.
            newComp.Name = ElledorNameCreation.CreateName(page.Report, ElledorNameCreation.GenerateName(page.Report, newComp.LocalizedName, newComp.GetType()));
            var iElledorText = newComp as IElledorText;
            // Only the layout is copied; the text is cleared through SetTextInternal.
            if (iElledorText != null) iElledorText.SetTextInternal(string.Empty);
            cont.Components.Add(newComp);

            // Puts the designer back in select mode with only the new copy selected, then lets the
            // page correct its layout.
            this.designerControl.SelectToolService.Action = ElledorAction.Select;
            page.ResetSelection();
            newComp.Select();
            page.Correct(false);

            // Re-enables panning in both directions on the page visual.
            this.designerControl.CurrentPageViewControl.PageVisual.ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateY;

            this.designerControl.SelectedObjects = new object[] { newComp };

            // The refresh, page render and selection update follow after the model change so that
            // the screen shows the new component.
            this.designerControl.Refresh();
            ElledorUpdater.RenderPageContent(this.designerControl);
            ElledorUpdater.UpdateSelection(this.designerControl);
        }
    }
    
    /// <summary>
    /// Mirror of the left-copy item: it adds an empty copy of a text component directly to its
    /// right.
    /// </summary>
    internal sealed class ElledorCopyTextRightQuickButtonItem : ElledorQuickButtonItem
    {
        public ElledorCopyTextRightQuickButtonItem(ElledorDesignerControl designerControl) : 
            base(designerControl, false)
        {
        }
        
        public override string ImageName
        {
            get
            {
                return "CopyRight.png";
            }
        }

        public override void ApplyNewComponent(ElledorComponent comp)
        {
            var text = comp as ElledorText;
            if (text != null && comp.Parent != null)
            {
                var cont = text.Parent;
                // Shown only while the text's right edge is less than the parent's Right.
                if (comp.Right < cont.Right)
                {
                    this.currentComp = comp;
                    this.quickButton.Visibility = Visibility.Visible;
                }
                else
                {
                    this.currentComp = null;
                    this.quickButton.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                this.currentComp = null;
                this.quickButton.Visibility = Visibility.Collapsed;
            }
        }

        public override void Localize()
        {
            ElledorRTToolTipService.SetToolTip(
                this.quickButton, 
                ElledorLocalization.Get("NavigatorRT", "CopyCompAndPutOnRight"), 
                new PlacementMode?());
        }

        protected override async void QuickButtonClick(object sender, RoutedEventArgs e)
        {
            ElledorComponent newComp = null;
            this.designerControl.SelectToolService.Activate();
                
            var page = this.currentComp.Page;
            var cont = this.currentComp.Parent;
            newComp = (ElledorComponent) this.currentComp.Clone();

            await this.designerControl.UndoRedoSaveAsync(true);

            // Moves the copy one width to the right and trims its width at the parent's width.
            // With a parent width of 200, Left 120 and Width 60, the copy starts at 180 and ends
            // at 240, so d is 40 and Width becomes 20.
            newComp.Left += this.currentComp.Width;
            if (newComp.Right > cont.Width) 
            {
                var d = newComp.Right - cont.Width;
                newComp.Width -= d;
            }
            // Same renaming, text clearing and insertion as in the left-copy item.
            newComp.Name = ElledorNameCreation.CreateName(page.Report, ElledorNameCreation.GenerateName(page.Report, newComp.LocalizedName, newComp.GetType()));
            var iElledorText = newComp as IElledorText;
            if (iElledorText != null) iElledorText.SetTextInternal(string.Empty);
            cont.Components.Add(newComp);

            // Same selection reset and redraw sequence as in the left-copy item.
            this.designerControl.SelectToolService.Action = ElledorAction.Select;
            page.ResetSelection();
            newComp.Select();
            page.Correct(false);

            this.designerControl.CurrentPageViewControl.PageVisual.ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateY;

            this.designerControl.SelectedObjects = new object[] { newComp };
            this.designerControl.Refresh();
			ElledorUpdater.RenderPageContent(this.designerControl);
            ElledorUpdater.UpdateSelection(this.designerControl);
        }
    }
	
    /// <summary>
    /// Quick button that opens the component-specific editor for the component types listed in
    /// ApplyNewComponent.
    /// </summary>
    internal sealed class ElledorDesignerQuickButtonItem : ElledorQuickButtonItem
    {
        public ElledorDesignerQuickButtonItem(ElledorDesignerControl designerControl) : 
            base(designerControl, false)
        {
        }
        
        public override string ImageName
        {
            get
            {
                return "Designer.png";
            }
        }

        public override void ApplyNewComponent(ElledorComponent comp)
        {
            // The button is visible only for these component ids; any other id hides it and clears
            // currentComp.
            switch (comp.ComponentId)
            {
                case ElledorComponentId.ElledorChart:
                case ElledorComponentId.ElledorCheckBox:
                case ElledorComponentId.ElledorHorizontalLinearGauge:
                case ElledorComponentId.ElledorImage:
                case ElledorComponentId.ElledorInformationGauge:
                case ElledorComponentId.ElledorMap:
                case ElledorComponentId.ElledorSparkline:
                case ElledorComponentId.ElledorTable:
                case ElledorComponentId.ElledorVerticalBarCode:
                case ElledorComponentId.ElledorVerticalLinearGauge:
                    this.currentComp = comp;
                    this.quickButton.Visibility = Visibility.Visible;
                    break;

                default:
                    this.currentComp = null;
                    this.quickButton.Visibility = Visibility.Collapsed;
                    break;
            }
        }
        
        public override void Localize()
        {
            ElledorRTToolTipService.SetToolTip(
                this.quickButton, 
                ElledorLocalization.GetEx("MainMenu", "menuContextDesign", 2), 
                new PlacementMode?());
        }

        protected override async void QuickButtonClick(object sender, RoutedEventArgs e)
        {
            // When changes are not allowed, the click does nothing.
            if (ElledorRestrictionsHelper.IsAllowChange(this.currentComp))
            {
                // The designer is looked up before the undo snapshot, and OnDoubleClick then opens
                // the editor as a double-click on the component would.
                var compDesigner = ElledorComponentDesignerHelper.GetComponentDesigner(this.designerControl, this.currentComp);
                await this.designerControl.UndoRedoSaveAsync(true);
                compDesigner.OnDoubleClick(this.currentComp);
            }
        }
    }
}
