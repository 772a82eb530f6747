/*
 * Defines the designer's pointer tools and the tool that places a new component. The abstract base
 * makes a tool current through Activate and offers empty virtual pointer and manipulation
 * handlers, so each tool overrides only the input it handles. On pointer press, the create tool
 * builds a component of the type of ComponentForCreating and saves a current-page undo snapshot.
 * It places the component at the press point aligned to the page grid, then configures and
 * activates the select tool, so the following drag moves or sizes the new component.
 */
using System;
using System.Linq;
using Windows.UI.Xaml.Input;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.Helpers;

namespace Stimulsoft.Report.Design.RT.Tools
{
    internal abstract class ElledorToolService : ElledorDesignerInitService
	{
		public void Activate()
		{
			DesignerControl.CurrentTool = this;
		}

        public virtual void ManipulationStarted(ManipulationStartedRoutedEventArgs e)
        {
        }

        public virtual void ManipulationDelta(ManipulationDeltaRoutedEventArgs e)
        {
        }

        public virtual void ManipulationCompleted(ManipulationCompletedRoutedEventArgs e)
        {
        }

        public virtual void OnPointerPressed(PointerRoutedEventArgs e)
        {
        }

        public virtual void OnPointerReleased(PointerRoutedEventArgs e)
        {
        }

        protected ElledorToolService(ElledorDesignerControl designerControl)
			: base(designerControl)
		{
		}
	}

    internal sealed class ElledorCreateToolService : ElledorToolService
    {
        #region Fields
        /// <summary>
        /// Template whose runtime type decides what is created; it must be set before the pointer
        /// is pressed.
        /// </summary>
        public Report.Components.ElledorComponent ComponentForCreating;
        #endregion

        #region Methods
        async public override void OnPointerPressed(PointerRoutedEventArgs e)
        {
            // The press point is taken relative to the page content surface, which matches page
            // coordinates.
            Windows.Foundation.Point position = e.GetCurrentPoint(this.DesignerControl.CurrentPageViewControl.PageVisual.pageContent).Position;

            var comp = this.ComponentForCreating;
            var componentDesigner = ElledorComponentDesignerHelper.GetComponentDesigner(this.DesignerControl, comp);
            // Created with an empty rectangle; position and size are assigned after it is added to
            // the page.
            var newComp = componentDesigner.CreateComponent(comp.GetType(), Base.Drawing.RectangleD.Empty);
            newComp.Dockable = false;

            // The snapshot is saved before the component is added, so undoing restores the page
            // without it.
            await this.DesignerControl.UndoRedoSaveAsync(true);
            
            newComp.Select();

            // With UseLastFormat on, the current style is applied, except to containers and
            // IElledorIgnoryStyle components.
            if (DesignerControl.Report.Info.UseLastFormat &&
                (!(newComp is Report.Components.ElledorContainer)) && !(newComp is IElledorIgnoryStyle))
            {
                this.DesignerControl.CurrentStyle.SetStyleToComponent(newComp);
            }

            var report = this.DesignerControl.Report;
            var page = report.GetCurrentPage();
            page.Components.Add(newComp);

            var unit = page.Unit;
            var x = unit.ConvertFromHInches(position.X);
            var y = unit.ConvertFromHInches(position.Y);
            var gridSize = page.GridSize;
            // The position snaps to the grid, while the default width and height use
            // AlignToMaxGrid, each converted by the page unit first.
            var alignedX = Base.ElledorAlignValue.AlignToGrid(x, gridSize);
            var alignedY = Base.ElledorAlignValue.AlignToGrid(y, gridSize);
            var width = Base.ElledorAlignValue.AlignToMaxGrid(unit.ConvertFromHInches(newComp.DefaultClientRectangle.Width), gridSize);
            var height = Base.ElledorAlignValue.AlignToMaxGrid(unit.ConvertFromHInches(newComp.DefaultClientRectangle.Height), gridSize);
            newComp.ClientRectangle = new Base.Drawing.RectangleD(alignedX, alignedY, width, height);

            this.DesignerControl.ToolboxPanelService.Unselected();
            this.DesignerControl.SelectToolService.CheckSubreport(newComp);

            var select = this.DesignerControl.SelectToolService;
            // The undo snapshot was already taken above, so the select tool is told to skip its
            // own.
            select.SkipUndoRedoOperation = true;
            select.CreatedComponent = newComp;
            select.IsCreatingComponent = true;
            select.Activate();

            // Tables start in Stretch, cross bands in CrossBand, page footer bands in FooterBand,
            // other bands in DataBand, and everything else in Move.
            if (newComp is Report.Components.Table.ElledorTable)
                select.Action = Base.Drawing.ElledorAction.Stretch;
            else
            {
                var band = newComp as ElledorBand;
                if (band != null)
                {
                    if (band.IsCross)
                        select.Action = Base.Drawing.ElledorAction.CrossBand;
                    else
                    {
                        if (band is ElledorPageFooterBand)
                            select.Action = Base.Drawing.ElledorAction.FooterBand;
                        else select.Action = Base.Drawing.ElledorAction.DataBand;
                    }
                    // Bands become dockable again, unlike other new components, which stay
                    // undocked.
                    newComp.Dockable = true;
                }
                else
                {
                    select.Action = Base.Drawing.ElledorAction.Move;
                }
            }

            page.Correct(false);

            select.IsDragDropCompManip = true;

            // Enables translation on the page visual so the drag that follows produces
            // manipulation events for the select tool.
            this.DesignerControl.CurrentPageViewControl.PageVisual.ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateY;
            report.Info.IsComponentsMoving = true;

            // Clearing the selection first leaves the new component as the only selected one.
            page.ResetSelection();
            newComp.Select(); 
            this.DesignerControl.Refresh();

            Visuals.ElledorUpdater.RenderPageContent(DesignerControl);
        }
        #endregion

        public ElledorCreateToolService(ElledorDesignerControl designerControl)
            : base(designerControl)
        {
        }
    }
}
