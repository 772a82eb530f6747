/*
 * Gives the designer one entry point that calls the static Collect method on eighteen types from
 * the chart, conditions, editors, functions, image store, preview, property grid and ribbon areas.
 * The calls are plain sequential static calls with no arguments and no shared state passed between
 * them. Callers need only this one method and not each type.
 */
using Stimulsoft.Base.Drawing;
using Stimulsoft.Controls.RT.Controls.Ribbon;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Chart;
using Stimulsoft.Report.Design.RT.Conditions;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.Functions;
using Stimulsoft.Report.Design.RT.ImageStore;
using Stimulsoft.Report.Design.RT.Preview;
using Stimulsoft.Report.Design.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.RT.Helpers;
using System.Drawing.Printing;

namespace Stimulsoft.Report.Design.RT.Helpers
{
    public static class ElledorTrashHelper
    {
        /// <summary>
        /// The calls run in the order listed, one after another. If one throws, the later ones are
        /// not reached.
        /// </summary>
        public static void Collect()
        {
            PaperSize.Collect();
            ElledorPropertyGridLocalizationHelper.Collect();
            ElledorDictionaryImageStore.Collect();
            ElledorFunctionsContainer.Collect();
            ElledorComponentDesignerHelper.Collect();
            ElledorPreviewPage.Collect();
            RibbonSelectColorsControl.Collect();
            ElledorConditionBorderSidesEditorControl.Collect();
            ElledorIconSetsControl.Collect();
            ElledorIconControl.Collect();
            ElledorPermissionsControl.Collect();
            ElledorSeriesControl.Collect();
            ElledorLineMarkerWindow.Collect();
            ElledorBrushEditorWindow.Collect();
            ElledorStylesControl.Collect();
            ElledorShiftModeControl.Collect();
            ElledorRestrictionsControl.Collect();
            ElledorShapeTypeControl.Collect();
        }
    }
}
