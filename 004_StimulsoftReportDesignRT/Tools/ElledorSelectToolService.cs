/*
 * Implements the designer's select tool. It turns pointer presses, releases and touch or mouse
 * manipulations on the design page into selection (click, Ctrl or Shift click, rubber-band
 * rectangle), moving and resizing of components. It also places components dropped from the
 * toolbox or the data dictionary. OnPointerPressed hit-tests the point and stores the chosen
 * ElledorAction in Action. ManipulationStarted records the start position, and each
 * ManipulationDelta writes a grid-aligned offset into the page's OffsetRectangle while redrawing
 * the visuals live. OnPointerReleased, which ManipulationCompleted also calls with null, applies
 * that offset, saves an undo step, corrects layout and resets Action to None.
 */
#region Using directives

using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.Table;
using Stimulsoft.Report.Design.RT.Visuals;
using Stimulsoft.Report.Design.RT.Visuals.Designer;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Report.Design.RT.Helpers;
using Stimulsoft.Report.Design.RT.Wizards;
using Stimulsoft.Report.RT;
using Stimulsoft.Report.RT.Components;
using Stimulsoft.Report.RT.Components.Design;
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Report.Units;
using Windows.Devices.Input;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Block = Windows.UI.Xaml.Documents.Block;
using Colors = Windows.UI.Colors;
using Image = Windows.UI.Xaml.Controls.Image;
using Panel = Windows.UI.Xaml.Controls.Panel;
using TextBox = Windows.UI.Xaml.Controls.TextBox;
using UIElement = Windows.UI.Xaml.UIElement;
using System;
using System.Linq;
using System.Threading.Tasks;

#endregion

namespace Stimulsoft.Report.Design.RT.Tools
{
    internal sealed class ElledorSelectToolService : ElledorToolService
    {
        #region Fields
        /// <summary>
        /// Component hit by a Ctrl-click, kept so the release handler can toggle its selection.
        /// </summary>
        private ElledorComponent selectedComponent;
        /// <summary>
        /// Whether that Ctrl-clicked component was already selected at press time; with copyCheck
        /// this makes a Ctrl-click on a selected component deselect it on release.
        /// </summary>
        private bool selectedBeforeCopyCheck;
        /// <summary>
        /// True between a Ctrl-click press and the following release; cleared at the end of every
        /// release.
        /// </summary>
        private bool copyCheck;

        /// <summary>
        /// Set false on press and true by every manipulation delta, so the Move branch of the
        /// release handler can tell a real drag from a plain click before it runs
        /// page.Correct(false).
        /// </summary>
        private bool isMouseMove = true;
        internal bool IsDragDropComponent = false;
        internal bool IsDragDropCompManip = false;
        internal bool InsertComponents; 
        internal bool IsCreatingComponent;
        internal ElledorComponent CreatedComponent;
        internal bool SkipUndoRedoOperation;
        internal bool IsShiftMode;
        /// <summary>
        /// Current gesture chosen on press or promoted during a drag; the release handler switches
        /// on it and always leaves it at None.
        /// </summary>
        internal ElledorAction Action = ElledorAction.None;
        /// <summary>
        /// Last offset pushed to the visuals during a drag; new deltas redraw only when the
        /// grid-aligned offset differs from this cached value, so sub-grid pointer jitter causes no
        /// redraw.
        /// </summary>
        private RectangleD offsetRectangleD = RectangleD.Empty;
        private bool ControlKeyMode;
        private bool ShiftKeyMode;
        private bool IsManipulationStarted;
        /// <summary>
        /// Environment.TickCount in milliseconds at the last completed manipulation; a pointer
        /// release within 300 ms of it is ignored because ManipulationCompleted has already run the
        /// release logic.
        /// </summary>
        private int LastManipulationCompletedTickCount;
        /// <summary>
        /// Pointer position in page-visual coordinates, accumulated from manipulation deltas
        /// starting at the manipulation's start position.
        /// </summary>
        private Point ManipulationCursorPos;
        #endregion

        #region Constructors
        public ElledorSelectToolService(ElledorDesignerControl designerControl)
            : base(designerControl)
        {
        }
        #endregion
        
