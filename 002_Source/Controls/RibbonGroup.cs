/*
 * Defines a titled ribbon group whose default style comes from its own type key. When its template
 * is applied, it looks for a child named RunDialogButton of type RibbonRunDialogButton and hooks
 * its Click. Each such click is re-raised as DialogButtonClick on the group. The button's
 * visibility is exposed as a property for the template to bind.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace Stimulsoft.Controls.RT.Controls
{
    public sealed class RibbonGroup : ContentControl
    {
        public RibbonGroup()
        {
            // Without this key, the platform would not look up the RibbonGroup style, and the
            // template parts would never exist.
            this.DefaultStyleKey = typeof(RibbonGroup);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var runDialogButton = GetTemplateChild("RunDialogButton") as RibbonRunDialogButton;
            // If the template has no part of that name, or the part is another type, no handler is
            // attached and DialogButtonClick never fires.
            if (runDialogButton != null)
                runDialogButton.Click += RunDialogButtonClick;
        }

        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(RibbonGroup),
            new PropertyMetadata(""));

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Defaults to Collapsed, so the dialog button stays hidden unless a caller sets it to
        /// Visible.
        /// </summary>
        public static readonly DependencyProperty RunDialogButtonVisibilityProperty = DependencyProperty.Register("RunDialogButtonVisibility", typeof(Visibility), typeof(RibbonGroup),
            new PropertyMetadata(Visibility.Collapsed));

        public Visibility RunDialogButtonVisibility
        {
            get { return (Visibility)GetValue(RunDialogButtonVisibilityProperty); }
            set { SetValue(RunDialogButtonVisibilityProperty, value); }
        }
        
        public event RoutedEventHandler DialogButtonClick;

        /// <summary>
        /// Replaces the sender with the group and passes fresh RoutedEventArgs, so handlers cannot
        /// see the original click's source.
        /// </summary>
        private void RunDialogButtonClick(object sender, RoutedEventArgs e)
        {
            if (DialogButtonClick != null)
                DialogButtonClick(this, new RoutedEventArgs());
        }
    }
}
