/*
 * Base class for one button in the quick-buttons panel. The constructor builds a collapsed button
 * that shows the image named by ImageName, and subclasses decide visibility, tooltip and click
 * behavior. The panel service calls ApplyNewComponent with the selected component, then calls
 * CheckMargins on every item in order to space out the visible buttons.
 */
#region Imports
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report.Design.RT.QuickButtons;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
#endregion

namespace Stimulsoft.Report.Design.RT.QuickButtons
{
    internal abstract class ElledorQuickButtonItem
    {
        #region Fields
        public readonly ButtonBase quickButton;

        protected readonly ElledorDesignerControl designerControl;

        protected ElledorComponent currentComp;
        #endregion 

        #region Properties
        public abstract string ImageName { get; }
        #endregion

        #region Methods

        public abstract void ApplyNewComponent(ElledorComponent comp);

        public abstract void Localize();

        /// <summary>
        /// Counts only visible buttons: the first visible one gets no top margin and each later one
        /// gets 4, matching the 4-pixel gaps in the service's panel height. For example, if only
        /// buttons two and four are visible, index goes from 0 to 2 and only button four gets the
        /// margin.
        /// </summary>
        public void CheckMargins(ref int index)
        {
            if (quickButton.Visibility == Visibility.Collapsed)
                return;

            if (index == 0)
                quickButton.Margin = new Thickness(0, 0, 0, 0);
            else
                quickButton.Margin = new Thickness(0, 4, 0, 0);

            index++;
        }

        protected virtual void QuickButtonClick(object sender, RoutedEventArgs e)
        {            
        }
        #endregion

        #region Constructors

        /// <summary>
        /// ImageName is read here, before a derived constructor body runs, so overrides must not
        /// depend on derived fields. Toggle buttons get no Click handler, so QuickButtonClick runs
        /// only for plain buttons.
        /// </summary>
        protected ElledorQuickButtonItem(ElledorDesignerControl designerControl, bool isToggleButton = false)
        {
            this.designerControl = designerControl;

            var image = new Image()
            {
                IsHitTestVisible = false,
                Stretch = Stretch.None,
                Source = new BitmapImage(new Uri("ms-appx:///Stimulsoft.Report.Design.RT/Images/QuickButtons/" + this.ImageName))
            };

            if (isToggleButton)
            {                
                this.quickButton = new ElledorQuickToggleButton()
                {
                    Content = image,
                    Visibility = Visibility.Collapsed
                };
            }
            else
            {                
                this.quickButton = new ElledorQuickButton()
                {
                    Content = image,
                    Visibility = Visibility.Collapsed
                };

                this.quickButton.Click += QuickButtonClick;
            }
        }
        #endregion
    }
}