        #region Methods
        #region Properties events
        /// <summary>
        /// Decides what a press means: which component (if any) is hit, which action applies, and
        /// how the selection changes. It also picks the manipulation mode so later deltas reach
        /// this tool.
        /// </summary>
        public override void OnPointerPressed(PointerRoutedEventArgs e)
        {
            this.isMouseMove = false;

            // Position relative to the page visual, converted next into page coordinates for
            // hit-testing.
            var pointerPos = e.GetCurrentPoint(this.DesignerControl.CurrentPageViewControl.PageVisual).Position;

            this.ControlKeyMode = e.KeyModifiers.HasFlag(VirtualKeyModifiers.Control);
            this.ShiftKeyMode = e.KeyModifiers.HasFlag(VirtualKeyModifiers.Shift);

            var x = this.DesignerControl.XToPage(pointerPos.X);
            var y = this.DesignerControl.YToPage(pointerPos.Y);

            var report = this.DesignerControl.Report;
            var page = this.DesignerControl.CurrentPageViewControl.PageVisual.currentPage;

            ElledorAction action = ElledorAction.None;
            ElledorComponent comp = null;
            var isActionFromSelected = false;

            // When the previous gesture was a rectangle select or a move and exactly one non-page
            // component is selected, that component's own handles are tested first. A resize grip
            // on the selected component then wins over whatever lies beneath it.
            if ((this.Action == ElledorAction.SelectRectangle || this.Action == ElledorAction.Move) && (this.DesignerControl.SelectedObjects.Length == 1))
            {   
                var component = (ElledorComponent)this.DesignerControl.SelectedObjects[0];
                if (!(component is ElledorPage))
                {
                    var p = component.Parent.PageToContainer(new PointD(x, y));
                    var designer = ElledorComponentDesignerHelper.GetComponentDesigner(null, component);
                    var component2Action = designer.GetActionFromPoint(p.X, p.Y, component);

                    // None or SelectRectangle from the selected component's designer means no
                    // handle was hit, so the general page hit test below decides instead.
                    if (component2Action != ElledorAction.None && component2Action != ElledorAction.SelectRectangle)
                    {
                        action = component2Action;
                        comp = component;
                        isActionFromSelected = true;
                    }
                }
            }

            if (!isActionFromSelected)
            {
                // Hit test over the whole page; a body hit reported as SelectRectangle is turned
                // into Move, so pressing inside a component drags it.
                page.ControlInPoint(ref comp, ref action, x, y);
                if (action == ElledorAction.SelectRectangle) action = ElledorAction.Move;
            }
            
            // A mouse always gets translation manipulation so it can drag components or draw a
            // selection rectangle.
            if (e.Pointer.PointerDeviceType == PointerDeviceType.Mouse)
            {
                this.DesignerControl.CurrentPageViewControl.PageVisual.ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateY;
            }
            else
            {
                // For touch or pen, translation is taken only when a component action was found;
                // otherwise the quick-buttons panel is hidden and ManipulationModes.System hands
                // the gesture back to the system.
                if (action != ElledorAction.None && action != ElledorAction.SelectRectangle)
                {
                    this.DesignerControl.CurrentPageViewControl.PageVisual.ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateY;
                }
                else
                {
                    this.DesignerControl.QuickButtonsService.HideQuickButtonsPanel();
                    this.DesignerControl.CurrentPageViewControl.PageVisual.ManipulationMode = ManipulationModes.System;
                }
            }

            this.Action = action;


            #region Process mouse on component
            if (comp != null)
            {
                this.DesignerControl.Info.IsComponentsMoving = true;

                // A plain click on an unselected component starts a fresh selection; clicking an
                // already selected one keeps the group so it can be moved together.
                if (!this.ShiftKeyMode && !this.ControlKeyMode && !comp.IsSelected) 
                    report.ResetSelection();
           
                // Shift toggles the component in or out of the selection instead of adding it.
                if (ShiftKeyMode)
                {
                    comp.Invert();
                }
                else
                {
                    // Ctrl records the component and its prior state; the actual toggle happens on
                    // release, so a Ctrl-drag of a selected component still moves it.
                    if (ControlKeyMode)
                    {
                        this.selectedComponent = comp;
                        this.selectedBeforeCopyCheck = comp.IsSelected;
                        this.copyCheck = true;
                    }
             
                    // A table is selected together with all its cells and becomes the single
                    // selected object, with the property-grid update locked.
                    var table = comp as ElledorTable;
                    if (table != null)
                    {
                        table.Select();
                        table.SelectAll();
                        this.DesignerControl.SelectedObject = table;
                        this.DesignerControl.LockAddSelectedToPropertyGrid = true;
                    }
                    else
                    {
                        comp.Select();
                    }
                }

                this.DesignerControl.SelectedObjects = new object[] { comp };
                this.DesignerControl.Refresh();

                // Locked or inherited components can be selected but not dragged or resized.
                if (comp.Locked || comp.Inherited)
                    this.Action = ElledorAction.None;

                // Every selected component is checked against the restrictions: any one that may
                // not move cancels a Move, and any one that may not resize cancels every resize
                // action, leaving plain selection.
                foreach (var visComp in this.DesignerControl.SelectedComponentsOnPage)
                {
                    var c = visComp as ElledorComponent;
                    if (c == null)
                        continue;

                    if (!ElledorRestrictionsHelper.IsAllowMove(c) && (this.Action == ElledorAction.Move))
                    {
                        this.Action = ElledorAction.None;
                        break;
                    }

                    if (ElledorRestrictionsHelper.IsAllowResize(c))
                        continue;

                    if (this.Action != ElledorAction.None && this.Action != ElledorAction.Move)
                    {
                        this.Action = ElledorAction.None;
                        break;
                    }
                }
            }
            #endregion

            #region Process mouse on page

            else
            {
                // A press on empty page area selects the page itself (keeping other selection only
                // under Ctrl) and refreshes the property panel and ribbon for it. The action stays
                // None, so a following drag becomes a selection rectangle.
                if (!this.ControlKeyMode) 
                    report.ResetSelection();
                ElledorPage elledorPage = report.GetCurrentPage();
                elledorPage.Select();
                var objs = new object[] { elledorPage };
                this.DesignerControl.SelectedObjects = objs;
                this.DesignerControl.PropertiesPanelService.SelectedObjects = objs;
                this.DesignerControl.MainMenuPanelService.mainMenu.RefreshRibbon();

                this.Action = ElledorAction.None;
                this.DesignerControl.CurrentPageViewControl.PageVisual.selectionComponents.Hide();
            }
            #endregion
        }

