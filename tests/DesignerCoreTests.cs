/*
 * These tests take a component designer from ElledorComponentDesignerHelper.GetComponentDesigner
 * and ask it what a point does. Each point is given in page coordinates, and the answer is checked
 * as the component is selected, restricted or locked. The last two tests save a page or a whole
 * report with ElledorUndoRedo.CreateURFromObjectAsync, change it, and restore it with
 * CreateObjectFromURAsync. This shows what the saved state brings back. Select must be called
 * before the resize checks, because an unselected component answered only Move, Select or None
 * here.
 */
using System;
using System.Threading.Tasks;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Report.Design.RT.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.RT.Helpers;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// The designer's core: what a point on a component does (the select tool's move and resize rules, by the
    /// components' designers) and undo/redo, of the page and of the report's dictionary.
    /// </summary>
    public class DesignerCoreTests
    {
        #region Helpers
        /// <summary>
        /// A designer whose page view coordinates are the page's own.
        /// </summary>
        private sealed class PlainDesigner : IElledorDesignerBase
        {
            /// <summary>
            /// The create test sets this to the page's report. Against it, Text1 counts as taken
            /// and the new component gets Text2.
            /// </summary>
            public ElledorReport Report { get; set; }

            public System.Collections.ElledorHashtable TextAliasesHash { get; } = new System.Collections.ElledorHashtable();

            /// <summary>
            /// Both conversions return their input, so a point such as x 350 reaches the designer
            /// unchanged and is compared straight with a ClientRectangle.
            /// </summary>
            public double XToPage(double x)
            {
                return x;
            }

            public double YToPage(double y)
            {
                return y;
            }
        }

        /// <summary>
        /// Uses the first page of a new report and adds the components in argument order, so
        /// Components[0] is the first one passed; the undo test reads the restored page by these
        /// indexes.
        /// </summary>
        private static ElledorPage NewPage(params ElledorComponent[] comps)
        {
            var page = new ElledorReport().Pages[0];
            foreach (var comp in comps) page.Components.Add(comp);
            return page;
        }
        #endregion

        #region Select tool: move and resize rules
        [Fact]
        public void SelectedBandResizesByItsBottomGripAndMovesByItsCornerGrip()
        {
            // The actions are read as the select tool's drag cases (Move, ResizeHeight, ResizeWidth, ResizeTop).
            var band = new ElledorDataBand { ClientRectangle = new RectangleD(0, 100, 700, 50) };
            var footer = new ElledorPageFooterBand { ClientRectangle = new RectangleD(0, 900, 700, 50) };
            var cross = new ElledorCrossDataBand { ClientRectangle = new RectangleD(0, 300, 100, 300) };
            NewPage(band, footer, cross);
            // No designer base is passed for the bands, unlike the primitive and text tests, which
            // pass a PlainDesigner.
            var designer = ElledorComponentDesignerHelper.GetComponentDesigner(null, band);

            Assert.IsType<ElledorDataBandDesigner>(designer);
            // Unselected, the band (y 100 to 150) gives Move for y 120 inside it, and None for y
            // 300 far below it.
            Assert.Equal(ElledorAction.Move, designer.GetActionFromPoint(350, 120, band));
            Assert.Equal(ElledorAction.None, designer.GetActionFromPoint(350, 300, band));

            band.Select();
            // Once selected, y 160 lies 10 below the bottom edge at 150 and gives ResizeHeight,
            // while (-10, 90) lies just outside the top-left corner (0, 100) and gives Move.
            Assert.Equal(ElledorAction.ResizeHeight, designer.GetActionFromPoint(350, 160, band));
            Assert.Equal(ElledorAction.Move, designer.GetActionFromPoint(-10, 90, band));
            cross.Select();
            // The cross band spans x 0 to 100, so x 110 just right of its right edge gives
            // ResizeWidth.
            Assert.Equal(ElledorAction.ResizeWidth, designer.GetActionFromPoint(110, 450, cross));

            footer.Select();
            // The page footer spans y 900 to 950; y 880 just above its top edge gives ResizeTop
            // rather than ResizeHeight.
            Assert.Equal(ElledorAction.ResizeTop, ElledorComponentDesignerHelper.GetComponentDesigner(null, footer).GetActionFromPoint(350, 880, footer));
        }

        [Fact]
        public void RectanglePrimitiveIsTakenByItsFrameOnlyAndAsItsRestrictionsAllow()
        {
            var rect = new ElledorRoundedRectanglePrimitive { ClientRectangle = new RectangleD(0, 0, 100, 100) };
            NewPage(rect);
            var designer = ElledorComponentDesignerHelper.GetComponentDesigner(new PlainDesigner(), rect);

            Assert.IsType<ElledorRectanglePrimitiveDesigner>(designer);
            // x 1 lies on the left side of the frame and is taken, while the centre (50, 50) is
            // not. GetActionFromPoint and PointInRect agree for both points.
            Assert.Equal(ElledorAction.Select, designer.GetActionFromPoint(1, 50, rect));
            Assert.Equal(ElledorAction.None, designer.GetActionFromPoint(50, 50, rect));
            Assert.Equal(ElledorAction.Select, designer.PointInRect(rect, 1, 50));
            Assert.Equal(ElledorAction.None, designer.PointInRect(rect, 50, 50));

            // Clearing only AllowSelect makes even the frame point give None.
            rect.Restrictions = ElledorRestrictions.All & ~ElledorRestrictions.AllowSelect;
            Assert.Equal(ElledorAction.None, designer.GetActionFromPoint(1, 50, rect));

            // All restrictions are given back first, so only Locked decides the next result.
            rect.Restrictions = ElledorRestrictions.All;
            rect.Locked = true;
            Assert.Equal(ElledorAction.None, designer.PointInRect(rect, 1, 50));
        }

        [Fact]
        public void SelectedComponentResizesByItsEdgesAndNotWhenItMayNot()
        {
            var text = new ElledorText { ClientRectangle = new RectangleD(100, 100, 200, 50) };
            NewPage(text);
            var designer = ElledorComponentDesignerHelper.GetComponentDesigner(new PlainDesigner(), text);

            // The interior point gives Select before selection and MoveComponent after it.
            Assert.Equal(ElledorAction.Select, designer.PointInRect(text, 200, 125));
            text.Select();
            Assert.Equal(ElledorAction.MoveComponent, designer.PointInRect(text, 200, 125));
            // The text spans x 100 to 300 and y 100 to 150, so (300, 125) is on the right edge and
            // (300, 150) is the bottom-right corner.
            Assert.Equal(ElledorAction.ResizeRight, designer.PointInRect(text, 300, 125));
            Assert.Equal(ElledorAction.ResizeBottomRight, designer.PointInRect(text, 300, 150));

            // Without AllowResize the right edge falls back to MoveComponent.
            text.Restrictions = ElledorRestrictions.All & ~ElledorRestrictions.AllowResize;
            Assert.Equal(ElledorAction.MoveComponent, designer.PointInRect(text, 300, 125));
        }
        #endregion

        #region Create tool
        [Fact]
        public void CreatedComponentTakesTheFirstFreeNameOfItsKind()
        {
            var page = NewPage(new ElledorText { Name = "Text1" });
            var designer = ElledorComponentDesignerHelper.GetComponentDesigner(new PlainDesigner { Report = page.Report }, new ElledorText());

            // An empty rectangle is enough here: only the type and the name given to the new
            // component are checked.
            var comp = designer.CreateComponent(typeof(ElledorText), RectangleD.Empty);

            Assert.IsType<ElledorText>(comp);
            Assert.Equal("Text2", comp.Name);
        }
        #endregion

        #region Undo/redo
        [Fact]
        public async Task UndoStateRestoresThePageAsItWasSaved()
        {
            var text = new ElledorText { Name = "Text1", ClientRectangle = new RectangleD(10, 10, 100, 20) };
            var chart = new ElledorChart { Name = "Chart1" };
            chart.Series.Add(new ElledorClusteredColumnSeries { Title = new ElledorExpression("Sales") });
            var page = NewPage(text, chart);

            // The snapshot is taken while Left is still 10, so the change to 50 that follows is
            // not in it.
            var undo = await ElledorUndoRedo.CreateURFromObjectAsync(page, 0);
            text.Left = 50;
            // The state is restored into a new, empty page, so every checked value comes from the
            // snapshot: Left 10, the name, and the chart's series title read back as CoreTitle.
            var restored = (ElledorPage)await ElledorUndoRedo.CreateObjectFromURAsync(undo, new ElledorPage());

            Assert.Equal(10, restored.Components[0].Left);
            Assert.Equal("Text1", restored.Components[0].Name);
            Assert.Equal("Sales", ((ElledorChart)restored.Components[1]).Series[0].CoreTitle);
        }

        [Fact]
        public async Task UndoRestoresTheDictionaryOfTheSavedState()
        {
            // A category of variables, a typed variable in it requested from the user, and a business object that a
            // data band lists.
            var report = new ElledorReport();
            // A variable made from a name alone; after the restore it reads as a category.
            report.Dictionary.Variables.Add(new ElledorVariable("Filters"));
            // The test reads these values back as Category, Alias, Description, Type, Value,
            // ReadOnly and RequestFromUser.
            report.Dictionary.Variables.Add(new ElledorVariable("Filters", "MinAge", "Minimum age", "Oldest first", typeof(int), "18",
                true, ElledorVariableInitBy.Value, true));
            var people = new ElledorBusinessObject("People", "Person", "Person", Guid.NewGuid().ToString("N"));
            people.Columns.Add(new ElledorDataColumn("Age", typeof(int)));
            report.Dictionary.BusinessObjects.Add(people);
            report.Pages[0].Components.Add(new ElledorDataBand { Name = "DataBand1", BusinessObjectGuid = people.Guid, Height = 30 });
            // The snapshot holds the band bound to People by Guid and the MinAge variable typed
            // int.
            var undo = await ElledorUndoRedo.CreateURFromObjectAsync(report, 0);
            report.Dictionary.BusinessObjects.Add(new ElledorBusinessObject("People", "Orders", "Orders", Guid.NewGuid().ToString("N")));
            report.Dictionary.Variables["MinAge"].Type = typeof(string);

            // The state is restored into the same report, so the checks below show the saved
            // dictionary replacing the changed one. Orders, added after the snapshot, is gone.
            // MinAge is typed int again. The band finds Person through the restored business
            // object.
            await ElledorUndoRedo.CreateObjectFromURAsync(undo, report);

            var minAge = report.Dictionary.Variables["MinAge"];
            Assert.Equal(new object[] { "Filters", "Minimum age", "Oldest first", typeof(int), "18", true, true },
                new object[] { minAge.Category, minAge.Alias, minAge.Description, minAge.Type, minAge.Value, minAge.ReadOnly, minAge.RequestFromUser });
            Assert.True(report.Dictionary.Variables["Filters"].IsCategory);
            Assert.Equal(typeof(int), report.Dictionary.BusinessObjects["Person"].Columns["Age"].Type);
            Assert.Equal("Person", ((ElledorDataBand)report.GetComponentByName("DataBand1")).BusinessObject.Name);
            Assert.Null(report.Dictionary.BusinessObjects["Orders"]);
        }
        #endregion
    }
}
