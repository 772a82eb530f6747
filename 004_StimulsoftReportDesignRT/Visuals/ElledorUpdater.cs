/*
 * Static helpers that pass redraw and selection-update requests from a designer control to the
 * visual of the page it currently shows. Every method reaches that page through
 * designer.CurrentPageViewControl.PageVisual. Only UpdateSelection checks that a page view exists,
 * so callers of the other methods must make sure one is open. Most methods simply delegate to the
 * page visual, while UpdateVisualSelectedComponent scans the page content itself.
 */
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Controls;
using Stimulsoft.Report.Design.RT.Visuals;
using Stimulsoft.Report.Design.RT.Components;
using Stimulsoft.Report.Design.RT.Helpers;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Viewer.RT;
using Stimulsoft.Report.Dictionary;
using Windows.System;
using Stimulsoft.Report.Units;

namespace Stimulsoft.Report.Design.RT.Visuals
{
    internal static class ElledorUpdater
    {
        #region Methods.Visuals
        public static void UpdateSelection(ElledorDesignerControl designer)
        {
            // With no page view open there is nothing to update, so the call returns without doing
            // anything instead of failing on the PageVisual access below.
            if (designer.CurrentPageViewControl == null) return;

            var page = designer.CurrentPageViewControl.PageVisual;    
            // The selection markers are refreshed first, and then the selected component is
            // brought to the front so it draws above overlapping siblings.
            page.selectionComponents.Update();
            page.BringToFrontSelectedComponent();
        }
        public static void ChangePositionAfterMoving(ElledorDesignerControl designer)
        {
            // A current page view is required here, because a null CurrentPageViewControl fails on
            // this access.
            var page = designer.CurrentPageViewControl.PageVisual;
            page.ChangePositionAfterMoving();
        }
        public static void UpdateClientRectangleVisualComponents(ElledorDesignerControl designer)
        {
            designer.CurrentPageViewControl.PageVisual.UpdateClientRectangleVisualComponents();
        }
        public static void UpdatePositionVisualComponents(ElledorDesignerControl designer)
        {
            designer.CurrentPageViewControl.PageVisual.UpdatePositionVisualComponents();
        }
        public static void UpdateClientRectangleVisualSelectedComponents(ElledorDesignerControl designer)
        {
            designer.CurrentPageViewControl.PageVisual.UpdateClientRectangleVisualSelectedComponents();
        }
        public static void UpdateVisualSelectedComponent(ElledorDesignerControl designer)
        {
            var pageContent = designer.CurrentPageViewControl.PageVisual.pageContent;
            // Every child of the page content is visited, and children that are not designer
            // visual components become null in the cast and are skipped.
            for (int index = 0; index < pageContent.Children.Count; index++)
            {
                var visual = pageContent.Children[index] as Stimulsoft.Report.Design.RT.Visuals.Designer.IElledorDesignerVisualComponent;
                if (visual != null && visual.Component.IsSelected)
                    visual.UpdateContent(true);
            }
        }
        public static void UpdateComponentForResizeDataBand(ElledorDesignerControl designer)
        {
            designer.CurrentPageViewControl.PageVisual.UpdateComponentForResizeDataBand();
        }
        public static void RenderPageContent(ElledorDesignerControl designer)
        {
            designer.CurrentPageViewControl.PageVisual.RenderPageContent();
        }
        public static void UpdateOnlyPage(ElledorDesignerControl designer)
        {
            designer.CurrentPageViewControl.PageVisual.UpdateOnlyPageVisual();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Being static, this one flag is shared by every designer instance and starts as false.
        /// </summary>
        internal static bool IsMouseLeftButtonDown = false;
        #endregion
    }
}
