// Stand-in for the report engine: the settings of the bar code kinds that are chosen from a list.
namespace Stimulsoft.Report.BarCodes
{
    /// <summary>
    /// The rotation of a bar code in its component.
    /// </summary>
    public enum ElledorAngle
    {
        Angle0,
        Angle90,
        Angle180,
        Angle270
    }

    public enum ElledorCheckSum
    {
        Yes,
        No
    }

    public enum ElledorPlesseyCheckSum
    {
        None,
        Modulo10,
        Modulo11
    }

    public enum ElledorEanSupplementType
    {
        None,
        TwoDigit,
        FiveDigit
    }

    public enum ElledorDataMatrixEncodingType
    {
        Ascii,
        C40,
        Text,
        X12,
        Edifact,
        Binary
    }

    public enum ElledorDataMatrixSize
    {
        Automatic,
        s10x10,
        s12x12,
        s14x14,
        s16x16,
        s18x18,
        s20x20,
        s22x22,
        s24x24,
        s26x26
    }

    public enum ElledorPdf417EncodingMode
    {
        Text,
        Numeric,
        Binary
    }

    public enum ElledorPdf417ErrorsCorrectionLevel
    {
        Automatic,
        Level0,
        Level1,
        Level2,
        Level3,
        Level4,
        Level5,
        Level6,
        Level7,
        Level8
    }

    public enum ElledorQRCodeErrorCorrectionLevel
    {
        Level1,
        Level2,
        Level3,
        Level4
    }

    public enum ElledorQRCodeSize
    {
        Automatic,
        v1,
        v2,
        v3,
        v4,
        v5,
        v6,
        v7,
        v8,
        v9,
        v10
    }
}
