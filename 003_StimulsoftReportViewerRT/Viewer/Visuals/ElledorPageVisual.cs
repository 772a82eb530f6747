/*
 * Shows one report page as a white bordered card with a soft layered edge, placed by its translate
 * transform. ShowPageContent swaps in a canvas as the content, and ShowEmptyPageContent removes
 * it. currentPage records which page the canvas belongs to, so UpdateVisualComponent can rebuild a
 * single component's visual in place. DestLeft and DestTop hold the card's target position and are
 * the values InputHitTest checks a point against.
 */
using System;
using System.Linq;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Report.RT.VisualComponents.Viewer;

namespace Stimulsoft.Report.Viewer.RT.Viewer.Visuals;

#region Enums
/// <summary>
/// Tags the three reusable page visuals by their role around the current page.
/// </summary>
internal enum ElledorVisualPagePosition
{
    Root,
    Previous,
    Next
}
#endregion

internal sealed class ElledorPageVisual : ElledorVisual
{
    #region Fields    
    internal double DestLeft;
    internal double DestTop;
    private ElledorPage currentPage;
    private bool pageLoading;
    private bool isContentPresent;
    private Border shadowBorder;
    private Border borderContent;
    internal ElledorVisualPagePosition PagePosition = ElledorVisualPagePosition.Root;
    #endregion

    #region Properties
    public ElledorPage Page => currentPage;
    public bool PageLoading => pageLoading;
    public bool IsContentPresent => isContentPresent;
    #endregion

    #region Methods
    internal void ResetPage()
    {
        currentPage = null;
    }

    public void UpdateVisualComponent(ElledorComponent comp)
    {
        // Skips components that belong to another page, and content that is not a canvas,
        // including no content at all.
        if (currentPage != comp.Page || !(borderContent.Child is Canvas canvas)) return;
        canvas = GetCanvasOfComponent(canvas, comp);

        // The old visual is replaced at the same child index, so its drawing order among its
        // siblings is kept.
        var existComponent = canvas.Children.FirstOrDefault(c => c is IElledorViewerComponentVisual visual && visual.Comp == comp);
        var index = canvas.Children.IndexOf(existComponent);
        canvas.Children.Remove(existComponent);

        var newComponent = ElledorVisualComponentHelper.GetViewerVisualComponent(comp);
        canvas.Children.Insert(index, newComponent);
    }

    private static Canvas GetCanvasOfComponent(Panel panel, ElledorComponent comp)
    {
        // Searches nested panels depth first and returns the panel that directly holds the
        // component's visual.
        foreach (var child in panel.Children.OfType<Panel>())
        {
            if (child is IElledorViewerComponentVisual visual && visual.Comp == comp) return panel as Canvas;

            var canvas = GetCanvasOfComponent(child, comp);
            if (canvas != null) return canvas;
        }
        return null;
    }

    public void ShowPageContent(Canvas canvas, ElledorPage pg)
    {
        borderContent.Child = canvas;
        currentPage = pg;
        pageLoading = false;
        isContentPresent = true;
    }

    public void ShowEmptyPageContent()
    {
        currentPage = null;
        // While a load is pending, the current child is kept; otherwise the content is removed.
        if (!pageLoading)
        {
            borderContent.Child = null;
            pageLoading = false;
        }
        isContentPresent = false;
    }

    internal bool InputHitTest(Point p)
    {
        // Bounds are inclusive: with DestLeft 100 and Width 600, any X from 100 through 700 is a
        // hit.
        return ((p.X >= DestLeft) && (p.X <= (DestLeft + Width)) && (p.Y >= DestTop) && (p.Y <= (DestTop + Height)));
    }

    protected override void InitBorder()
    {
        borderContent = new Border
        {
            Background = Brushes.White,
            BorderBrush = ((Brush)Application.Current.Resources["office15AppButton2010PressedBackground"]),
            BorderThickness = new Thickness(2)
        };

        // Two faint gray borders around the content give the card a shadow-like edge, with the
        // inner one pulled outward by a negative margin.
        shadowBorder = new Border
        {
            BorderBrush = new SolidColorBrush(Color.FromArgb(40, 107, 107, 107)),
            BorderThickness = new Thickness(1),
            Margin = new Thickness(-1),
            CornerRadius = new CornerRadius(3),
            Child = borderContent
        };

        BorderInternal.BorderBrush = new SolidColorBrush(Color.FromArgb(30, 107, 107, 107));
        BorderInternal.BorderThickness = new Thickness(2);
        BorderInternal.CornerRadius = new CornerRadius(3);
        BorderInternal.Child = shadowBorder;
    }
    #endregion    

    #region.ctor
    public ElledorPageVisual()
        : base()
    {
        RenderTransform = Transform;

        // The card starts at a default size of 600 by 800.
        Width = 600;
        Height = 800;
    }
    #endregion
}
