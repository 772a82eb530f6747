using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The toggle button of an editor field: checking it opens the field's editor.
    /// </summary>
    public class ElledorEditorToggleButton : ToggleButton
    {
        #region Properties
        /// <summary>
        /// Gets or sets whether the button's glyph is shown rotated.
        /// </summary>
        public bool RotateGlyph { get; set; }
        #endregion
    }

    /// <summary>
    /// The colour button of the designer's forms: a RibbonColorButton (it opens the colour list and raises SelectedColorChanged).
    /// </summary>
    public class ElledorColorButton : RibbonColorButton
    {
    }

    public class ElledorListView : ListView
    {
    }

    /// <summary>
    /// A tab of the designer's editor windows: a radio button whose group selects one page.
    /// </summary>
    public class RibbonTabControlRadioButton : RadioButton
    {
    }

    /// <summary>
    /// A quick button of the selected component (the toggle kind is ElledorQuickToggleButton).
    /// </summary>
    public class ElledorQuickButton : Button
    {
    }
}
