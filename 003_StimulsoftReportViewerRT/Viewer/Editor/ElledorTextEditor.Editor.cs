/*
 * Opens an in-place text box over a text component of the rendered report so its text can be
 * edited there. Keys, text changes and the box's loading go to TextBoxKeyDown, TextBoxTextChanged
 * and EditorLoaded.
 */
using System;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Viewer.RT.Viewer.Visuals;
using Windows.UI.Xaml;

namespace Stimulsoft.Report.Viewer.RT.Viewer.Editor;

internal sealed partial class ElledorTextEditor
{
    #region Methods
    /// <summary>
    /// Shows the text box that edits the current component, over the component (its page is shown first).
    /// </summary>
    public void CreateEditor(ElledorViewerControl viewerControl)
    {
        ElledorComponent component = Component;
        // Only one editor exists at a time. An open editor, no component or no report returns at
        // once and changes nothing.
        if (Editor != null || component == null || viewerControl.Report == null) return;

        viewer = viewerControl;
        var presenter = viewerControl.viewerPresenter;
        // The component's page must be the root visual page before its rectangle is measured, so
        // the viewer moves to that page first.
        if (presenter.GetVisualPage(ElledorVisualPagePosition.Root).Page != component.Page)
            viewerControl.CurrentPrintPage = viewerControl.Report.RenderedPages.IndexOf(component.Page);

        var rect = presenter.GetComponentRect(component, true);
        // The box is at least 200 by 60, so a small component still gets a usable editor: a 50 by
        // 20 rectangle gives 200 by 60. A null text shows as empty.
        Editor = new ElledorEditorTextBox
        {
            Left = rect.X,
            Top = rect.Y,
            Width = Math.Max(rect.Width, 200),
            Height = Math.Max(rect.Height, 60),
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            Text = ((IElledorText)component).Text.Value ?? string.Empty
        };
        Editor.KeyDown += TextBoxKeyDown;
        Editor.TextChanged += TextBoxTextChanged;
        Editor.Loaded += EditorLoaded;

        presenter.View.AddControl(Editor);
    }
    #endregion
}
