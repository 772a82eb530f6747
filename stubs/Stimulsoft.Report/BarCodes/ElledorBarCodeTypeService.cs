// Stand-in for the report engine: the kind of a bar code and its settings (plain data; draws no bars).
using System;
using System.Drawing;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.BarCodes
{
    /// <summary>
    /// The kind of a bar code with the settings of that kind (public properties, read and written by name).
    /// </summary>
    public abstract class ElledorBarCodeTypeService : ICloneable
    {
        #region Fields
        /// <summary>
        /// The settings that a bar code kind may have, in the order the bar code editor lists them.
        /// </summary>
        public static readonly string[] PropertyNames =
        {
            "AspectRatio", "AutoDataColumns", "AutoDataRows", "Checksum", "CheckSum1", "CheckSum2", "DataColumns",
            "DataRows", "EncodingMode", "EncodingType", "ErrorCorrectionLevel", "Height", "MatrixSize", "Module",
            "PrintVerticalBars", "Ratio", "RatioY", "ShowQuietZoneIndicator", "Space", "SupplementCode",
            "SupplementType", "UseRectangularSymbols", "AddClearZone", "CheckSum"
        };
        #endregion

        #region Properties
        public abstract ElledorBarCodeId BarCodeId { get; }

        /// <summary>
        /// Gets or sets the width of the narrowest bar, in hundredths of inch.
        /// </summary>
        public float Module { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns, for each name of PropertyNames, whether this kind has that setting.
        /// </summary>
        public Visibility[] GetVisibleProperties()
        {
            var visibles = new Visibility[PropertyNames.Length];
            for (int index = 0; index < PropertyNames.Length; index++)
            {
                visibles[index] = this.GetType().GetProperty(PropertyNames[index]) != null ? Visibility.Visible : Visibility.Collapsed;
            }
            return visibles;
        }

        /// <summary>
        /// Draws the bar code: the stand-in has no bar code engine and draws nothing.
        /// </summary>
        public virtual void Draw(Canvas canvas, ElledorBarCode barCode, RectangleF rect)
        {
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        #region Constructor
        protected ElledorBarCodeTypeService()
        {
            this.Module = 20f;
        }
        #endregion
    }

    /// <summary>
    /// A bar code of bars of one height.
    /// </summary>
    public abstract class ElledorLinearBarCodeType : ElledorBarCodeTypeService
    {
        #region Properties
        /// <summary>
        /// Gets or sets the height of the bars, as a factor of the default height.
        /// </summary>
        public float Height { get; set; }
        #endregion

        #region Constructor
        protected ElledorLinearBarCodeType()
        {
            this.Height = 1f;
        }
        #endregion
    }

    public abstract class ElledorRatioBarCodeType : ElledorLinearBarCodeType
    {
        #region Properties
        /// <summary>
        /// Gets or sets the ratio of the wide bars to the narrow ones.
        /// </summary>
        public float Ratio { get; set; }
        #endregion

        #region Constructor
        protected ElledorRatioBarCodeType()
        {
            this.Ratio = 2.2f;
        }
        #endregion
    }

    public abstract class ElledorCheckSumBarCodeType : ElledorRatioBarCodeType
    {
        #region Properties
        public ElledorCheckSum CheckSum { get; set; }
        #endregion
    }

    public abstract class ElledorPlesseyCheckSumBarCodeType : ElledorRatioBarCodeType
    {
        #region Properties
        public ElledorPlesseyCheckSum CheckSum1 { get; set; }

        public ElledorPlesseyCheckSum CheckSum2 { get; set; }
        #endregion

        #region Constructor
        protected ElledorPlesseyCheckSumBarCodeType()
        {
            this.CheckSum1 = ElledorPlesseyCheckSum.Modulo10;
        }
        #endregion
    }

    public abstract class ElledorEanBarCodeType : ElledorLinearBarCodeType
    {
        #region Properties
        public bool ShowQuietZoneIndicator { get; set; }

        public string SupplementCode { get; set; }

        public ElledorEanSupplementType SupplementType { get; set; }
        #endregion

        #region Constructor
        protected ElledorEanBarCodeType()
        {
            this.ShowQuietZoneIndicator = true;
            this.SupplementCode = string.Empty;
        }
        #endregion
    }

    public abstract class ElledorPostalBarCodeType : ElledorLinearBarCodeType
    {
        #region Properties
        /// <summary>
        /// Gets or sets the space between the bars, in hundredths of inch.
        /// </summary>
        public float Space { get; set; }
        #endregion

        #region Constructor
        protected ElledorPostalBarCodeType()
        {
            this.Space = 10f;
        }
        #endregion
    }

    public abstract class ElledorCode93BaseBarCodeType : ElledorLinearBarCodeType
    {
        #region Properties
        public bool ShowQuietZoneIndicator { get; set; }

        public ElledorCheckSum Checksum { get; set; }
        #endregion
    }

    public sealed class ElledorAustraliaPost4StateBarCodeType : ElledorPostalBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.AustraliaPost4StateBarCode; } }
    }

    public sealed class ElledorRoyalMail4StateBarCodeType : ElledorPostalBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.RoyalMail4StateBarCode; } }
    }

    public sealed class ElledorDutchKIXBarCodeType : ElledorPostalBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.DutchKIXBarCode; } }
    }

    public sealed class ElledorPostnetBarCodeType : ElledorPostalBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.PostnetBarCode; } }
    }

    public sealed class ElledorCode11BarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Code11BarCode; } }

        public ElledorCheckSum CheckSum { get; set; }
    }

    public sealed class ElledorCode128aBarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Code128aBarCode; } }
    }

    public sealed class ElledorCode128bBarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Code128bBarCode; } }
    }

    public sealed class ElledorCode128cBarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Code128cBarCode; } }
    }

    public sealed class ElledorCode128AutoBarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Code128AutoBarCode; } }
    }

    public sealed class ElledorEAN128aBarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.EAN128aBarCode; } }
    }

    public sealed class ElledorEAN128bBarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.EAN128bBarCode; } }
    }

    public sealed class ElledorEAN128cBarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.EAN128cBarCode; } }
    }

    public sealed class ElledorEAN128AutoBarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.EAN128AutoBarCode; } }
    }

    public sealed class ElledorPharmacodeBarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.PharmacodeBarCode; } }
    }

    public sealed class ElledorUpcSup2BarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.UpcSup2BarCode; } }
    }

    public sealed class ElledorUpcSup5BarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.UpcSup5BarCode; } }
    }

    public sealed class ElledorCode39BarCodeType : ElledorCheckSumBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Code39BarCode; } }
    }

    public sealed class ElledorCode39ExtBarCodeType : ElledorCheckSumBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Code39ExtBarCode; } }
    }

    public sealed class ElledorInterleaved2of5BarCodeType : ElledorCheckSumBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Interleaved2of5BarCode; } }
    }

    public sealed class ElledorStandard2of5BarCodeType : ElledorCheckSumBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Standard2of5BarCode; } }
    }

    public sealed class ElledorCode93BarCodeType : ElledorCode93BaseBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Code93BarCode; } }
    }

    public sealed class ElledorCode93ExtBarCodeType : ElledorCode93BaseBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Code93ExtBarCode; } }
    }

    public sealed class ElledorCodabarBarCodeType : ElledorRatioBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.CodabarBarCode; } }
    }

    public sealed class ElledorITF14BarCodeType : ElledorRatioBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.ITF14BarCode; } }

        public bool PrintVerticalBars { get; set; }
    }

    public sealed class ElledorMsiBarCodeType : ElledorPlesseyCheckSumBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.MsiBarCode; } }
    }

    public sealed class ElledorPlesseyBarCodeType : ElledorPlesseyCheckSumBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.PlesseyBarCode; } }
    }

    public sealed class ElledorFIMBarCodeType : ElledorLinearBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.FIMBarCode; } }

        public bool AddClearZone { get; set; }
    }

    public sealed class ElledorEAN13BarCodeType : ElledorEanBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.EAN13BarCode; } }
    }

    public sealed class ElledorEAN8BarCodeType : ElledorEanBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.EAN8BarCode; } }
    }

    public sealed class ElledorIsbn10BarCodeType : ElledorEanBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Isbn10BarCode; } }
    }

    public sealed class ElledorIsbn13BarCodeType : ElledorEanBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Isbn13BarCode; } }
    }

    public sealed class ElledorJan13BarCodeType : ElledorEanBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Jan13BarCode; } }
    }

    public sealed class ElledorJan8BarCodeType : ElledorEanBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Jan8BarCode; } }
    }

    public sealed class ElledorUpcABarCodeType : ElledorEanBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.UpcABarCode; } }
    }

    public sealed class ElledorUpcEBarCodeType : ElledorEanBarCodeType
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.UpcEBarCode; } }
    }

    public sealed class ElledorDataMatrixBarCodeType : ElledorBarCodeTypeService
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.DataMatrixBarCode; } }

        public ElledorDataMatrixEncodingType EncodingType { get; set; }

        public ElledorDataMatrixSize MatrixSize { get; set; }

        public bool UseRectangularSymbols { get; set; }
    }

    public sealed class ElledorQRCodeBarCodeType : ElledorBarCodeTypeService
    {
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.QRCodeBarCode; } }

        public ElledorQRCodeErrorCorrectionLevel ErrorCorrectionLevel { get; set; }

        public ElledorQRCodeSize MatrixSize { get; set; }
    }

    public sealed class ElledorPdf417BarCodeType : ElledorBarCodeTypeService
    {
        #region Properties
        public override ElledorBarCodeId BarCodeId { get { return ElledorBarCodeId.Pdf417BarCode; } }

        public float AspectRatio { get; set; }

        public bool AutoDataColumns { get; set; }

        public bool AutoDataRows { get; set; }

        public int DataColumns { get; set; }

        public int DataRows { get; set; }

        public ElledorPdf417EncodingMode EncodingMode { get; set; }

        public ElledorPdf417ErrorsCorrectionLevel ErrorCorrectionLevel { get; set; }

        /// <summary>
        /// Gets or sets the height of a row, as a count of modules.
        /// </summary>
        public int RatioY { get; set; }
        #endregion

        #region Constructor
        public ElledorPdf417BarCodeType()
        {
            this.AspectRatio = 0.5f;
            this.AutoDataColumns = true;
            this.AutoDataRows = true;
            this.DataColumns = 8;
            this.DataRows = 20;
            this.RatioY = 3;
        }
        #endregion
    }
}