        /// <summary>
        /// Commits the gesture started on press. It is called by the pointer-released event and
        /// with null by ManipulationCompleted; when e is null the key modifiers from the press are
        /// reused. It is async void, so awaits on the undo snapshot let the event return before the
        /// rest of the method runs.
        /// </summary>
        public override async void OnPointerReleased(PointerRoutedEventArgs e)
        {
            this.DesignerControl.QuickButtonsService.ShowQuickButtonsPanel();
            
            // After a drag-drop driven manipulation, page manipulation goes back to system
            // handling.
            if (this.IsDragDropCompManip)
            {
                this.DesignerControl.CurrentPageViewControl.PageVisual.ManipulationMode = ManipulationModes.System;
                this.IsDragDropCompManip = false;
            }
            
            // Example: a manipulation completed at tick 5000 and the pointer release arrives at
            // 5200; 200 <= 300, so this release is dropped and the commit is not applied twice.
            var isTouchMode = Environment.TickCount - this.LastManipulationCompletedTickCount <= 300;
            if (e != null && isTouchMode)
                return;

            this.IsManipulationStarted = false;

            #region Inverted selection
            if (e != null)
            {
                this.ControlKeyMode = e.KeyModifiers.HasFlag(VirtualKeyModifiers.Control);
                this.ShiftKeyMode = e.KeyModifiers.HasFlag(VirtualKeyModifiers.Shift);
            }

            // Completes a Ctrl-click on a component that was already selected: it is deselected
            // now. A Ctrl-click on an unselected one leaves it selected from the press.
            if (selectedBeforeCopyCheck && copyCheck)
            {
                selectedComponent.IsSelected = !selectedBeforeCopyCheck;
            }
            #endregion

            ElledorReport report = this.DesignerControl.Report;
            ElledorPage page = report.GetCurrentPage();


            switch (this.Action)
            {
                #region ElledorAction.SelectRectangle

                // Rubber-band selection: the rectangle drawn during the drag is converted to page
                // units, shifted by the page margins and used to select components. With nothing
                // hit, the page stays selected.
                case ElledorAction.SelectRectangle:
                    this.DesignerControl.LockAddSelectedToPropertyGrid = false;
                    this.Action = ElledorAction.None;
                    if (!this.ControlKeyMode)
                        report.ResetSelection();

                    var rect = this.DesignerControl.CurrentPageViewControl.PageVisual.selectionVisual.SelectedRectangle;
                    // A zero-width or zero-height rectangle, as from a click without a drag,
                    // selects nothing.
                    if (rect.Width > 0 && rect.Height > 0)
                    {
                        var clientRectangle = page.Unit.ConvertFromHInches(rect);
                        clientRectangle = new RectangleD(
                            clientRectangle.X - page.Margins.Left,
                            clientRectangle.Y - page.Margins.Top,
                            clientRectangle.Width, 
                            clientRectangle.Height);

                        // Without Shift, bands are taken into account by
                        // SelectInRectangleCheckBands; with Shift the raw, unconverted rectangle
                        // goes to SelectInRectangle.
                        if (!this.ShiftKeyMode)
                            page.SelectInRectangleCheckBands(clientRectangle);
                        else
                            page.SelectInRectangle(rect);
                    }
                    if (!page.ContainsSelectedComponents()) page.Select();

                    break;
                #endregion

                #region ElledorAction.Move
                // Applies a drag of the selected components: the offset collected during the drag
                // is snapped to the grid and applied through ChangePosition. Dock settings,
                // sibling order and container layout are then brought back in line.
                case ElledorAction.Move:
                    this.Action = ElledorAction.None;
                    var offset = page.OffsetRectangle;
                    this.DesignerControl.LockAddSelectedToPropertyGrid = true;

                    // An undo step is saved only if the components actually moved.
                    if (!(offset.X == 0 && offset.Y == 0))
                    {
                        await this.DesignerControl.UndoRedoSaveAsync(true);
                    }
                            
                    // The live offset is cleared so later visual updates no longer draw the
                    // components displaced.
                    page.OffsetRectangle = new RectangleD(0, 0, 0, 0);
                    offset = offset.AlignToGrid(page.GridSize);
                    page.ChangePosition(offset);

                    // Primitives and inserted components get their point markers before layout
                    // correction.
                    this.CheckPrimitives();
                    if (this.InsertComponents)
                        page.Correct(true);
                    
                    // Every moved component, children included, is made dockable again after the
                    // drag.
                    var selected = page.GetSelectedComponentsWithChilds();
                    foreach (ElledorComponent component in selected)
                    {
                        component.Dockable = true;
                    }

                    // Siblings are reordered after the move: children of a band by their left
                    // position, children of any other parent by their top position.
                    var component1 = page.GetFirstSelectableCompanent();
                    if (component1 != null)
                    {
                        if (component1.Parent is ElledorBand) component1.Parent.Components.SortBandsByLeftPosition();
                        else component1.Parent.Components.SortBandsByTopPosition();
                    }

                    // Inserted components are docked into their new container and each snapped to
                    // the designer grid.
                    if (this.InsertComponents)
                    {                                
                        page.DockToContainer();
                        foreach (ElledorComponent component in selected)
                        {
                            component.ClientRectangle = component.ClientRectangle.AlignToGrid(this.DesignerControl.Info.GridSize);
                        }
                    }

                    // Moving a band triggers a full correction; other components are corrected
                    // only if a real drag happened.
                    if (component1 is ElledorBand)
                    {
                        page.Correct(true);
                    }
                    else if (this.isMouseMove)
                    {
                        page.Correct(false);
                    }
                    this.InsertComponents = false;

                    ElledorUpdater.UpdateClientRectangleVisualComponents(this.DesignerControl);
                    break;
                #endregion

                #region ElledorAction.Resize
                // All resize variants share one commit path: save undo unless skipped once, snap
                // and apply the offset, then correct layout.
                case ElledorAction.ResizeWidth:
                case ElledorAction.ResizeHeight:
                case ElledorAction.ResizeTable:
                case ElledorAction.ResizeLeft:
                case ElledorAction.ResizeTop:
                case ElledorAction.Resize:
                    this.DesignerControl.LockAddSelectedToPropertyGrid = true;
                    this.Action = ElledorAction.None;
                    var resizeOffset = page.OffsetRectangle;

                    // SkipUndoRedoOperation suppresses the snapshot for this one release and is
                    // then reset.
                    if (!this.SkipUndoRedoOperation)
                        await this.DesignerControl.UndoRedoSaveAsync(true);

                    this.SkipUndoRedoOperation = false;
                    resizeOffset = resizeOffset.AlignToGrid(page.GridSize);
                    page.OffsetRectangle = new RectangleD(0, 0, 0, 0);
                    page.ChangePosition(resizeOffset);

                    // A component being drawn by the create tool gets its default width or height
                    // if dragged to zero, and becomes dockable.
                    if (this.IsCreatingComponent)
                    {
                        this.CheckSize(this.CreatedComponent);
                        this.CreatedComponent.Dockable = true;
                    }
                    
                    this.CheckPrimitives();
                    page.Correct(false);
                    // Visuals of a newly created component are refreshed later, in the creation
                    // block after the switch.
                    if (!this.IsCreatingComponent)
                        ElledorUpdater.UpdateClientRectangleVisualComponents(this.DesignerControl);

                    ElledorUpdater.UpdateSelection(this.DesignerControl);
                    break;
                #endregion
            }

            this.DesignerControl.CurrentPageViewControl.PageVisual.selectionVisual.Hide();

            page.Normalize();
            this.DesignerControl.Refresh();

            this.copyCheck = false;
            this.DesignerControl.Refresh();
            this.DesignerControl.LockAddSelectedToPropertyGrid = false;
            // Ends component creation. With IsShiftMode the create tool is reactivated with the
            // same component type ready, so the user can draw another. Creation state is cleared
            // and the property grid and visuals are refreshed in every case.
            if (this.IsCreatingComponent)
            {
                if (this.IsShiftMode)
                {
                    this.DesignerControl.CreateToolService.ComponentForCreating = this.CreatedComponent;
                    this.DesignerControl.CurrentTool = this.DesignerControl.CreateToolService;
                    this.DesignerControl.CreateToolService.Activate();
                }
                this.IsCreatingComponent = false;
                this.CreatedComponent = null;
                this.IsShiftMode = false;
                this.DesignerControl.AddSelectedToPropertyGrid();
                ElledorUpdater.UpdateClientRectangleVisualComponents(this.DesignerControl);
                ElledorUpdater.UpdateSelection(this.DesignerControl);
            }

            this.Action = ElledorAction.None;
        }
        #endregion

