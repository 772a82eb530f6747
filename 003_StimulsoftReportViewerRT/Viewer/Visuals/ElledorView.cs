/*
 * Acts as the viewer's drawing surface: a canvas that holds visuals, tracked in a parallel list,
 * and editor text boxes, which are added as plain children. The three page visuals for the
 * previous, current and next page are built in the constructor but are not placed on the canvas
 * here.
 */
using System.Collections.Generic;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Report.Viewer.RT.Viewer.Editor;

namespace Stimulsoft.Report.Viewer.RT.Viewer.Visuals;

internal sealed class ElledorView : Canvas
{
    #region Fields
    internal ElledorPageVisual[] VisualPages;
    /// <summary>
    /// Mirrors the visuals among Children, so ClearVisuals can remove them while an editor text box
    /// stays on the canvas.
    /// </summary>
    internal readonly List<ElledorVisual> Visuals = new List<ElledorVisual>();
    #endregion

    #region Methods

    public void AddVisual(ElledorVisual visual)
    {
        Visuals.Add(visual);
        Children.Add(visual);
    }

    public void RemoveVisual(ElledorVisual visual)
    {
        Visuals.Remove(visual);
        Children.Remove(visual);
    }

    public void Clear()
    {
        // Clears both the tracked visuals and every child, including any editor text box.
        Visuals.Clear();
        Children.Clear();
    }

    public void AddControl(ElledorEditorTextBox control)
    {
        Children.Add(control);
    }

    public void RemoveControl(ElledorEditorTextBox control)
    {
        Children.Remove(control);
    }

    public void ClearVisuals()
    {
        while (Visuals.Count > 0)
        {
            // Removing the first entry on each pass avoids changing the list while iterating over
            // it.
            ElledorVisual visual = Visuals[0];
            Visuals.Remove(visual);
            Children.Remove(visual);
        }
    }

    internal void Dispose()
    {
        // After the first call VisualPages is null, so a second Dispose does nothing.
        if (VisualPages == null) return;

        foreach (ElledorPageVisual pageVisual in VisualPages)
        {
            pageVisual.Content = null;
        }

        VisualPages = null;
    }
    #endregion

    #region.ctor
    public ElledorView()
    {
        ElledorPageVisual previousPage = new ElledorPageVisual { PagePosition = ElledorVisualPagePosition.Previous };
        ElledorPageVisual rootPage = new ElledorPageVisual { PagePosition = ElledorVisualPagePosition.Root };
        ElledorPageVisual nextPage = new ElledorPageVisual { PagePosition = ElledorVisualPagePosition.Next };

        VisualPages = new ElledorPageVisual[3];
        VisualPages[0] = previousPage;
        VisualPages[1] = rootPage;
        VisualPages[2] = nextPage;
    }
    #endregion
}
