using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// A titled frame around a group of fields (its template is in Themes/Generic.xaml).
    /// </summary>
    public class ElledorGroupBox : ContentControl
    {
        #region Dependency Properties
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(ElledorGroupBox), new PropertyMetadata(null));
        #endregion

        #region Properties
        public object Header
        {
            get
            {
                return this.GetValue(HeaderProperty);
            }
            set
            {
                this.SetValue(HeaderProperty, value);
            }
        }
        #endregion

        #region Constructor
        public ElledorGroupBox()
        {
            this.DefaultStyleKey = typeof(ElledorGroupBox);
        }
        #endregion
    }
}
