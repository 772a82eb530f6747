/*
 * A Button whose template paths "path1" and "path2" share one RotateTransform of -90° around (9,
 * 6.5). When it is pressed, it starts the hide animation of its assigned ribbon main menu.
 */
namespace Stimulsoft.Controls.RT.Controls
{
    public sealed class Ribbon2013BackButton : Windows.UI.Xaml.Controls.Button
    {
        #region Properties
        internal readonly Windows.UI.Xaml.Media.RotateTransform RotateTransform;

        public RibbonMainMenu2013Control ribbonMainMenu2013Control;
        #endregion

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var button = GetTemplateChild("path1") as Windows.UI.Xaml.Shapes.Path;
            var button1 = GetTemplateChild("path2") as Windows.UI.Xaml.Shapes.Path;
            if (button != null) button.RenderTransform = RotateTransform;
            if (button1 != null) button1.RenderTransform = RotateTransform;
        }

        public Ribbon2013BackButton()
        {
            RotateTransform = new Windows.UI.Xaml.Media.RotateTransform
            {
                Angle = -90,
                CenterX = 9,
                CenterY = 6.5
            };
        }
        protected override void OnPointerPressed(Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            base.OnPointerPressed(e);
            // ribbonMainMenu2013Control must be assigned before the first press, because it is
            // used without a null check.
            ribbonMainMenu2013Control.StartHideAnimation();
        }
        
    }
}
