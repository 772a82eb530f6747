/*
 * Draws a selection frame, a translucent rectangle with a double border, that is moved by a
 * translate transform and faded in or out over 300 ms. Show and Hide flip a visibility flag at
 * once and start an opacity storyboard. Assigning SelectedRectangle moves, resizes and shows the
 * frame. Reading it gives Empty while the frame is hidden.
 */
using System;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Shapes;

namespace Stimulsoft.Report.Design.RT.Visuals
{
    internal class ElledorSelectionVisual : Grid
    {
        /// <summary>
        /// Holds the intended state, not the current opacity: it flips before the fade runs, so the
        /// getter and the Show/Hide guards see the new state immediately.
        /// </summary>
        protected bool isSelectionVisible;
        /// <summary>
        /// Set as RenderTransform in the constructor, so Left, Top and SelectedRectangle offset the
        /// frame from its layout slot instead of changing its margin.
        /// </summary>
        protected readonly TranslateTransform tt = new TranslateTransform();
        protected readonly Rectangle rootRectangle;
        protected readonly Rectangle rectInternalRectangle;


        public double Left
        {
            set { tt.X = value; }
        }

        public double Top
        {
            set { tt.Y = value; }
        }

        public RectangleD SelectedRectangle
        {
            get
            {
                // During a fade-out the flag is already false, so callers get Empty rather than
                // the bounds still on screen.
                if (!isSelectionVisible)
                    return RectangleD.Empty;

                else
                    return new RectangleD(tt.X, tt.Y, Width, Height);
            }
            set
            {
                tt.X = value.X;
                tt.Y = value.Y;

                Width = value.Width;
                Height = value.Height;

                // Show returns early when already visible, so repeated assignments only move and
                // resize without restarting the fade.
                this.Show();
            }
        }        

        public void Hide()
        {
            if (!isSelectionVisible)
                return;            
            
            isSelectionVisible = false;

            // With no From value the fade starts at the current opacity, so hiding halfway through
            // a fade-in goes from 0.5 to 0 over the full 300 ms.
            var anim = new DoubleAnimation
            {
                To = 0,
                Duration = TimeSpan.FromMilliseconds(300),
                BeginTime = TimeSpan.Zero
            };
            Storyboard.SetTarget(anim, this);
            Storyboard.SetTargetProperty(anim, "Opacity");

            var sb = new Storyboard();
            sb.Children.Add(anim);
            sb.Begin();
        }

        public void Show()
        {
            if (isSelectionVisible)
                return;
            
            isSelectionVisible = true;

            var anim = new DoubleAnimation
            {
                To = 1,
                Duration = TimeSpan.FromMilliseconds(300),
                BeginTime = TimeSpan.Zero
            };
            Storyboard.SetTarget(anim, this);
            Storyboard.SetTargetProperty(anim, "Opacity");

            var sb = new Storyboard();
            sb.Children.Add(anim);
            sb.Begin();
        }


        public ElledorSelectionVisual()
        {
            // Starts transparent to match the false flag, so the first Show fades in.
            Opacity = 0;
            // Lets pointer input pass through the overlay to the content beneath.
            IsHitTestVisible = false;
            Width = 100;
            Height = 100;
            RenderTransform = tt;

            // Blue outline over a grey fill at alpha 60 of 255, so the content underneath stays
            // visible.
            var rootRectangle = new Rectangle
            {
                IsHitTestVisible = false,
                Stroke = new SolidColorBrush(Color.FromArgb(255, 43, 87, 154)),
                Fill = new SolidColorBrush(Color.FromArgb(60, 86, 86, 86))
            };
            this.rootRectangle = rootRectangle;


            var rectInternalRectangle = new Rectangle
            {
                Margin = new Thickness(1),
                Stroke = Brushes.White,
            };
            this.rectInternalRectangle = rectInternalRectangle;

            Children.Add(rootRectangle);
            Children.Add(rectInternalRectangle);
        }
    }
}
