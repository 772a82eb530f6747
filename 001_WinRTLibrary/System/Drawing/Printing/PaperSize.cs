/*
 * Maps page dimensions to Windows printing media sizes through a fixed table that pairs each
 * PrintMediaSize with a PaperKind, a width and a height. The PaperSizes getter builds the table on
 * first read and caches it in a static field. Collect drops that cache, so the next read rebuilds
 * it. GetPrintMediaSize walks the cached table twice: first for an exact width and height match,
 * then for a swapped match that reports landscape. If neither matches, it falls back to IsoA4.
 * Instances cannot change once constructed, and every public constructor tags a size as
 * PrinterCustom.
 */
using System;
using System.Collections.Generic;
using Windows.Graphics.Printing;

namespace System.Drawing.Printing
{
	#region PaperSize

	/// <summary>
	/// One paper entry. All fields are readonly and set only by the constructors, so a table row
	/// can be handed to any caller without being altered.
	/// </summary>
	public class PaperSize
	{
        #region Fields
        /// <summary>
        /// Windows media identifier that GetPrintMediaSize returns; it is PrinterCustom for every
        /// size built through a public constructor.
        /// </summary>
        public readonly PrintMediaSize MediaSize;
		public readonly PaperKind Kind;
        /// <summary>
        /// Width and height must use the same unit as the page rectangle given to
        /// GetPrintMediaSize, which compares them for exact equality. The table gives Letter as 850
        /// by 1100, that is, hundredths of an inch.
        /// </summary>
        public readonly double Width;
		public readonly double Height;
        #endregion

