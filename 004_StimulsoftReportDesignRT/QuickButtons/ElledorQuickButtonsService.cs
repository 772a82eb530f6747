/*
 * Manages the floating panel of quick buttons shown next to a single selected component.
 * ShowQuickButtonsPanel first checks that the designer is active, no addition flyout is open, a
 * page view exists, and exactly one object is selected that is not a page; it then restarts a 150
 * ms timer. The timer tick calls ShowInternal, which updates every item, spaces out the visible
 * buttons, and moves the panel beside the component through its translate transform.
 * HideQuickButtonsPanel cancels any pending show and collapses the panel.
 */
#region Using derectives
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Media;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Helpers;
using Stimulsoft.Controls.RT;
#endregion

namespace Stimulsoft.Report.Design.RT.QuickButtons
{
    internal sealed class ElledorQuickButtonsService
    {
        #region Fields
        internal readonly StackPanel quickButtonPanel;

        private readonly ElledorDesignerControl designerControl;

        private readonly TranslateTransform transform;

        private readonly ElledorQuickButtonItem[] items;

        /// <summary>
        /// Delays showing the panel: each ShowQuickButtonsPanel call stops and restarts the timer,
        /// so a burst of calls within 150 ms shows the panel only once, after the last call.
        /// </summary>
        private readonly DispatcherTimer timer1 = new DispatcherTimer()
        {                        
            Interval = TimeSpan.FromMilliseconds(150)
        };        
        #endregion

        #region Methods

        public void Localize()
        {
            for (int index = 0; index < this.items.Length; index++)            
                this.items[index].Localize();            
        }

        internal void HideQuickButtonsPanel()
        {
            // Stopping the timer first keeps a pending tick from reopening the panel after it has
            // been hidden.
            timer1.Stop();
            this.quickButtonPanel.Visibility = Visibility.Collapsed;
        }

        internal void ShowQuickButtonsPanel()
        {
            timer1.Stop();

            if (!ElledorDesignerPage.isActive ||
                this.designerControl.additionFlowPanel.IsOpen ||
                this.designerControl.CurrentPageViewControl == null ||
                this.designerControl.SelectedObjects == null ||
                this.designerControl.SelectedObjects.Length != 1 ||
                this.designerControl.SelectedObjects[0] is ElledorPage)
            {
                this.quickButtonPanel.Visibility = Visibility.Collapsed;                
            }
            else
            {
                timer1.Start();                
            }                
        }

        private void ShowInternal()
        {
            // Guards only against no selection or a single null entry; the cast below expects
            // SelectedObjects[0] to be a component.
            if (this.designerControl.SelectedObjects == null || 
                this.designerControl.SelectedObjects.Length == 1 && this.designerControl.SelectedObjects[0] == null)
            {
                this.quickButtonPanel.Visibility = Visibility.Collapsed;                
            }
            else
            {
                var comp = (ElledorComponent)this.designerControl.SelectedObjects[0];

                #region Items
                int length = this.items.Length;
                for (int index = 0; index < length; index++)
                    this.items[index].ApplyNewComponent(comp);
                #endregion

                #region Margins
                int count = 0;
                for (int index = 0; index < length; index++)                
                    this.items[index].CheckMargins(ref count);
                #endregion

                #region CalculateLocation

                // Gets the page visual's origin in window coordinates, to which the component
                // offsets are added.
                var transformUI = this.designerControl.CurrentPageViewControl.PageVisual.TransformToVisual(null);
                var point  = transformUI.TransformPoint(new Windows.Foundation.Point(0, 0));

                double x = point.X;
                double y = point.Y;

                double toolBarHeight = 0;
                if (this.designerControl.MainMenuPanelService.topAppBar.IsOpen)
                {
                    // While the top app bar is open, y is moved up by 155, and the same amount is
                    // added back below when checking the bottom edge.
                    toolBarHeight = 155;
                    y -= toolBarHeight;
                }
                float zoom = this.designerControl.CurrentPageViewControl.scrollViewer.ZoomFactor;
                // The component's right edge and top, plus the page margins, are scaled by the
                // scroll viewer's zoom, so the panel sits at the component's top-right corner on
                // screen.
                var rect = comp.GetPaintRectangle(true, true);
                x += rect.Right * zoom;
                y += rect.Y * zoom; 
                x += this.designerControl.CurrentPageViewControl.PageVisual.MarginLeft * zoom;
                y += this.designerControl.CurrentPageViewControl.PageVisual.MarginTop * zoom;
                
                // Sets the gap from the component: 5 zoomed pixels for bands, none for line
                // primitives and 31 zoomed pixels otherwise, plus a fixed 2 pixels.
                if (comp is ElledorBand)
                    x += 5 * zoom;
                else if (comp is ElledorLinePrimitive)
                    x += 0;
                else 
                    x += 31 * zoom;

                x += 2;

                x = ElledorRoundHelper.RoundD(x);
                y = ElledorRoundHelper.RoundD(y);

                // Height of the visible buttons: 32 each plus a 4-pixel gap between them. For a
                // count of 3 that is 96 + 8 = 104; for a count of 0 it is 0.
                double panelHeight = (32 * count) + (4 * Math.Max(0, count - 1));

                double itemsBottomAnchor = y + panelHeight + toolBarHeight;
                double bottom = itemsBottomAnchor;

                // If the panel would pass the window's bottom, it is lifted by the overflow plus
                // 10. For example, y 700, height 104, no app bar and window height 768 give a
                // bottom of 804, so y becomes 654.
                if (bottom > Window.Current.Bounds.Height)                
                    y = y - ((bottom - Window.Current.Bounds.Height) + 10);  
                
                transform.X = x;
                transform.Y = y;

                this.quickButtonPanel.Visibility = Visibility.Visible;

                #endregion
            }
        }
        #endregion

        private void TimerTick(object sender, object e)
        {
            this.timer1.Stop();
            this.ShowInternal();
        }

        #region Constructors
        public ElledorQuickButtonsService(ElledorDesignerControl designerControl)
        {
            this.designerControl = designerControl;
            this.timer1.Tick += this.TimerTick;

            // Array order is the top-to-bottom order of the buttons in the panel.
            this.items = new ElledorQuickButtonItem[]
            {            
                new ElledorDesignerQuickButtonItem(designerControl),
                new ElledorDeleteQuickButtonItem(designerControl),
                new ElledorCopyTextLeftQuickButtonItem(designerControl),                
                new ElledorCopyTextRightQuickButtonItem(designerControl),
                new ElledorSettingsQuickButtonItem(designerControl)
            };

            this.transform = new TranslateTransform();

            // Aligned to the top left of the root grid, so the translate transform sets the
            // panel's offset from that corner.
            this.quickButtonPanel = new StackPanel()
            {
                Width = 32,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                RenderTransform = this.transform
            };            

            for (int index = 0; index < this.items.Length; index++)
                this.quickButtonPanel.Children.Add(this.items[index].quickButton);

            this.designerControl.rootGrid.Children.Add(this.quickButtonPanel);
        }
        #endregion
    }
}
