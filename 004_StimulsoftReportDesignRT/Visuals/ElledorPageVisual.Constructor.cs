using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Design.RT.Visuals
{
    internal sealed partial class ElledorPageVisual
    {
        #region Constructor
        /// <summary>
        /// Makes the visual of a page of the designer: the paper with its border, the watermarks behind and in front
        /// of the components, the column lines, the components, and the selection over them. Pointer, manipulation,
        /// double tap and drop go to the designer's current tool.
        /// </summary>
        public ElledorPageVisual(ElledorDesignerControl designerControl)
        {
            // The selection handles need the designer control to read the selected components.
            this.designerControl = designerControl;
            this.selectionComponents = new ElledorSelectionComponentsVisual(designerControl);

            this.rootBorderRectangle.Stroke = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 160, 160, 160));
            this.contentBorderRectangle.Stroke = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 200, 200, 200));
            this.contentBorderRectangle.StrokeDashArray = new DoubleCollection { 2, 2 };

            // Child order is the z-order, and later children draw on top: paper border, rear
            // watermark, content border, column lines, components, front watermark, selection
            // handles, then the selection rectangle.
            this.Children.Add(this.rootBorderRectangle);
            this.Children.Add(this.canvasWatermarkBehindTruePage);
            this.Children.Add(this.contentBorderRectangle);
            this.Children.Add(this.canvasPageColumns);
            this.Children.Add(this.pageContent);
            this.Children.Add(this.canvasWatermarkBehindFalsePage);
            this.Children.Add(this.selectionComponents);
            this.Children.Add(this.selectionVisual);

            this.AllowDrop = true;
            // Only translation is enabled. Pinch and rotation manipulations are not delivered.
            this.ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateY;
            this.PointerPressed += this.ThisPointerPressed;
            this.PointerReleased += this.ThisPointerReleased;
            this.DoubleTapped += this.ThisDoubleTapped;
            this.ManipulationStarting += this.ThisManipulationStarting;
            this.ManipulationInertiaStarting += ThisManipulationInertiaStarting;
            this.ManipulationStarted += this.ThisManipulationStarted;
            this.ManipulationDelta += this.ThisManipulationDelta;
            this.ManipulationCompleted += this.ThisManipulationCompleted;
            this.Drop += this.ThisDrop;

            // Wheel handling runs through a 500 ms timer.
            this.timerWheel.Interval = TimeSpan.FromMilliseconds(500);
            this.timerWheel.Tick += this.TimerWheelTick;
            // The wheel handler is attached to the whole core window, not to this element. It is
            // skipped when the thread has no current window.
            if (Window.Current != null) Window.Current.CoreWindow.PointerWheelChanged += this.WindowWheelChanged;
        }
        #endregion
    }
}
