// Stand-in for the report engine's helper library (Stimulsoft.Helper.RT): loads the default (English) strings of the
// viewer's user interface into ElledorLocalization.
using System.Threading.Tasks;
using Stimulsoft.Base.Localization;

namespace Stimulsoft.Helper.RT.Localization
{
    public static class ElledorLocalizationHelper
    {
        #region Fields
        /// <summary>
        /// The default strings: category, key, text.
        /// </summary>
        private static readonly string[,] DefaultStrings =
        {
            { "A_WebViewer", "Page", "Page" },
            { "A_WebViewer", "PageOf", "of" },
            { "Buttons", "Cancel", "&Cancel" },
            { "Buttons", "Export", "Export" },
            { "Buttons", "No", "&No" },
            { "Buttons", "Ok", "&OK" },
            { "Buttons", "Open", "Open" },
            { "Buttons", "Print", "Print" },
            { "Buttons", "Save", "Save" },
            { "Buttons", "Yes", "&Yes" },
            { "DesignerFx", "LoadingReport", "Loading report..." },
            { "Editor", "CantFind", "Cannot find the data you are searching for." },
            { "Editor", "MatchCase", "Match &Case" },
            { "Editor", "MatchWholeWord", "Match &Whole Word" },
            { "FileFilters", "DocumentFiles", "Document Files" },
            { "FormDesigner", "Preview", "Preview" },
            { "FormFormatEditor", "nameOff", "Off" },
            { "FormFormatEditor", "nameOn", "On" },
            { "FormPageSetup", "ApplyTo", "Apply to" },
            { "FormPageSetup", "Bottom", "Bottom:" },
            { "FormPageSetup", "Height", "Height:" },
            { "FormPageSetup", "Left", "Left:" },
            { "FormPageSetup", "PageOrientationLandscape", "Landscape" },
            { "FormPageSetup", "PageOrientationPortrait", "Portrait" },
            { "FormPageSetup", "RebuildReport", "Rebuild Report" },
            { "FormPageSetup", "Right", "Right:" },
            { "FormPageSetup", "ScaleContent", "Scale Content" },
            { "FormPageSetup", "Top", "Top:" },
            { "FormPageSetup", "Width", "Width:" },
            { "FormTitles", "PageSizeForm", "Page Size" },
            { "FormViewer", "Bookmarks", "Bookmarks" },
            { "FormViewer", "Editor", "Editor" },
            { "FormViewer", "Find", "Find..." },
            { "FormViewer", "FirstPage", "First Page" },
            { "FormViewer", "GoToPage", "Go to Page" },
            { "FormViewer", "LastPage", "Last Page" },
            { "FormViewer", "NextPage", "Next Page" },
            { "FormViewer", "Open", "Open..." },
            { "FormViewer", "PageDelete", "Delete Page" },
            { "FormViewer", "PageNew", "New Page" },
            { "FormViewer", "PageNofM", "Page {0} of {1}" },
            { "FormViewer", "PageSize", "Page Size..." },
            { "FormViewer", "Parameters", "Parameters" },
            { "FormViewer", "PrevPage", "Previous Page" },
            { "FormViewer", "Print", "Print..." },
            { "FormViewer", "Save", "Save..." },
            { "FormViewer", "qnPageDelete", "Do you want to delete the page?" },
            { "FormViewer", "title", "Preview" },
            { "FormViewerFind", "FindNext", "Find Next" },
            { "FormViewerFind", "FindPrevious", "Find Previous" },
            { "FormViewerFind", "FindWhat", "Find what:" },
            { "HelpViewer", "Bookmarks", "Show or hide the bookmarks of the report." },
            { "HelpViewer", "Edit", "Edit the editable components of the report." },
            { "HelpViewer", "Find", "Find a text in the report." },
            { "HelpViewer", "Open", "Open a report document." },
            { "HelpViewer", "PageDelete", "Delete the current page." },
            { "HelpViewer", "PageFirst", "Go to the first page of the report." },
            { "HelpViewer", "PageGoTo", "Go to a page of the report." },
            { "HelpViewer", "PageLast", "Go to the last page of the report." },
            { "HelpViewer", "PageNew", "Add a new page to the report." },
            { "HelpViewer", "PageNext", "Go to the next page of the report." },
            { "HelpViewer", "PagePrevious", "Go to the previous page of the report." },
            { "HelpViewer", "PageSize", "Change the size and margins of the pages." },
            { "HelpViewer", "Print", "Print the report." },
            { "HelpViewer", "Save", "Save the report as a document or export it." },
            { "MainMenu", "menuEditEdit", "Edit" },
            { "MainMenu", "menuTools", "&Tools" },
            { "NavigatorRT", "FinishSearch", "Finish Search" },
            { "PropertyCategory", "NavigationCategory", "Navigation" },
            { "PropertyMain", "File", "File" },
            { "PropertyMain", "Margins", "Margins" },
            { "PropertyMain", "Orientation", "Orientation" },
            { "PropertyMain", "Paper", "Paper" },
            { "PropertyMain", "Size", "Size" },
            { "Report", "RangeAll", "All" },
            { "Report", "RangeCurrentPage", "Current Page" },
            { "Wizards", "ButtonBack", "< &Back" }
        };
        #endregion

        #region Methods
        /// <summary>
        /// Loads the default strings, each that no translation holds yet.
        /// </summary>
        public static Task LoadDefaulLocalizationAsync()
        {
            for (int index = 0; index < DefaultStrings.GetLength(0); index++)
            {
                string category = DefaultStrings[index, 0];
                string key = DefaultStrings[index, 1];
                if (ElledorLocalization.Get(category, key, false) == null)
                    ElledorLocalization.Add(category, key, DefaultStrings[index, 2]);
            }
            return Task.CompletedTask;
        }
        #endregion
    }
}
