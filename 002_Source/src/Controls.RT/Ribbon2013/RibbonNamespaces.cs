// The viewer (Stimulsoft.Report.Viewer.RT, ElledorViewerControl and ElledorRibbon2013MainMenu) imports these
// namespaces of the ribbon without naming a type from them. A namespace exists in an assembly only through a type,
// so each holds the one type below, which describes it; the ribbon's controls themselves are in
// Stimulsoft.Controls.RT.Controls, where the XAML of the viewer finds them.

namespace Stimulsoft.Controls.RT.Ribbon2013
{
    /// <summary>The Office 2013 ribbon (RibbonMainTabControl, RibbonMainMenu2013Control and their items).</summary>
    internal static class Ribbon2013Namespace
    {
    }
}

namespace Stimulsoft.Controls.RT.Ribbon2013.Desktop
{
    /// <summary>The Office 2013 ribbon as shown on the desktop.</summary>
    internal static class Ribbon2013DesktopNamespace
    {
    }
}

namespace Stimulsoft.Controls.RT.Internal.Ribbon.Core.Category
{
    /// <summary>The categories (contextual tabs) of the ribbon: RibbonMainContextualTabControlItem.</summary>
    internal static class RibbonCategoryNamespace
    {
    }
}

namespace Stimulsoft.Controls.RT.Internal.Ribbon.Groups
{
    /// <summary>The groups of the ribbon: RibbonGroup.</summary>
    internal static class RibbonGroupsNamespace
    {
    }
}

namespace Stimulsoft.Controls.RT.Wpf
{
    /// <summary>The WPF-like members of the controls.</summary>
    internal static class WpfNamespace
    {
    }
}
