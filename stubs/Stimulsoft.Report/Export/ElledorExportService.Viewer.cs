// Stand-in for the report engine: what the viewer's export pages ask of an export: its format, its name and group
// in the menu, the file to write and the setup page to show. The services register in ElledorConfig when the
// engine loads.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Stimulsoft.Base;
using Stimulsoft.Base.Services;
using Windows.Storage;
using Windows.Storage.Pickers;

namespace Stimulsoft.Report.Export
{
    public abstract partial class ElledorExportService : ElledorService
    {
        #region Fields
        /// <summary>
        /// For each export: its format, name in the menu, group and the group's place, file extension, and the name of
        /// the viewer's setup page (Elledor{name}ExportSetupPage) that collects its settings.
        /// </summary>
        private static readonly Dictionary<Type, (ElledorExportFormat Format, string Name, string Category, int CategoryIndex, string Extension, string SetupPage)> infos =
            new Dictionary<Type, (ElledorExportFormat, string, string, int, string, string)>
            {
                { typeof(ElledorPdfExportService), (ElledorExportFormat.Pdf, "Adobe PDF File...", "Documents", 0, ".pdf", "Pdf") },
                { typeof(ElledorPpt2007ExportService), (ElledorExportFormat.Pptx, "Microsoft PowerPoint File...", "Documents", 0, ".pptx", "Xps") },
                { typeof(ElledorHtmlExportService), (ElledorExportFormat.Html, "HTML File...", "Web", 1, ".html", "Html") },
                { typeof(ElledorTxtExportService), (ElledorExportFormat.Txt, "Text File...", "Text", 2, ".txt", "Txt") },
                { typeof(ElledorWord2007ExportService), (ElledorExportFormat.Word2007, "Microsoft Word File...", "Text", 2, ".docx", "Word2007") },
                { typeof(ElledorExcelExportService), (ElledorExportFormat.Excel, "Microsoft Excel File...", "Spreadsheets", 3, ".xls", "Excel") },
                { typeof(ElledorExcel2007ExportService), (ElledorExportFormat.Excel2007, "Microsoft Excel 2007 File...", "Spreadsheets", 3, ".xlsx", "Excel") },
                { typeof(ElledorExcelXmlExportService), (ElledorExportFormat.ExcelXml, "Microsoft Excel XML File...", "Spreadsheets", 3, ".xml", "ExcelXml") },
                { typeof(ElledorCsvExportService), (ElledorExportFormat.Csv, "CSV File...", "Data", 4, ".csv", "Csv") },
                { typeof(ElledorDbfExportService), (ElledorExportFormat.Dbf, "dBase DBF File...", "Data", 4, ".dbf", "Dbf") }
            };
        #endregion

        #region Properties
        public ElledorExportFormat ExportFormat
        {
            get
            {
                return infos[this.GetType()].Format;
            }
        }

        public string ExportNameInMenu
        {
            get
            {
                return infos[this.GetType()].Name;
            }
        }

        public string GroupCategory
        {
            get
            {
                return infos[this.GetType()].Category;
            }
        }

        public int GroupCategoryIndex
        {
            get
            {
                return infos[this.GetType()].CategoryIndex;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Registers an instance of each export in ElledorConfig, where the viewer's export page finds them, when the
        /// engine's assembly loads (hence a module initializer in a library).
        /// </summary>
#pragma warning disable CA2255
        [ModuleInitializer]
#pragma warning restore CA2255
        internal static void RegisterServices()
        {
            foreach (Type type in infos.Keys)
            {
                ElledorConfig.AddService(ElledorLoadServiceType.Services, (ElledorService)Activator.CreateInstance(type));
            }
        }

        /// <summary>
        /// Asks the user for the file to export to, of the export's extension; null when the user cancels.
        /// </summary>
        public async Task<StorageFile> GetFileStream(string fileName)
        {
            var info = infos[this.GetType()];
            var picker = new FileSavePicker
            {
                SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
                SuggestedFileName = fileName
            };
            picker.FileTypeChoices.Add(info.Name.Replace("...", string.Empty), new List<string> { info.Extension });
            return await picker.PickSaveFileAsync();
        }

        /// <summary>
        /// Shows the export's setup page in the viewer (which has a Navigate(Type, object) method), with the viewer,
        /// the service and the report as the page's parameter.
        /// </summary>
        public void Export(ElledorReport report, object viewer)
        {
            Type viewerType = viewer.GetType();
            Type setupPage = viewerType.GetTypeInfo().Assembly.GetType(
                "Stimulsoft.Report.Viewer.RT.Export.Native.Elledor" + infos[this.GetType()].SetupPage + "ExportSetupPage");
            viewerType.GetRuntimeMethod("Navigate", new[] { typeof(Type), typeof(object) })
                .Invoke(viewer, new object[] { setupPage, new object[] { viewer, this, report } });
        }
        #endregion
    }
}
