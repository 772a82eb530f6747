/*
 * Code-behind for a XAML user control; its constructor only loads the layout defined in markup,
 * through InitializeComponent.
 */
#region Using directives
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
#endregion

namespace Stimulsoft.Report.Design.RT.QuickButtons
{
    internal sealed partial class ElledorSettingsCompControl : UserControl
    {
        #region Constructors
        public ElledorSettingsCompControl()
        {
            this.InitializeComponent();
        }
        #endregion
    }
}
