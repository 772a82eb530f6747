// Stand-in for the report engine: what kinds of components have (a border, a master component, a business object,
// a cloned container) or do not take (styles), as the designer asks.
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A component that draws a border.
    /// </summary>
    public interface IElledorBorder
    {
        ElledorBorder Border { get; set; }
    }

    /// <summary>
    /// A component that draws a background.
    /// </summary>
    public interface IElledorBrush
    {
        ElledorBrush Brush { get; set; }
    }

    /// <summary>
    /// A component that draws a text in a font.
    /// </summary>
    public interface IElledorFont
    {
        System.Drawing.Font Font { get; set; }
    }

    /// <summary>
    /// A component that draws a text in a colour.
    /// </summary>
    public interface IElledorTextBrush
    {
        ElledorBrush TextBrush { get; set; }
    }

    /// <summary>
    /// A component that the report's styles and the designer's last format do not apply to (the primitives).
    /// </summary>
    public interface IElledorIgnoryStyle
    {
    }

    /// <summary>
    /// A component whose data follow the data of a master component.
    /// </summary>
    public interface IElledorMasterComponent
    {
        ElledorComponent MasterComponent { get; set; }
    }

    /// <summary>
    /// A component whose data come from a business object.
    /// </summary>
    public partial interface IElledorBusinessObject
    {
        ElledorBusinessObject BusinessObject { get; }
    }

    /// <summary>
    /// A component that shows the components of a container.
    /// </summary>
    public interface IElledorClone
    {
        ElledorContainer Container { get; set; }
    }

    public partial class ElledorText : IElledorBorder, IElledorFont, IElledorTextBrush
    {
    }

    public partial class ElledorCheckBox : IElledorBorder
    {
    }

    public partial class ElledorContainer : IElledorBorder
    {
    }
}