        #region Methods
        /// <summary>
        /// Cached table; null until PaperSizes is first read, and null again after Collect.
        /// </summary>
        private static List<PaperSize> paperSizes = null;
        /// <summary>
        /// Drops the cached table so the next PaperSizes read builds a fresh one, which also
        /// discards any entries callers added to the old list.
        /// </summary>
        public static void Collect()
        {
            paperSizes = null;
        }
		public static List<PaperSize> PaperSizes
		{
			get
			{
				// The table is built only on the first read after startup or after Collect.
				if (paperSizes == null)
				{
                    // This local list shadows the static field, so the field stays null until
                    // every row is added and a reader never gets a half-filled table.
                    List<PaperSize> paperSizes = new List<PaperSize>();
					// Rows have width not above height, except the Rotated entries, which swap the
					// pair (A4 827 x 1169 against A4Rotated 1169 x 827). Order matters because
					// lookups return the first match.
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoA2,		    PaperKind.A2,							    1654, 2339));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoA3,		    PaperKind.A3,							    1169, 1654));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoA3Extra,	PaperKind.A3Extra,						    1268, 1752));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoA3Rotated,	PaperKind.A3Rotated,					    1654, 1169));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoA4,		    PaperKind.A4,							    827,  1169));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoA4Extra,	PaperKind.A4Extra,						    927,  1269));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoA4Rotated,	PaperKind.A4Rotated,					    1169, 827));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoA5,		    PaperKind.A5,							    583,  827));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoA5Extra,	PaperKind.A5Extra,						    685,  925));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoA5Rotated,	PaperKind.A5Rotated,					    827,  583));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoA6,		    PaperKind.A6,							    413,  583));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoA6Rotated,	PaperKind.A6Rotated,					    583,  413));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoB4,		    PaperKind.IsoB4,						    984,  1390));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoB5Extra,	PaperKind.B5Extra,						    791,  1087));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoC3Envelope,	PaperKind.C3Envelope,					    1276, 1803));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoC4Envelope,	PaperKind.C4Envelope,					    902,  1276));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoC5Envelope,	PaperKind.C5Envelope,					    638,  902));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoC6Envelope,	PaperKind.C6Envelope,					    449,  638));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoDLEnvelope,	PaperKind.DLEnvelope,					    433,  866));
					paperSizes.Add(new PaperSize(PrintMediaSize.JisB4Rotated,	PaperKind.B4JisRotated,					    1433, 1012));
					paperSizes.Add(new PaperSize(PrintMediaSize.JisB5Rotated,	PaperKind.B5JisRotated,					    1012, 717));
					paperSizes.Add(new PaperSize(PrintMediaSize.JisB6,		    PaperKind.B6Jis,						    504, 717));
					paperSizes.Add(new PaperSize(PrintMediaSize.JisB6Rotated,	PaperKind.B6JisRotated,					    717, 504));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmerica10x11,		 PaperKind.Standard10x11,		    1000, 1100));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmerica10x14,		 PaperKind.Standard10x14,		    1000, 1400));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmerica11x17,		 PaperKind.Standard11x17,		    1100, 1700));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmerica9x11,		 PaperKind.Standard9x11,		    900,  1100));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaCSheet,		 PaperKind.CSheet,				    1700, 2200));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaDSheet,		 PaperKind.DSheet,				    2200, 3400));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaESheet,		 PaperKind.ESheet,				    3400, 4400));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaExecutive,	 PaperKind.Executive,			    725,  1050));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaGermanLegalFanfold, PaperKind.GermanLegalFanfold,   850,  1300));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaGermanStandardFanfold, PaperKind.GermanStandardFanfold, 850, 1200));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaLegal,		 PaperKind.Legal,				    850,  1400));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaLegalExtra,	 PaperKind.LegalExtra,			    950,  1500));
					// Letter and Note share 850 x 1100, so an exact lookup of that size returns
					// NorthAmericaLetter because it comes first. In the same way, Standard11x17
					// wins over Tabloid at 1100 x 1700, and IsoC3Envelope wins over Prc10Envelope
					// at 1276 x 1803.
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaLetter,		 PaperKind.Letter,				    850,  1100));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaLetterExtra, PaperKind.LetterExtra,			950,  1200));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaLetterPlus,	 PaperKind.LetterPlus,			    850,  1269));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaLetterRotated, PaperKind.LetterRotated,		1100, 850));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaMonarchEnvelope, PaperKind.MonarchEnvelope,	    387,  750));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaNote,		 PaperKind.Note,				    850,  1100));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaNumber9Envelope, PaperKind.Number9Envelope,	    387, 887));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaNumber10Envelope, PaperKind.Number10Envelope,	412, 950));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaNumber11Envelope, PaperKind.Number11Envelope,	450, 1037));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaNumber12Envelope, PaperKind.Number12Envelope,	475, 1100));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaNumber14Envelope, PaperKind.Number14Envelope,	500, 1150));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaPersonalEnvelope, PaperKind.PersonalEnvelope,	362, 650));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaQuarto,		 PaperKind.Quarto,				    846, 1083));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaStatement,	 PaperKind.Statement,			    550, 850));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaSuperA,		 PaperKind.APlus,				    894, 1402));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaSuperB,		 PaperKind.BPlus,				    1201, 1917));
					paperSizes.Add(new PaperSize(PrintMediaSize.NorthAmericaTabloid,	 PaperKind.Tabloid,				    1100, 1700));
					paperSizes.Add(new PaperSize(PrintMediaSize.OtherMetricA4Plus,		 PaperKind.A4Plus,				    827, 1299));
					paperSizes.Add(new PaperSize(PrintMediaSize.OtherMetricFolio,		 PaperKind.Folio,				    850, 1300));
					paperSizes.Add(new PaperSize(PrintMediaSize.OtherMetricInviteEnvelope, PaperKind.InviteEnvelope,		866, 866));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc16K,					 PaperKind.Prc16K,				    575, 846));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc16KRotated,			 PaperKind.Prc16KRotated,		    846, 575));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc32K,				 PaperKind.Prc32K,				    382, 594));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc32KRotated,		 PaperKind.Prc32KRotated,		    594, 382));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc1Envelope,		 PaperKind.PrcEnvelopeNumber1,   402,  650));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc1EnvelopeRotated, PaperKind.PrcEnvelopeNumber1Rotated, 650, 402));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc2Envelope,		 PaperKind.PrcEnvelopeNumber2,   402,  693));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc2EnvelopeRotated, PaperKind.PrcEnvelopeNumber2Rotated, 693, 402));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc3Envelope,		 PaperKind.PrcEnvelopeNumber3,   492,  693));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc3EnvelopeRotated, PaperKind.PrcEnvelopeNumber3Rotated, 693, 492));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc4Envelope,		 PaperKind.PrcEnvelopeNumber4,   433,  819));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc4EnvelopeRotated, PaperKind.PrcEnvelopeNumber4Rotated, 819, 433));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc5Envelope,		 PaperKind.PrcEnvelopeNumber5,   433,  866));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc5EnvelopeRotated, PaperKind.PrcEnvelopeNumber5Rotated, 866, 433));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc6Envelope,		 PaperKind.PrcEnvelopeNumber6,   472,  906));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc6EnvelopeRotated, PaperKind.PrcEnvelopeNumber6Rotated, 906, 472));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc7Envelope,		 PaperKind.PrcEnvelopeNumber7,   630,  906));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc7EnvelopeRotated, PaperKind.PrcEnvelopeNumber7Rotated, 906, 630));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc8Envelope,		 PaperKind.PrcEnvelopeNumber8,   472,  1217));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc8EnvelopeRotated, PaperKind.PrcEnvelopeNumber8Rotated, 1217, 472));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc9Envelope,		 PaperKind.PrcEnvelopeNumber9,   902,  1276));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc9EnvelopeRotated, PaperKind.PrcEnvelopeNumber9Rotated, 1276, 902));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc10Envelope,	 PaperKind.PrcEnvelopeNumber10,	    1276, 1803));
					paperSizes.Add(new PaperSize(PrintMediaSize.Prc10EnvelopeRotated, PaperKind.PrcEnvelopeNumber10Rotated, 1803, 1276));
					paperSizes.Add(new PaperSize(PrintMediaSize.IsoB5Envelope,				PaperKind.B5Envelope,		693, 984));
					paperSizes.Add(new PaperSize(PrintMediaSize.JisB4,				PaperKind.B4JisRotated,		1012, 1433));
					paperSizes.Add(new PaperSize(PrintMediaSize.JisB5,				PaperKind.B5JisRotated,		717, 1012));
					paperSizes.Add(new PaperSize(PrintMediaSize.JapanDoubleHagakiPostcard,		PaperKind.JapaneseDoublePostcard, 583, 787));
					// Publishes the completed list to the static cache in a single assignment.
					PaperSize.paperSizes = paperSizes;
                }
				// Returns the cached list object itself, so additions or removals by any caller
				// affect every later lookup until Collect runs.
				return PaperSize.paperSizes;
			}
		}

        /// <summary>
        /// Finds the media size for a page rectangle and may set orientation to Landscape. On an
        /// exact match or on the A4 fallback, orientation keeps the value the caller passed in.
        /// </summary>
        public static PrintMediaSize GetPrintMediaSize(Stimulsoft.Base.Drawing.RectangleD pageRect, ref PrintOrientation orientation)
        {
            var paperSizes = PaperSize.PaperSizes;

            // First pass looks for an exact width and height. A page of 827 x 1169 returns IsoA4,
            // and 1169 x 827 returns IsoA4Rotated with orientation untouched, because a rotated
            // row matches it directly.
            for (int index = 0; index < paperSizes.Count; index++)
            {
                PaperSize paperSize = paperSizes[index];

                // Comparison is exact double equality, so a page of 827.5 x 1169 matches nothing
                // in either pass and ends at the IsoA4 fallback.
                if (pageRect.Width == paperSize.Width && pageRect.Height == paperSize.Height)
                {
                    return paperSize.MediaSize;
                }
            }

            // Second pass runs only when no row matched directly; it tries the swapped pair, which
            // covers sizes that have no rotated row of their own.
            for (int index = 0; index < paperSizes.Count; index++)
            {
                PaperSize paperSize = paperSizes[index];

                // Example: a 1700 x 1100 page has no exact row, but swapped it equals
                // Standard11x17 (1100 x 1700), which comes before Tabloid, so NorthAmerica11x17 is
                // returned with Landscape.
                if (pageRect.Width == paperSize.Height && pageRect.Height == paperSize.Width)
                {
                    // This is the only place the method writes orientation.
                    orientation = PrintOrientation.Landscape;
                    return paperSize.MediaSize;
                }
            }

            // Fallback when neither pass matches, including a zero-sized rectangle; orientation is
            // left unchanged.
            return PrintMediaSize.IsoA4;
        }
        #endregion

		/// <summary>
		/// Returns the PaperKind name only, so sizes built by the first two constructors all print
		/// Custom, whatever their dimensions.
		/// </summary>
		public override String ToString()
		{
            return Kind.ToString();		
        }

		/// <summary>
		/// Custom entry whose Width and Height stay at 0.
		/// </summary>
		public PaperSize()
		{
			this.MediaSize = PrintMediaSize.PrinterCustom;
            this.Kind = PaperKind.Custom;
		}

		/// <summary>
		/// Custom size with explicit dimensions; both MediaSize and Kind mark it as custom.
		/// </summary>
		public PaperSize(double width, double height)
		{
            this.MediaSize = PrintMediaSize.PrinterCustom;
			this.Kind = PaperKind.Custom;
            this.Width = width;
			this.Height = height;
		}

        /// <summary>
        /// Keeps a caller-chosen PaperKind but still marks MediaSize as PrinterCustom; only the
        /// internal constructor assigns a named media size.
        /// </summary>
        public PaperSize(PaperKind kind, double width, double height)
        {
            this.MediaSize = PrintMediaSize.PrinterCustom;
            this.Kind = kind;
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// Used by the PaperSizes table to pair each Windows media size with its PaperKind and
        /// dimensions.
        /// </summary>
        internal PaperSize(PrintMediaSize mediaSize, PaperKind kind, double width, double height)
        {
            this.MediaSize = mediaSize;
            this.Kind = kind;
            this.Width = width;
            this.Height = height;
        }
    }

	#endregion
}
