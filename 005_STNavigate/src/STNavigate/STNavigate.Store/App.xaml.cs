using Windows.UI.Xaml;

namespace STNavigate
{
    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    public sealed partial class App : Application
    {
    }
}
