// Stand-in for the report engine: the code pages of the DBF export.
namespace Stimulsoft.Report.Export
{
    public enum ElledorDbfCodePages
    {
        Default,
        USDOS,
        MazoviaDOS,
        GreekDOS,
        InternationalDOS,
        EasternEuropeanDOS,
        IcelandicDOS,
        NordicDOS,
        RussianDOS,
        KamenickyDOS,
        TurkishDOS,
        EasternEuropeanWindows,
        RussianWindows,
        WindowsANSI,
        GreekWindows,
        TurkishWindows,
        StandardMacintosh,
        GreekMacintosh,
        RussianMacintosh,
        EasternEuropeanMacintosh
    }
}
