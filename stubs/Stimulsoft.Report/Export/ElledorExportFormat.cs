// Stand-in for the report engine: the formats a report exports to.
namespace Stimulsoft.Report.Export
{
    public enum ElledorExportFormat
    {
        Pdf,
        Pptx,
        Html,
        Txt,
        Word2007,
        Excel,
        Excel2007,
        ExcelXml,
        Csv,
        Dbf,
        ImageTiff,
        ImageBmp,
        ImageGif,
        ImagePng,
        ImagePcx,
        ImageSvg,
        ImageSvgz
    }
}
