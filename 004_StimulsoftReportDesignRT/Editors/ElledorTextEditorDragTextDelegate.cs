using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.Editors
{
    /// <summary>
    /// Takes a text dropped (or chosen) from the dictionary into an editor: the dictionary's object, its text and the image of its kind.
    /// </summary>
    internal delegate void ElledorTextEditorDragTextDelegate(object item, string text, ElledorDictImageId imageId);
}