        #region Manipulation
        /// <summary>
        /// Marks the start of a drag; both the tool's cursor position and the page view's StartPos
        /// are set to the manipulation origin that all deltas are measured from.
        /// </summary>
        public override void ManipulationStarted(ManipulationStartedRoutedEventArgs e)
        {
            this.IsManipulationStarted = true;
            this.ManipulationCursorPos = e.Position;
            this.DesignerControl.CurrentPageViewControl.StartPos = this.ManipulationCursorPos;
        }

        /// <summary>
        /// Runs on each drag step: the cursor position is advanced by the delta, and the offset for
        /// the current action is computed, converted from hundredths of an inch to page units,
        /// snapped to the grid and stored in page.OffsetRectangle for the release handler to apply.
        /// </summary>
        public override void ManipulationDelta(ManipulationDeltaRoutedEventArgs e)
        {
            this.ManipulationCursorPos.X += e.Delta.Translation.X;
            this.ManipulationCursorPos.Y += e.Delta.Translation.Y;

            // Cursor position including the page visual margins, used where the offset must be
            // measured in page coordinates (creation and insertion).
            var manipulationPageX = this.ManipulationCursorPos.X + this.DesignerControl.CurrentPageViewControl.PageVisual.MarginLeft;
            var manipulationPageY = this.ManipulationCursorPos.Y + this.DesignerControl.CurrentPageViewControl.PageVisual.MarginTop;
            
            this.isMouseMove = true;

            var page = this.DesignerControl.Report.GetCurrentPage();
            var unit = page.Unit;

            switch (this.Action)
            {
                #region Select rectangle
                // With no action, any drag becomes a rubber-band selection. The rectangle is
                // normalised so width and height are never negative whichever way the pointer
                // moves. Example: start (100,50), cursor (60,80): only X is smaller, so the
                // rectangle is (60,50,40,30).
                case ElledorAction.None:
                case ElledorAction.SelectRectangle:
                    this.Action = ElledorAction.SelectRectangle;

                    var startPos = this.DesignerControl.CurrentPageViewControl.StartPos;
                    RectangleD selectRect;
                    if (this.ManipulationCursorPos.X < startPos.X || this.ManipulationCursorPos.Y < startPos.Y)
                    {
                        if (this.ManipulationCursorPos.X < startPos.X && this.ManipulationCursorPos.Y < startPos.Y)
                        {
                            selectRect = new RectangleD(this.ManipulationCursorPos.X, this.ManipulationCursorPos.Y,
                                startPos.X - this.ManipulationCursorPos.X, startPos.Y - this.ManipulationCursorPos.Y);
                        }
                        else
                        {
                            if (this.ManipulationCursorPos.X < startPos.X)
                            {
                                selectRect = new RectangleD(this.ManipulationCursorPos.X, startPos.Y, startPos.X - this.ManipulationCursorPos.X, this.ManipulationCursorPos.Y - startPos.Y);
                            }
                            else
                            {
                                selectRect = new RectangleD(startPos.X, this.ManipulationCursorPos.Y, this.ManipulationCursorPos.X - startPos.X, startPos.Y - this.ManipulationCursorPos.Y);
                            }
                        }
                    }
                    else
                    {
                        selectRect = new RectangleD(startPos.X, startPos.Y, this.ManipulationCursorPos.X - startPos.X, this.ManipulationCursorPos.Y - startPos.Y);
                    }

                    this.DesignerControl.CurrentPageViewControl.PageVisual.selectionVisual.SelectedRectangle = selectRect;
                    break;
                #endregion

                #region Resize band
                // Height resize of the selected bands. The vertical drag is snapped, and a shrink
                // larger than the smallest selected band height is capped. Example: smallest band
                // 20, drag -30 gives -20, so no band gets a negative height.
                case ElledorAction.ResizeTable:
                    startPos = this.DesignerControl.CurrentPageViewControl.StartPos;
                    
                    var minHeightBand = 10000000000000D;
                    foreach (ElledorBand band in this.DesignerControl.SelectedObjects)
                    {
                        if (band.Height < minHeightBand) 
                            minHeightBand = band.Height;
                    }

                    var resizeRectBand = unit.ConvertFromHInches(new RectangleD(0, 0, 0, this.ManipulationCursorPos.Y - startPos.Y)).AlignToGrid(page.GridSize);
                    if (resizeRectBand.Height < 0 && -resizeRectBand.Height > minHeightBand) resizeRectBand.Height = -minHeightBand;

                    page.OffsetRectangle = resizeRectBand;

                    // The visuals are redrawn only when the snapped width or height differs from
                    // the last applied offset.
                    if (this.offsetRectangleD.Width != resizeRectBand.Width || this.offsetRectangleD.Height != resizeRectBand.Height)
                    {
                        this.offsetRectangleD = resizeRectBand;
                        ElledorUpdater.UpdateComponentForResizeDataBand(this.DesignerControl);
                        ElledorUpdater.UpdateSelection(this.DesignerControl);
                    }
                    break;
                #endregion

                #region Resize
                // Free resize of the bottom-right corner. While a new component is being drawn,
                // the delta is measured in margin-adjusted page coordinates and the created
                // component's visual is sized directly. Otherwise the selected components' visuals
                // are updated from the offset.
                case ElledorAction.Resize:
                    startPos = this.DesignerControl.CurrentPageViewControl.StartPos;

                    double deltaX, deltaY;
                    if (this.IsCreatingComponent)
                    {
                        deltaX = manipulationPageX - startPos.X;
                        deltaY = manipulationPageY - startPos.Y;
                    }
                    else
                    {
                        deltaX = ManipulationCursorPos.X - startPos.X;
                        deltaY = ManipulationCursorPos.Y - startPos.Y;
                    }
                    page.OffsetRectangle = unit.ConvertFromHInches(new RectangleD(0, 0, deltaX, deltaY)).AlignToGrid(page.GridSize);

                    if (this.IsCreatingComponent)
                    {
                        UpdateVisualCreatedComponent(manipulationPageX, manipulationPageY);
                    }
                    else
                    {
                        ElledorUpdater.UpdateVisualSelectedComponent(this.DesignerControl);
                    }

                    ElledorUpdater.UpdateSelection(this.DesignerControl);
                    break;
                #endregion

                #region Resize Top
                // Resize from the top edge: dragging up by d gives Y and Height both equal to d,
                // so the top moves up while the bottom stays put; the horizontal drag goes into
                // Width.
                case ElledorAction.ResizeTop:
                    startPos = this.DesignerControl.CurrentPageViewControl.StartPos;

                    var resizeRect = unit.ConvertFromHInches(new RectangleD(0, startPos.Y - this.ManipulationCursorPos.Y, this.ManipulationCursorPos.X - startPos.X, startPos.Y - this.ManipulationCursorPos.Y)).AlignToGrid(page.GridSize);
                    page.OffsetRectangle = resizeRect;

                    // The redraw is triggered only when the snapped X or Y changes compared with
                    // the cached offset.
                    if (this.offsetRectangleD.X != resizeRect.X || this.offsetRectangleD.Y != resizeRect.Y)
                    {
                        this.offsetRectangleD = resizeRect;
                        ElledorUpdater.UpdateVisualSelectedComponent(this.DesignerControl);
                        ElledorUpdater.UpdateSelection(this.DesignerControl);
                    }
                    break;
                #endregion

                #region Resize Left
                // Resize from the left edge: dragging left by d gives X and Width both equal to d,
                // so the left side moves while the right side stays; the vertical drag goes into
                // Height.
                case ElledorAction.ResizeLeft:
                    startPos = this.DesignerControl.CurrentPageViewControl.StartPos;

                    resizeRect = unit.ConvertFromHInches(new RectangleD(startPos.X - this.ManipulationCursorPos.X, 0, startPos.X - this.ManipulationCursorPos.X, this.ManipulationCursorPos.Y - startPos.Y)).AlignToGrid(page.GridSize);
                    page.OffsetRectangle = resizeRect;

                    if (this.offsetRectangleD.X != resizeRect.X || this.offsetRectangleD.Y != resizeRect.Y)
                    {
                        this.offsetRectangleD = resizeRect;
                        ElledorUpdater.UpdateVisualSelectedComponent(this.DesignerControl);
                        ElledorUpdater.UpdateSelection(this.DesignerControl);
                    }
                    break;
                #endregion

                #region Resize Width
                case ElledorAction.ResizeWidth:
                    startPos = this.DesignerControl.CurrentPageViewControl.StartPos;
                    // hasTable becomes true as soon as SelectedObjects has any entry; the shrink
                    // is then capped at the narrowest selected band. Example: narrowest 15, drag
                    // -40 gives -15.
                    var hasTable = false;
                    var minWidth = 10000000000000D;
                    foreach (ElledorBand band in this.DesignerControl.SelectedObjects)
                    {
                        hasTable = true;
                        minWidth = Math.Min(minWidth, band.Width);
                    }

                    var rect = unit.ConvertFromHInches(new RectangleD(0, 0, this.ManipulationCursorPos.X - startPos.X, 0)).AlignToGrid(page.GridSize);

                    if (hasTable && rect.Width < 0 && -rect.Width > minWidth)
                    {
                        rect.Width = -minWidth;
                    }
                    page.OffsetRectangle = rect;

                    if (this.offsetRectangleD.Width != rect.Width || this.offsetRectangleD.Height != rect.Height)
                    {
                        this.offsetRectangleD = rect;
                        ElledorUpdater.UpdateComponentForResizeDataBand(this.DesignerControl);
                        ElledorUpdater.UpdateSelection(this.DesignerControl);
                    }
                    break;
                #endregion

                #region ResizeHeight
                // Height resize: X stays 0 and Y and Height both carry the upward drag distance.
                case ElledorAction.ResizeHeight:
                    startPos = this.DesignerControl.CurrentPageViewControl.StartPos;
                    resizeRect = unit.ConvertFromHInches(new RectangleD(0, startPos.Y - this.ManipulationCursorPos.Y, 0, startPos.Y - this.ManipulationCursorPos.Y)).AlignToGrid(page.GridSize);
                    page.OffsetRectangle = resizeRect;

                    if (this.offsetRectangleD.X != resizeRect.X || this.offsetRectangleD.Y != resizeRect.Y)
                    {
                        this.offsetRectangleD = resizeRect;
                        ElledorUpdater.UpdateComponentForResizeDataBand(this.DesignerControl);
                        ElledorUpdater.UpdateSelection(this.DesignerControl);
                    }
                    break;
                #endregion

                #region Move
                // Move offset is start minus current, so it is positive when the pointer moves
                // left or up. Inserted components measure it in margin-adjusted page coordinates;
                // others use the raw cursor position.
                case ElledorAction.Move:
                    startPos = this.DesignerControl.CurrentPageViewControl.StartPos;
                    if (this.InsertComponents)
                    {
                        resizeRect = unit.ConvertFromHInches(
                            new RectangleD(startPos.X - manipulationPageX, startPos.Y - manipulationPageY, 0, 0)).AlignToGrid(page.GridSize);
                    }
                    else
                    {
                        resizeRect = unit.ConvertFromHInches(
                            new RectangleD(startPos.X - ManipulationCursorPos.X, startPos.Y - ManipulationCursorPos.Y, 0, 0)).AlignToGrid(page.GridSize);
                    }
                    page.OffsetRectangle = resizeRect;

                    if (this.offsetRectangleD.X != resizeRect.X || this.offsetRectangleD.Y != resizeRect.Y)
                    {
                        this.offsetRectangleD = resizeRect;
                        ElledorUpdater.UpdatePositionVisualComponents(this.DesignerControl);
                        ElledorUpdater.UpdateSelection(this.DesignerControl);
                    }
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Touch and mouse drags end here. It only acts if this tool saw ManipulationStarted. The
        /// tick stamp lets the pointer release that follows be skipped, and calling
        /// OnPointerReleased(null) commits the gesture once.
        /// </summary>
        public override void ManipulationCompleted(ManipulationCompletedRoutedEventArgs e)
        {
            if (!this.IsManipulationStarted)
                return;

            this.LastManipulationCompletedTickCount = Environment.TickCount;

            this.OnPointerReleased(null);
            this.IsManipulationStarted = false;
            this.DesignerControl.CurrentPageViewControl.PageVisual.selectionVisual.Hide();
        }
        #endregion

        #region Methods Drag&Drop component drom toolbox
        /// <summary>
        /// Places a component dragged from the toolbox at the drop point: a new instance of the
        /// dragged component's type is created through its designer, styled, added to the current
        /// page and snapped to the grid. It is left selected with Action set so a following
        /// manipulation resizes it (or moves it, for tables).
        /// </summary>
        internal async Task DropComponentDromToolboxAsync(DragEventArgs e, ElledorComponent service)
        {
            var point = e.GetPosition(this.DesignerControl.CurrentPageViewControl.PageVisual.pageContent);

            #region Corrected cursor position
            // A fixed offset is subtracted from the drop position before it is converted to page
            // units.
            point.X -= 90;
            point.Y -= 38;
            #endregion

            var designer = ElledorComponentDesignerHelper.GetComponentDesigner(this.DesignerControl, service);

            ElledorComponent comp = designer.CreateComponent(service.GetType(), RectangleD.Empty);
            comp.Dockable = false;
            // The undo snapshot is taken before the component is added, so undo removes it again.
            await this.DesignerControl.UndoRedoSaveAsync(true);
            
            comp.Select();

            // With UseLastFormat, the current style is copied onto the new component, except for
            // containers and components implementing IElledorIgnoryStyle.
            if (this.DesignerControl.Report.Info.UseLastFormat && !(comp is ElledorContainer))
            {
                if (! (comp is IElledorIgnoryStyle))
                    this.DesignerControl.CurrentStyle.SetStyleToComponent(comp);
            }

            var report = this.DesignerControl.Report;
            var page = report.GetCurrentPage();

            page.Components.Add(comp);

            var unit = page.Unit;
            var xx = unit.ConvertFromHInches(point.X);
            var yy = unit.ConvertFromHInches(point.Y);
            var gridSize = page.GridSize;
            var left = ElledorAlignValue.AlignToGrid(xx, gridSize);
            var top = ElledorAlignValue.AlignToGrid(yy, gridSize);
            // Size comes from the component's default rectangle, converted from hundredths of an
            // inch and snapped to the grid; position comes from the drop point.
            var width = ElledorAlignValue.AlignToMaxGrid(unit.ConvertFromHInches(comp.DefaultClientRectangle.Width), gridSize);
            var height = ElledorAlignValue.AlignToMaxGrid(unit.ConvertFromHInches(comp.DefaultClientRectangle.Height), gridSize);
            comp.ClientRectangle = new RectangleD(left, top, width, height);

            // Tables start in Move mode, every other component in Resize mode, so a continued drag
            // immediately sizes the new component.
            this.Action = comp is ElledorTable ? ElledorAction.Move : ElledorAction.Resize;

            page.ResetSelection();
            comp.Select();
            comp.Dockable = true;

            this.CheckPrimitives();
            page.Correct(false);
            // A dropped subreport also gets its own report page.
            this.CheckSubreport(comp);
            this.DesignerControl.CurrentPageViewControl.PageVisual.ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateY;
            this.DesignerControl.SelectedObjects = new object[] { comp };
            this.DesignerControl.Refresh();
            ElledorUpdater.RenderPageContent(this.DesignerControl);
            ElledorUpdater.UpdateSelection(this.DesignerControl);
        }
        #endregion

        #region DragDropDataBandFromDictionaryAsync
        /// <summary>
        /// Creates a data band bound to the dropped business object. The band is named, sized from
        /// its default rectangle, placed at the drop point snapped to the grid, added to the
        /// current page and then handed to the placement wizard window.
        /// </summary>
        internal async Task DragDropDataBandFromDictionaryAsync(DragEventArgs e, ElledorBusinessObjectElement businessObjectElement)
        {
            var report = this.DesignerControl.Report;
            var page = report.GetCurrentPage();

            await this.DesignerControl.UndoRedoSaveAsync(true);

            var component = new ElledorDataBand
            {
                BusinessObjectGuid = businessObjectElement.BusinessObject.Guid
            };
            var comp = component;
            // The name starts with "Data" followed by the band's DataSourceName and is passed
            // through CreateName with the report.
            comp.Name = ElledorNameCreation.CreateName(report, "Data" + comp.DataSourceName, false, false, true);

            page.ResetSelection();
            comp.Select();
            comp.Dockable = false;

            var rect = comp.DefaultClientRectangle;
            var defaultClientRect = page.Unit.ConvertFromHInches(rect);
            var defaultClientRectangle = defaultClientRect.AlignToGrid(this.DesignerControl.Info.GridSize);

            // Page and parent are set before the rectangle is assigned, and a paint rectangle is
            // set from the default size before the band is moved to the drop point.
            comp.Page = page;
            comp.Parent = page;
            comp.ClientRectangle = defaultClientRectangle;
            comp.SetPaintRectangle(defaultClientRectangle);

            var point = e.GetPosition(this.DesignerControl.CurrentPageViewControl.PageVisual.pageContent);
            var unit = page.Unit;
            var xx = unit.ConvertFromHInches(point.X);
            var yy = unit.ConvertFromHInches(point.Y);
            var gridSize = page.GridSize;
            var left = ElledorAlignValue.AlignToGrid(xx, gridSize);
            var top = ElledorAlignValue.AlignToGrid(yy, gridSize);
            var width = ElledorAlignValue.AlignToMaxGrid(unit.ConvertFromHInches(rect.Width), gridSize);
            var height = ElledorAlignValue.AlignToMaxGrid(unit.ConvertFromHInches(rect.Height), gridSize);
            comp.ClientRectangle = new RectangleD(left, top, width, height);

            page.Components.Add(comp);
            comp.Dockable = true;

            page.Correct(false);
            this.DesignerControl.SelectedObjects = new object[] { comp };
            this.DesignerControl.Refresh();

            var window = new ElledorDataBandPlacementWizardWindow(this.DesignerControl, comp);
            window.Show();
        }
        #endregion

        #region Method DragDropComponentFromDictionaryAsync
        /// <summary>
        /// Drops a dictionary item as a caption plus a bound component. The item is turned into a
        /// braced expression: column path, function call, system variable or variable name. Any
        /// other element type returns without changes. A text label with the alias is placed at the
        /// drop point and the bound component just to its right.
        /// </summary>
        internal async Task DragDropComponentFromDictionaryAsync(DragEventArgs e, ElledorDictionaryElement dictElement)
        {
            var fieldView = dictElement as ElledorDataColumnElement;
            string name;
            string alias;
            // 0 means text, 1 image and 2 check box; the choice depends only on a data column's
            // type.
            var componentType = 0;
            if (fieldView != null)
            {
                name = ElledorDataColumnHelper.GetFullPath(fieldView.Column);
                alias = fieldView.Column.Alias;

                var type = fieldView.Column.Type;
                if (type == typeof(bool) || type == typeof(bool?))
                    componentType = 2;
                else if (type == typeof(Image))
                    componentType = 1; //image
            }
            else
            {
                var functionView = dictElement as ElledorFunctionElement;
                if (functionView != null)
                {
                    // Builds a call with empty argument slots. Example: function Sum with three
                    // argument names gives "Sum(,,)"; with null or no arguments it gives "Sum()".
                    name = $"{functionView.Func.FunctionName}({(functionView.Func.ArgumentNames != null && functionView.Func.ArgumentNames.Length > 0 ? new string(',', functionView.Func.ArgumentNames.Length - 1) : string.Empty)})";
                    alias = functionView.Func.FunctionName;
                }
                else
                {
                    var systemVariableView = dictElement as ElledorSystemVariableElement;
                    if (systemVariableView != null)
                    {
                        name = systemVariableView.Variable;
                        alias = systemVariableView.Variable;
                    }
                    else
                    {
                        var variableView = dictElement as ElledorVariableElement;
                        if (variableView != null)
                        {
                            name = variableView.Variable.Name;
                            alias = variableView.Variable.Name;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }
            // Example: column path Orders.Total becomes the expression "{Orders.Total}".
            name = "{" + name + "}";

            ElledorComponent newComponent = null;
            if (componentType == 0)
            {
                var text = new ElledorText();
                text.Text.Value = name;
                newComponent = text;
            }
            else if (componentType == 1)
            {
                var image = new ElledorImage();
                image.ImageData.Value = name;
                newComponent = image;
            }
            else
            {
                var checkBox = new ElledorCheckBox();
                checkBox.Checked.Value = name;
                newComponent = checkBox;
            }

            var report = this.DesignerControl.Report;
            var page = report.GetCurrentPage();

            await this.DesignerControl.UndoRedoSaveAsync(true);

            page.ResetSelection();
            (newComponent).Select();
            newComponent.Dockable = false;
            // The caption text shows the alias, or the plain name for functions and variables.
            var textComponent = new ElledorText();
            textComponent.Text = alias;
            textComponent.Select();
            textComponent.Dockable = false;
            if (report.Info.UseLastFormat)
            {
                this.DesignerControl.CurrentStyle.SetStyleToComponent(newComponent);
                this.DesignerControl.CurrentStyle.SetStyleToComponent(textComponent);
            }
            var gridSize = page.GridSize;
            var defaultClientRect = page.Unit.ConvertFromHInches(newComponent.DefaultClientRectangle);
            var point1 = defaultClientRect.AlignToGrid(gridSize);
            newComponent.Page = page;
            newComponent.Parent = page;
            newComponent.ClientRectangle = point1;
            newComponent.SetPaintRectangle(point1);
            textComponent.ClientRectangle = point1;
            textComponent.SetPaintRectangle(point1);
            textComponent.Page = page;
            // AutoWidth is switched on just long enough to measure the caption text, then the
            // width is fixed to the measured size snapped to the grid.
            textComponent.AutoWidth = true;
            var size = textComponent.GetActualSize();
            textComponent.AutoWidth = false;
            textComponent.Width = ElledorAlignValue.AlignToMaxGrid(size.Width, gridSize);

            var point = e.GetPosition(this.DesignerControl.CurrentPageViewControl.PageVisual.pageContent);
            
            var unit = page.Unit;
            var xx = unit.ConvertFromHInches(point.X);
            var yy = unit.ConvertFromHInches(point.Y);
            var left = ElledorAlignValue.AlignToGrid(xx, gridSize);
            var top = ElledorAlignValue.AlignToGrid(yy, gridSize);
            textComponent.Left = ElledorAlignValue.AlignToGrid(left, gridSize);
            textComponent.Top = ElledorAlignValue.AlignToGrid(top, gridSize);
            textComponent.Width = ElledorAlignValue.AlignToGrid(textComponent.Width, gridSize);
            textComponent.Height = ElledorAlignValue.AlignToGrid(textComponent.Height, gridSize);

            page.Components.Add(textComponent);
            // The bound component starts where the caption ends. Example: caption at left 2 and
            // width 3 puts the component at left 5, on the same top.
            left += textComponent.Width;
            newComponent.Left = ElledorAlignValue.AlignToGrid(left, gridSize);
            newComponent.Top = ElledorAlignValue.AlignToGrid(top, gridSize);
            newComponent.Width = ElledorAlignValue.AlignToGrid(newComponent.Width, gridSize);
            newComponent.Height = ElledorAlignValue.AlignToGrid(newComponent.Height, gridSize);

            page.Components.Add(newComponent);

            page.Correct(false);
            ElledorUpdater.RenderPageContent(this.DesignerControl);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Only subreports are affected: a new page marked Skip with a generated name is added to
        /// the report and linked as the subreport's page, and the pages panel is refreshed.
        /// </summary>
        internal void CheckSubreport(ElledorComponent component)
        {
            var comp = component as ElledorSubReport;
            if (comp == null) return;

            var newPage = new ElledorPage(this.DesignerControl.Report)
            {
                Skip = true,
                Name = ElledorNameCreation.CreateName(this.DesignerControl.Report, ElledorNameCreation.GenerateName(component.Report, comp.LocalizedName + '_', "subReport_"))
            };
            this.DesignerControl.Report.Pages.Add(newPage);
            comp.SubReportPage = newPage;

            this.DesignerControl.PagesPanelService.UpdatePages();
        }

        /// <summary>
        /// Adds zero-size start and end point components for each selected cross-line primitive
        /// that may be selected, both pointing to the primitive by its Guid. It does nothing unless
        /// a drag-drop, creation or insertion is in progress.
        /// </summary>
        private void CheckPrimitives()
        {
            if (!this.IsDragDropComponent && !this.IsCreatingComponent && !this.InsertComponents)
                return;

            var page = this.DesignerControl.Report.GetCurrentPage();
            var comps = page.GetSelectedComponents();

            foreach (ElledorComponent component in comps)
            {
                var prim = component as ElledorCrossLinePrimitive;
                if (prim == null || !ElledorRestrictionsHelper.IsAllowSelect(component)) continue;

                var rect = prim.ClientRectangle;

                ElledorStartPointPrimitive startPointPrimitive = new ElledorStartPointPrimitive
                {
                    Left = rect.X,
                    Top = rect.Y,
                    Width = 0,
                    Height = 0
                };

                var startPoint = startPointPrimitive;

                page.Components.Add(startPoint);

                // Rectangle primitives end at the bottom-right corner; other cross-line primitives
                // end at the bottom of the left edge.
                var endPointPrimitive = new ElledorEndPointPrimitive
                {
                    Left = prim is ElledorRectanglePrimitive ? rect.Right : rect.X,
                    Top = rect.Bottom,

                    Width = 0,
                    Height = 0
                };

                var endPoint = endPointPrimitive;

                page.Components.Add(endPoint);

                startPoint.ReferenceToGuid = prim.Guid;
                endPoint.ReferenceToGuid = prim.Guid;
            }
        }

        /// <summary>
        /// A component drawn with a zero width or height gets that dimension from its default
        /// rectangle, converted to page units and snapped to the grid; a non-zero drawn dimension
        /// is kept.
        /// </summary>
        private void CheckSize(ElledorComponent component)
        {
            if (component.Width == 0)
            {
                var page = this.DesignerControl.Report.GetCurrentPage();
                component.Width = ElledorAlignValue.AlignToMaxGrid(page.Unit.ConvertFromHInches(component.DefaultClientRectangle.Width), page.GridSize);
            }
            if (component.Height == 0)
            {
                var page = this.DesignerControl.Report.GetCurrentPage();
                component.Height = ElledorAlignValue.AlignToMaxGrid(page.Unit.ConvertFromHInches(component.DefaultClientRectangle.Height), page.GridSize);
            }
        }

        /// <summary>
        /// Checks each component that wants redraws on hover against the last manipulation cursor
        /// position: a hit refreshes the selection, and a component that is no longer hit has its
        /// highlight cleared, with a refresh only when it was highlighted.
        /// </summary>
        public void CheckMouseOverComponents()
        {
            foreach (ElledorComponent component in this.DesignerControl.ComponentsOnPage)
            {
                if (!component.InvalidateOnMouseOver) continue;

                var designer = (ElledorComponentDesigner)ElledorComponentDesignerHelper.GetComponentDesigner(this.DesignerControl, component);
                var action = designer.PointInRect(component, this.ManipulationCursorPos.X, this.ManipulationCursorPos.Y);

                if (action != ElledorAction.None)
                {
                    ElledorUpdater.UpdateSelection(this.DesignerControl);
                }
                else
                {
                    if (component.HighlightState != ElledorHighlightState.None)
                    {
                        component.HighlightState = ElledorHighlightState.None;
                        ElledorUpdater.UpdateSelection(this.DesignerControl);
                    }
                }
            }
        }

        /// <summary>
        /// Resizes the on-screen element of the component being created so that its bottom-right
        /// corner follows the pointer. The element is found by reference among the page content
        /// children; its Canvas left and top stay fixed.
        /// </summary>
        private void UpdateVisualCreatedComponent(double x, double y)
        {
            var collection = this.DesignerControl.CurrentPageViewControl.PageVisual.pageContent.Children;
            var count = collection.Count;
            for (var i = 0; i < count; i++)
            {
                var visualComp = collection[i] as IElledorDesignerVisualComponent;
                if (visualComp != null && ReferenceEquals(visualComp.Component, this.CreatedComponent))
                {
                    var element = (FrameworkElement)visualComp;
                    var left = (double)element.GetValue(Canvas.LeftProperty);
                    var top = (double)element.GetValue(Canvas.TopProperty);

                    var deltaWidth = x - left;
                    var deltaHeight = y - top;

                    // Width and height never go below zero. Example: left 40 and x 100 gives width
                    // 60; x 30 gives width 0.
                    element.Width = deltaWidth < 0 ? 0 : deltaWidth;
                    element.Height = deltaHeight < 0 ? 0 : deltaHeight;

                    // Content is redrawn for the new size and the search stops at the first
                    // matching element.
                    visualComp.UpdateContent(true);
                    break;
                }
            }
        }
        #endregion
        #endregion
    }
}
