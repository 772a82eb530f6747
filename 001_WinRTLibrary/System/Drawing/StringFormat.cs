/*
 * Holds two alignment values and format flags in public fields, with no logic.
 */
namespace System.Drawing
{
    public class StringFormat
    {
        public StringAlignment Alignment;
        public StringAlignment LineAlignment;
        public StringFormatFlags FormatFlags;

        public StringFormat()
        {
        }
    }
}
