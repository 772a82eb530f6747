/*
 * Shows a designer page inside a scroll viewer and switches between two ways of handling touch. In
 * zoom mode the scroll viewer pans and zooms the page. Otherwise the page visual receives the
 * translate gestures itself and zoom is off.
 */
using System.Diagnostics.CodeAnalysis;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Input;
using Windows.ApplicationModel.Resources;
using Stimulsoft.Report.Design.RT.Visuals;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Design.RT.Controls
{
    internal sealed class ElledorPageViewControl : UserControl
    {
        #region Fields
        internal Point StartPos;
        internal readonly ElledorPageVisual PageVisual;
        internal ScrollViewer scrollViewer;
        #endregion

        #region Properties
        private bool zoomMode;
        #endregion

        #region Constructor
        public ElledorPageViewControl(ElledorDesignerControl designerControl, ElledorPage page)
        {
            // Zoom is limited to 0.75 to 3 times; only horizontal scrolling is set explicitly
            // here.
            this.Content = this.scrollViewer = new ScrollViewer
            {
                MinZoomFactor = 0.75f,
                MaxZoomFactor = 3,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto
            };

            this.PageVisual = new ElledorPageVisual(designerControl);
            this.scrollViewer.Content = this.PageVisual;
            // Sizes the visual to the given page so the scroll viewer knows the extent to scroll.
            this.PageVisual.ApplyNewPageSize(page);
        }
        #endregion

        #region Methods.Properties
        public bool ZoomMode
        {
            set
            {
                // Repeated values are ignored, so because the field starts false, a first
                // assignment of false changes nothing.
                if (this.zoomMode == value) return;

                this.zoomMode = value;

                if (this.zoomMode)
                {
                    // System manipulation lets the scroll viewer take pinch and pan gestures.
                    this.PageVisual.ManipulationMode = ManipulationModes.System;
                    this.scrollViewer.ZoomMode = Windows.UI.Xaml.Controls.ZoomMode.Enabled;
                }
                else
                {
                    // The visual receives X and Y translation events itself, and zooming is turned
                    // off.
                    this.PageVisual.ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateY;
                    this.scrollViewer.ZoomMode = Windows.UI.Xaml.Controls.ZoomMode.Disabled;
                }
            }
        }
        #endregion
    }
}
