/*
 * Drives the in-viewer text editing mode over a report's rendered pages. Open collects the
 * editable components, highlights them, builds the editor and makes the first one active. Tab
 * commits the current text, moves to the next component and rebuilds the editor, while Escape asks
 * the viewer to close editing. Index picks the current entry in Components and is shared by the
 * navigation methods and DestroyEditor. The stored viewer reference keeps the key handlers working
 * between Open and Close.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Viewer.RT.Viewer.Editor;

internal sealed partial class ElledorTextEditor
{
    #region Fields
    public int Index;
    public ElledorEditorTextBox Editor;
    private ElledorViewerControl viewer;
    /// <summary>
    /// Holds the editable components other than check boxes, which are the ones the text box cycles
    /// through. AllComponents also holds the check boxes.
    /// </summary>
    public readonly List<ElledorComponent> Components = new List<ElledorComponent>();
    public readonly List<ElledorComponent> AllComponents = new List<ElledorComponent>();
    #endregion

    #region Properties
    /// <summary>
    /// Null when Index is at or past the end, which includes an empty list.
    /// </summary>
    public ElledorComponent Component => Components.Count > Index ? Components[Index] : null;
    #endregion

    #region Methods
    private void Next(ElledorViewerControl viewerControl)
    {
        // With no current component, the index is reset without marking anything active.
        if (Component == null)
        {
            Index = 0;
        }
        else
        {
            Component.HighlightState = ElledorHighlightState.Show;
            Index++;
            // Wraps around: with three components, Index 2 becomes 3 and then 0.
            if (Index >= Components.Count) Index = 0;
            Component.HighlightState = ElledorHighlightState.Active;
        }
        viewerControl.viewerPresenter.UpdateHighlightsPlacement();
    }

    public void Prev(ElledorViewerControl viewerControl)
    {
        if (Component == null)
        {
            Index = 0;
        }
        else
        {
            Component.HighlightState = ElledorHighlightState.Show;
            Index--;
            // Wraps backwards: from 0 the index goes to -1 and then to the last entry.
            if (Index < 0) Index = Components.Count - 1;
            Component.HighlightState = ElledorHighlightState.Active;
        }
        viewerControl.viewerPresenter.UpdateHighlightsPlacement();
    }

    public void First(ElledorViewerControl viewerControl)
    {
        Index = 0;
        if (Component != null) Component.HighlightState = ElledorHighlightState.Active;
        viewerControl.viewerPresenter.UpdateHighlightsPlacement();
    }

    public void DestroyEditor(ElledorViewerControl viewerControl)
    {
        if (Editor == null) return;

        // The editor text is written back only when Index names a real entry, so with an empty
        // list this just closes the editor.
        if (Components != null && Index >= 0 && Index < Components.Count)
        {
            ElledorComponent component = Components[Index];
            // The end-editing event is raised before the new text is assigned. After that, the
            // component's visual is rebuilt to show the new text.
            ElledorOptions.Engine.GlobalEvents.InvokeEndEditingInPreview(component);
            ((IElledorText)component).Text.Value = Editor.Text;
            viewerControl.viewerPresenter.InvalidateVisualComponent(component);
        }

        ElledorOptions.Viewer.InvokeTextEditorClose(viewerControl, Editor);
        viewerControl.viewerPresenter.View.RemoveControl(Editor);
        // Clearing Editor makes a second call return at once.
        Editor = null;
    }

    public void Open(ElledorViewerControl viewerControl)
    {
        ElledorReport report = viewerControl.Report;
        if (report == null) return;

        viewer = viewerControl;
        ElledorOptions.Engine.GlobalEvents.InvokeEnableEditorMode(report);

        Index = 0;
        // Both lists are rebuilt from scratch on each Open, so opening again does not add
        // duplicates.
        Components.Clear();
        AllComponents.Clear();

        foreach (ElledorPage page in report.RenderedPages)
        {
            ElledorComponentsCollection comps = page.GetComponents();
            foreach (ElledorComponent comp in comps)
            {
                IElledorEditable editable = comp as IElledorEditable;
                if (editable == null || !editable.Editable) continue;

                comp.HighlightState = ElledorHighlightState.Show;
                // Check boxes are highlighted and kept in AllComponents, but Tab navigation skips
                // them.
                if (!(comp is ElledorCheckBox)) Components.Add(comp);
                AllComponents.Add(comp);
            }
        }

        // CreateEditor runs before First, so the editor already exists when the first component is
        // made active.
        CreateEditor(viewerControl);
        First(viewerControl);
    }

    public void Close(ElledorViewerControl viewerControl)
    {
        DestroyEditor(viewerControl);

        if (viewerControl.Report != null)
        {
            foreach (ElledorPage page in viewerControl.Report.RenderedPages)
            {
                ElledorComponentsCollection comps = page.GetComponents();
                foreach (ElledorComponent comp in comps)
                {
                    // Every component on every page is hidden, not only the editable ones.
                    comp.HighlightState = ElledorHighlightState.Hide;
                }
            }
            viewerControl.viewerPresenter.UpdateHighlightsPlacement();
        }

        // Once viewer is cleared, Tab and Escape in a leftover editor do nothing.
        viewer = null;
    }

    private void TextBoxKeyDown(object sender, KeyRoutedEventArgs e)
    {
        switch (e.Key)
        {
            case Windows.System.VirtualKey.Tab:
                e.Handled = true;
                if (viewer != null)
                {
                    // Order matters: the current text is committed at the old Index before Next
                    // moves it, and the new editor is then built for the new Index.
                    DestroyEditor(viewer);
                    Next(viewer);
                    CreateEditor(viewer);
                }
                break;
            case Windows.System.VirtualKey.Escape:
                e.Handled = true;
                viewer?.CloseEditor();
                break;
        }
    }

    private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
    {
        // Any change to the text marks the report as edited.
        if (viewer != null && viewer.Report != null) viewer.Report.IsEditedInViewer = true;
    }

    private void EditorLoaded(object sender, RoutedEventArgs e)
    {
        // Focus is requested once the control is loaded, so typing can start without a click.
        Editor.Focus(FocusState.Pointer);
    }
    #endregion
}
