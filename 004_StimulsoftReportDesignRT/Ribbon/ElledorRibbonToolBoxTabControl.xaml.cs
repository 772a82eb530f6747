/*
 * Ties the ribbon's component toolbox to the designer's tools. Selecting an item in the component
 * grid makes the designer create that component, and clearing the selection returns to the select
 * tool. Dragging an item stores the item's position in the source list as drag data. A toggle
 * button opens a light-dismiss popup that lists all components; the popup is built once and
 * reused, and closing it unchecks the button.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Report.Design.RT.GridViewElements;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media.Animation;

namespace Stimulsoft.Report.Design.RT.Ribbon
{
    sealed internal partial class ElledorRibbonToolBoxTabControl : UserControl, IComponentConnector
    {
        #region Fields
        /// <summary>
        /// Null until the button is first checked, then kept and reopened on later checks.
        /// </summary>
        internal Popup popupWindow;
        /// <summary>
        /// Stays null until the popup is first built, which is why Localize checks it.
        /// </summary>
        internal ElledorRibbonToolBoxAllComponentsControl allComponentsControl;
        readonly ElledorDesignerControl designerControl;
        #endregion

        #region Methods
        internal void Localize()
        {
            biComponentsLabel.Text = ElledorLocalization.Get("Report", "Components");
            ribbonBarComponents.Header = ElledorLocalization.Get("Toolbox", "title");
            if (itemsCVS.Source != null)
            {
                // Assumes the view source is a List of toolbox elements; each item then raises a
                // change notification so its bound values are read again.
                var list = (List<ElledorToolboxElement>)itemsCVS.Source;
                foreach (var item in list)
                {
                    item.OnPropertyChanged();
                }
            }

            if (allComponentsControl != null)
            {
                allComponentsControl.Localize();
            }
        }

        void ThisLoaded(object sender, RoutedEventArgs e)
        {
            // Unhooking makes sure the grid handlers below are attached only once, even if Loaded
            // fires again.
            this.Loaded -= ThisLoaded;
            gridViewConstantComponents.SelectionChanged += this.ListViewSelectionChanged;
            gridViewConstantComponents.DragItemsStarting += this.ListViewDragItemsStarting;
        }

        void ListViewDragItemsStarting(object sender, DragItemsStartingEventArgs e)
        {
            // A drag with no items is cancelled, so no drag data is produced.
            if (e.Items.Count == 0)
            {
                e.Cancel = true;
            }
            else
            {
                // Only the first dragged item is carried, as its index in the source list, so the
                // third item gives 2; an item not in the list gives -1.
                var item = (ElledorToolboxElement)e.Items[0];
                var list = (List<ElledorToolboxElement>)itemsCVS.Source;
                int index = list.IndexOf(item);
                e.Data.SetData("ToolboxDragComponent1", index);
            }
        }

        void ListViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (gridViewConstantComponents.SelectedItem == null)
                this.designerControl.CurrentTool = this.designerControl.SelectToolService;
            else
            {
                // The component is set before the switch, so the create tool already knows what to
                // create when it becomes current.
                this.designerControl.CreateToolService.ComponentForCreating = ((ElledorToolboxElement)gridViewConstantComponents.SelectedItem).Service;
                this.designerControl.CurrentTool = this.designerControl.CreateToolService;
            }
        }

        void BiComponentsChecked(object sender, RoutedEventArgs e)
        {
            if (popupWindow == null)
            {
                popupWindow = new Popup { ChildTransitions = new TransitionCollection { new EntranceThemeTransition() }, IsLightDismissEnabled = true };
                this.popupWindow.Closed += this.PopupWindowClosed;
                var biComponentsRect = ElledorGlobalHelper.GetElementRect(this.biComponents);
                // Places the popup relative to the button: 8 units left of its left edge and 23
                // below its bottom edge.
                popupWindow.HorizontalOffset = biComponentsRect.X - 8;                
                popupWindow.VerticalOffset = biComponentsRect.Bottom + 23;

                this.allComponentsControl = new ElledorRibbonToolBoxAllComponentsControl(this, this.designerControl);
                // Width is 60% of the window, capped at 1000. A 1280-wide window gives 768, and a
                // 1920-wide window gives 1152, which is cut to 1000.
                var windowWidth = Windows.UI.Xaml.Window.Current.Bounds.Width * 0.6;
                if (windowWidth > 1000) windowWidth = 1000;
                this.allComponentsControl.Width = windowWidth;                
                popupWindow.Child = this.allComponentsControl;
            }
            popupWindow.IsOpen = true;
        }

        void PopupWindowClosed(object sender, object e)
        {
            // Keeps the toggle in step when the popup is light-dismissed, so the next check opens
            // it again.
            this.biComponents.IsChecked = false;
        }
        #endregion
    }
}
