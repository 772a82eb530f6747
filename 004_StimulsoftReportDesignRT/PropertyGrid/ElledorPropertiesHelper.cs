/*
 * Supplies the property grid with one descriptor object per editable property, through a
 * parameterless factory method for each member of IElledorPropertiesHelper. Each method either
 * constructs a new object from the PropertiesObject namespace, passing an ElledorPropertyObjectId
 * member, a display string and sometimes positional flags or an editor tab, or returns null. The
 * object type chosen fixes the kind of value edited: bool, string, enum, expression, data column,
 * color, float, brush, char, int, double, image, text, date, decimal, cap, guid, long, min/max
 * size, time, or a composite built with no arguments. The class holds no fields, so calls share no
 * state and need no order, and each non-null result is a fresh instance.
 */
using System;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Design.RT.PropertyGrid
{
    /// <summary>
    /// Internal and sealed, so only this assembly can create it and no subclass can replace a
    /// factory. With no fields and no explicit constructor, one instance can serve any number of
    /// callers. A new factory method is reachable through the interface only once
    /// IElledorPropertiesHelper declares a matching member.
    /// </summary>
    internal sealed class ElledorPropertiesHelper: IElledorPropertiesHelper
    {
        #region Oracle specification properties

        #region IElledorPropertiesHelper.OracleEnlist
        public IElledorPropertyObject OracleEnlist()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.OracleIntegratedSecurity
        public IElledorPropertyObject OracleIntegratedSecurity()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.OracleOmitOracleConnectionName
        public IElledorPropertyObject OracleOmitOracleConnectionName()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.OraclePersistSecurityInfo
        public IElledorPropertyObject OraclePersistSecurityInfo()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.OraclePooling
        public IElledorPropertyObject OraclePooling()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.OracleUnicode
        public IElledorPropertyObject OracleUnicode()
        {
            return null;
        }
        #endregion

        #endregion

        #region IElledorPropertiesHelper.AllowApplyBorderColor
        /// <summary>
        /// Two-argument bool form: every setting besides the id and the display string comes from
        /// that constructor. Display strings here are literals, so renaming an
        /// ElledorPropertyObjectId member leaves the string as it was; in this method the string
        /// matches the id name.
        /// </summary>
        public IElledorPropertyObject AllowApplyBorderColor()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowApplyBorderColor, "AllowApplyBorderColor");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowApplyBrush
        /// <summary>
        /// Same two-argument form as AllowApplyBorderColor. AllowUseBrush further down is a
        /// separate descriptor with its own id and string, not an alias of this one.
        /// </summary>
        public IElledorPropertyObject AllowApplyBrush()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowApplyBrush, "AllowApplyBrush");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowApplyStyle
        /// <summary>
        /// Built like AllowApplyBorderColor; a new object is made on every call, so changes a
        /// caller makes to it do not reach later results.
        /// </summary>
        public IElledorPropertyObject AllowApplyStyle()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowApplyStyle, "AllowApplyStyle");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowHtmlTags
        /// <summary>
        /// Passes the four flags false, true, false, false explicitly instead of using the
        /// two-argument form. Thirteen bool factories share exactly this pattern: AllowHtmlTags,
        /// AspectRatio, AutoScale, BottomSide, LeftSide, Linked, Locked, LogarithmicScale,
        /// RightSide, ShowLabelText, Stretch, TopSide and WordWrap.
        /// </summary>
        public IElledorPropertyObject AllowHtmlTags()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowHtmlTags, "AllowHtmlTags", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.AllowUseBackColor
        /// <summary>
        /// First of the twelve AllowUse factories, which run through AllowUseVertAlignment; each
        /// uses the two-argument form with a string equal to its id name.
        /// </summary>
        public IElledorPropertyObject AllowUseBackColor()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowUseBackColor, "AllowUseBackColor");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowUseBorderFormatting
        /// <summary>
        /// Separate from the AllowUseBorderSides switches below; each AllowUse descriptor carries
        /// its own id, so the grid can hold several of them for one object.
        /// </summary>
        public IElledorPropertyObject AllowUseBorderFormatting()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowUseBorderFormatting, "AllowUseBorderFormatting");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowUseBorderSides
        /// <summary>
        /// Distinct from AllowUseBorderSidesFromLocation; each has its own id and string, so
        /// changing one leaves the other untouched.
        /// </summary>
        public IElledorPropertyObject AllowUseBorderSides()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowUseBorderSides, "AllowUseBorderSides");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowUseBorderSidesFromLocation
        /// <summary>
        /// Longest id in the AllowUse run; its string is typed out by hand to match the id, since
        /// nothing here derives one from the other.
        /// </summary>
        public IElledorPropertyObject AllowUseBorderSidesFromLocation()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowUseBorderSidesFromLocation, "AllowUseBorderSidesFromLocation");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowUseBrush
        /// <summary>
        /// Two-argument form; see AllowApplyBrush for the related but separate descriptor.
        /// </summary>
        public IElledorPropertyObject AllowUseBrush()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowUseBrush, "AllowUseBrush");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowUseFont
        /// <summary>
        /// Two-argument bool descriptor; the Font factory near the end of the class builds the
        /// composite font descriptor itself.
        /// </summary>
        public IElledorPropertyObject AllowUseFont()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowUseFont, "AllowUseFont");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowUseForeColor
        /// <summary>
        /// Two-argument bool descriptor; the color it refers to is edited through the separate
        /// ForeColor color factory.
        /// </summary>
        public IElledorPropertyObject AllowUseForeColor()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowUseForeColor, "AllowUseForeColor");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowUseHorAlignment
        /// <summary>
        /// Paired by name with AllowUseVertAlignment; both use the two-argument form and are
        /// independent of the HorAlignment and VertAlignment enum factories.
        /// </summary>
        public IElledorPropertyObject AllowUseHorAlignment()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowUseHorAlignment, "AllowUseHorAlignment");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowUseImage
        /// <summary>
        /// Two-argument bool descriptor; image sources themselves come from the Image, ImageData,
        /// ImageURL and DataColumn image factories.
        /// </summary>
        public IElledorPropertyObject AllowUseImage()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowUseImage, "AllowUseImage");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowUseTextBrush
        /// <summary>
        /// Two-argument form; TextBrush among the brush factories is the separate descriptor for
        /// the brush value.
        /// </summary>
        public IElledorPropertyObject AllowUseTextBrush()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowUseTextBrush, "AllowUseTextBrush");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowUseTextOptions
        /// <summary>
        /// Two-argument form; the TextOptions factory near the end builds the composite descriptor
        /// for the options themselves.
        /// </summary>
        public IElledorPropertyObject AllowUseTextOptions()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowUseTextOptions, "AllowUseTextOptions");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowUseVertAlignment
        /// <summary>
        /// Last of the twelve AllowUse factories; its partner is AllowUseHorAlignment.
        /// </summary>
        public IElledorPropertyObject AllowUseVertAlignment()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowUseVertAlignment, "AllowUseVertAlignment");
        }
        #endregion

        #region IElledorPropertiesHelper.AspectRatio
        /// <summary>
        /// Uses the false, true, false, false flag pattern of AllowHtmlTags; Ratio further down is
        /// a separate bool descriptor built with the two-argument form.
        /// </summary>
        public IElledorPropertyObject AspectRatio()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AspectRatio, "AspectRatio", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.AutoLocalizeReportOnRun
        /// <summary>
        /// Two-argument bool form with a string equal to the id name.
        /// </summary>
        public IElledorPropertyObject AutoLocalizeReportOnRun()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AutoLocalizeReportOnRun, "AutoLocalizeReportOnRun");
        }
        #endregion

        #region IElledorPropertiesHelper.AutoScale
        /// <summary>
        /// Flag pattern false, true, false, false, as in AllowHtmlTags.
        /// </summary>
        public IElledorPropertyObject AutoScale()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AutoScale, "AutoScale", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.AutoWidth
        /// <summary>
        /// Bool descriptor shown as "AutoWidth". TableAutoWidth among the enum factories shows the
        /// same string but builds an enum descriptor with id TableAutoWidth, so the string alone
        /// cannot tell them apart.
        /// </summary>
        public IElledorPropertyObject AutoWidth()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AutoWidth, "AutoWidth");
        }
        #endregion

        #region IElledorPropertiesHelper.BoolDialogInfoKey
        /// <summary>
        /// Shows "Key" rather than the method name, with flags false, false, false, true, a pattern
        /// no other bool factory uses. The typed DialogInfoKey factories for string, char, double,
        /// date, decimal, guid, long and time also show "Key"; they differ only in id and object
        /// type. For example, BoolDialogInfoKey and StringDialogInfoKey both yield "Key", under ids
        /// BoolDialogInfoKey and StringDialogInfoKey.
        /// </summary>
        public IElledorPropertyObject BoolDialogInfoKey()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(
                ElledorPropertyObjectId.BoolDialogInfoKey,
                "Key",
                false,
                false,
                false,
                true);
        }
        #endregion

        #region IElledorPropertiesHelper.BottomSide
        /// <summary>
        /// One of four side switches, with LeftSide, RightSide and TopSide; all four pass false,
        /// true, false, false, so a change to one usually belongs in all four.
        /// </summary>
        public IElledorPropertyObject BottomSide()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.BottomSide, "BottomSide", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.CacheAllData
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject CacheAllData()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.CacheAllData, "CacheAllData");
        }
        #endregion

        #region IElledorPropertiesHelper.CalcInvisible
        /// <summary>
        /// Two-argument bool form with matching id and string.
        /// </summary>
        public IElledorPropertyObject CalcInvisible()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.CalcInvisible, "CalcInvisible");
        }
        #endregion

        #region IElledorPropertiesHelper.CanBreak
        /// <summary>
        /// CanBreak, CanGrow and CanShrink here have their own ids, separate from the Header and
        /// Footer variants further down.
        /// </summary>
        public IElledorPropertyObject CanBreak()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.CanBreak, "CanBreak");
        }
        #endregion

        #region IElledorPropertiesHelper.CanGrow
        /// <summary>
        /// Two-argument form, built like CanBreak.
        /// </summary>
        public IElledorPropertyObject CanGrow()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.CanGrow, "CanGrow");
        }
        #endregion

        #region IElledorPropertiesHelper.CanShrink
        /// <summary>
        /// Two-argument form, built like CanBreak.
        /// </summary>
        public IElledorPropertyObject CanShrink()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.CanShrink, "CanShrink");
        }
        #endregion

        #region IElledorPropertiesHelper.ContinuousText
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject ContinuousText()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ContinuousText, "ContinuousText");
        }
        #endregion

        #region IElledorPropertiesHelper.ConvertNulls
        /// <summary>
        /// Builds only the descriptor for this switch; no value is converted in this class.
        /// </summary>
        public IElledorPropertyObject ConvertNulls()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ConvertNulls, "ConvertNulls");
        }
        #endregion

        #region IElledorPropertiesHelper.DockableTable
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject DockableTable()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.DockableTable, "DockableTable");
        }
        #endregion

        #region IElledorPropertiesHelper.Editable
        /// <summary>
        /// Two-argument bool form; independent of Enabled and Locked, which have their own ids.
        /// </summary>
        public IElledorPropertyObject Editable()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.Editable, "Editable");
        }
        #endregion

        #region IElledorPropertiesHelper.Enabled
        /// <summary>
        /// Two-argument bool form; Visible and Printable further down are separate switches.
        /// </summary>
        public IElledorPropertyObject Enabled()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.Enabled, "Enabled");
        }
        #endregion

        #region IElledorPropertiesHelper.ExportAsImage
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject ExportAsImage()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ExportAsImage, "ExportAsImage");
        }
        #endregion

        #region IElledorPropertiesHelper.FilterOn
        /// <summary>
        /// Bool switch; FilterEngine among the enum factories and the composite Filters factory are
        /// separate descriptors.
        /// </summary>
        public IElledorPropertyObject FilterOn()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.FilterOn, "FilterOn");
        }
        #endregion

        #region IElledorPropertiesHelper.FixedWidth
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject FixedWidth()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.FixedWidth, "FixedWidth");
        }
        #endregion

        #region IElledorPropertiesHelper.FooterCanBreak
        /// <summary>
        /// The Footer-prefixed switches (CanBreak, CanGrow, CanShrink, PrintAtBottom, PrintIfEmpty,
        /// PrintOnAllPages) mirror the Header-prefixed ones after them; each has its own id and a
        /// string equal to that id.
        /// </summary>
        public IElledorPropertyObject FooterCanBreak()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.FooterCanBreak, "FooterCanBreak");
        }
        #endregion

        #region IElledorPropertiesHelper.FooterCanGrow
        /// <summary>
        /// Footer counterpart of CanGrow, with its own id.
        /// </summary>
        public IElledorPropertyObject FooterCanGrow()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.FooterCanGrow, "FooterCanGrow");
        }
        #endregion

        #region IElledorPropertiesHelper.FooterCanShrink
        /// <summary>
        /// Footer counterpart of CanShrink, with its own id.
        /// </summary>
        public IElledorPropertyObject FooterCanShrink()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.FooterCanShrink, "FooterCanShrink");
        }
        #endregion

        #region IElledorPropertiesHelper.FooterPrintAtBottom
        /// <summary>
        /// Footer counterpart of PrintAtBottom; HeaderPrintAtBottom is the matching header switch.
        /// </summary>
        public IElledorPropertyObject FooterPrintAtBottom()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.FooterPrintAtBottom, "FooterPrintAtBottom");
        }
        #endregion

        #region IElledorPropertiesHelper.FooterPrintIfEmpty
        /// <summary>
        /// Footer counterpart of PrintIfEmpty.
        /// </summary>
        public IElledorPropertyObject FooterPrintIfEmpty()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.FooterPrintIfEmpty, "FooterPrintIfEmpty");
        }
        #endregion

        #region IElledorPropertiesHelper.FooterPrintOnAllPages
        /// <summary>
        /// Footer counterpart of PrintOnAllPages.
        /// </summary>
        public IElledorPropertyObject FooterPrintOnAllPages()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.FooterPrintOnAllPages, "FooterPrintOnAllPages");
        }
        #endregion

        #region IElledorPropertiesHelper.GrowToHeight
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject GrowToHeight()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.GrowToHeight, "GrowToHeight");
        }
        #endregion

        #region IElledorPropertiesHelper.HeaderCanBreak
        /// <summary>
        /// Header mirror of FooterCanBreak, built the same way under its own id.
        /// </summary>
        public IElledorPropertyObject HeaderCanBreak()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.HeaderCanBreak, "HeaderCanBreak");
        }
        #endregion

        #region IElledorPropertiesHelper.HeaderCanGrow
        /// <summary>
        /// Header mirror of FooterCanGrow.
        /// </summary>
        public IElledorPropertyObject HeaderCanGrow()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.HeaderCanGrow, "HeaderCanGrow");
        }
        #endregion

        #region IElledorPropertiesHelper.HeaderCanShrink
        /// <summary>
        /// Header mirror of FooterCanShrink.
        /// </summary>
        public IElledorPropertyObject HeaderCanShrink()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.HeaderCanShrink, "HeaderCanShrink");
        }
        #endregion

        #region IElledorPropertiesHelper.HeaderPrintAtBottom
        /// <summary>
        /// Header mirror of FooterPrintAtBottom.
        /// </summary>
        public IElledorPropertyObject HeaderPrintAtBottom()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.HeaderPrintAtBottom, "HeaderPrintAtBottom");
        }
        #endregion

        #region IElledorPropertiesHelper.HeaderPrintIfEmpty
        /// <summary>
        /// Header mirror of FooterPrintIfEmpty.
        /// </summary>
        public IElledorPropertyObject HeaderPrintIfEmpty()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.HeaderPrintIfEmpty, "HeaderPrintIfEmpty");
        }
        #endregion

        #region IElledorPropertiesHelper.HeaderPrintOnAllPages
        /// <summary>
        /// Header mirror of FooterPrintOnAllPages.
        /// </summary>
        public IElledorPropertyObject HeaderPrintOnAllPages()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.HeaderPrintOnAllPages, "HeaderPrintOnAllPages");
        }
        #endregion

        #region IElledorPropertiesHelper.HideZeros
        /// <summary>
        /// ShowZeros further down is a separate descriptor; the two ids are independent and nothing
        /// here keeps their values opposite.
        /// </summary>
        public IElledorPropertyObject HideZeros()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.HideZeros, "HideZeros");
        }
        #endregion

        #region IElledorPropertiesHelper.KeepChildTogether
        /// <summary>
        /// First of the Keep...Together switches; with KeepCrossTabTogether, placed after
        /// Antialiasing, there are ten, and each uses the two-argument form.
        /// </summary>
        public IElledorPropertyObject KeepChildTogether()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.KeepChildTogether, "KeepChildTogether");
        }
        #endregion

        #region IElledorPropertiesHelper.KeepDetailsTogether
        /// <summary>
        /// Two-argument form, like the other Keep...Together switches.
        /// </summary>
        public IElledorPropertyObject KeepDetailsTogether()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.KeepDetailsTogether, "KeepDetailsTogether");
        }
        #endregion

        #region IElledorPropertiesHelper.KeepFooterTogether
        /// <summary>
        /// Two-argument form; KeepGroupFooterTogether below is a separate id.
        /// </summary>
        public IElledorPropertyObject KeepFooterTogether()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.KeepFooterTogether, "KeepFooterTogether");
        }
        #endregion

        #region IElledorPropertiesHelper.KeepGroupFooterTogether
        /// <summary>
        /// Group-level counterpart of KeepFooterTogether, under its own id.
        /// </summary>
        public IElledorPropertyObject KeepGroupFooterTogether()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.KeepGroupFooterTogether, "KeepGroupFooterTogether");
        }
        #endregion

        #region IElledorPropertiesHelper.KeepGroupHeaderTogether
        /// <summary>
        /// Group-level counterpart of KeepHeaderTogether, under its own id.
        /// </summary>
        public IElledorPropertyObject KeepGroupHeaderTogether()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.KeepGroupHeaderTogether, "KeepGroupHeaderTogether");
        }
        #endregion

        #region IElledorPropertiesHelper.KeepGroupTogether
        /// <summary>
        /// Two-argument form, separate from the group header and footer switches above.
        /// </summary>
        public IElledorPropertyObject KeepGroupTogether()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.KeepGroupTogether, "KeepGroupTogether");
        }
        #endregion

        #region IElledorPropertiesHelper.KeepHeaderTogether
        /// <summary>
        /// Two-argument form; KeepGroupHeaderTogether is the separate group-level switch.
        /// </summary>
        public IElledorPropertyObject KeepHeaderTogether()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.KeepHeaderTogether, "KeepHeaderTogether");
        }
        #endregion

        #region IElledorPropertiesHelper.KeepReportSummaryTogether
        /// <summary>
        /// Two-argument form.
        /// </summary>
        public IElledorPropertyObject KeepReportSummaryTogether()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.KeepReportSummaryTogether, "KeepReportSummaryTogether");
        }
        #endregion

        #region IElledorPropertiesHelper.KeepSubReportTogether
        /// <summary>
        /// Two-argument form.
        /// </summary>
        public IElledorPropertyObject KeepSubReportTogether()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.KeepSubReportTogether, "KeepSubReportTogether");
        }
        #endregion

        #region IElledorPropertiesHelper.LargeHeight
        /// <summary>
        /// Flags true, false, false, false: the only bool factory whose first flag is set.
        /// LargeHeightFactor among the int factories also passes true as its first flag.
        /// </summary>
        public IElledorPropertyObject LargeHeight()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.LargeHeight, "LargeHeight", true, false, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.LeftSide
        /// <summary>
        /// Side switch built like BottomSide.
        /// </summary>
        public IElledorPropertyObject LeftSide()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.LeftSide, "LeftSide", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.Lighting
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject Lighting()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.Lighting, "Lighting");
        }
        #endregion

        #region IElledorPropertiesHelper.Linked
        /// <summary>
        /// Flag pattern false, true, false, false, as in AllowHtmlTags.
        /// </summary>
        public IElledorPropertyObject Linked()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.Linked, "Linked", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.Locked
        /// <summary>
        /// Flag pattern false, true, false, false; independent of Enabled and Editable.
        /// </summary>
        public IElledorPropertyObject Locked()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.Locked, "Locked", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.LogarithmicScale
        /// <summary>
        /// Flag pattern false, true, false, false.
        /// </summary>
        public IElledorPropertyObject LogarithmicScale()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.LogarithmicScale, "LogarithmicScale", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.Antialiasing
        /// <summary>
        /// Placed out of alphabetical order; the order of methods here has no effect, since callers
        /// reach each one by name through the interface.
        /// </summary>
        public IElledorPropertyObject Antialiasing()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.Antialiasing, "Antialiasing");
        }
        #endregion

        #region IElledorPropertiesHelper.KeepCrossTabTogether
        /// <summary>
        /// Tenth Keep...Together switch, in the two-argument form like the rest.
        /// </summary>
        public IElledorPropertyObject KeepCrossTabTogether()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.KeepCrossTabTogether, "KeepCrossTabTogether");
        }
        #endregion

        #region IElledorPropertiesHelper.MergeHeaders
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject MergeHeaders()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.MergeHeaders, "MergeHeaders");
        }
        #endregion

        #region IElledorPropertiesHelper.NewColumnAfter
        /// <summary>
        /// NewColumnAfter, NewColumnBefore, NewPageAfter and NewPageBefore are four independent
        /// switches; nothing here prevents both Before and After being set.
        /// </summary>
        public IElledorPropertyObject NewColumnAfter()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.NewColumnAfter, "NewColumnAfter");
        }
        #endregion

        #region IElledorPropertiesHelper.NewColumnBefore
        /// <summary>
        /// Two-argument form, independent of NewColumnAfter.
        /// </summary>
        public IElledorPropertyObject NewColumnBefore()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.NewColumnBefore, "NewColumnBefore");
        }
        #endregion

        #region IElledorPropertiesHelper.NewPageAfter
        /// <summary>
        /// Two-argument form.
        /// </summary>
        public IElledorPropertyObject NewPageAfter()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.NewPageAfter, "NewPageAfter");
        }
        #endregion

        #region IElledorPropertiesHelper.NewPageBefore
        /// <summary>
        /// Two-argument form, independent of NewPageAfter.
        /// </summary>
        public IElledorPropertyObject NewPageBefore()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.NewPageBefore, "NewPageBefore");
        }
        #endregion

        #region IElledorPropertiesHelper.OnlyText
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject OnlyText()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.OnlyText, "OnlyText");
        }
        #endregion

        #region IElledorPropertiesHelper.PointAtCenter
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject PointAtCenter()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.PointAtCenter, "PointAtCenter");
        }
        #endregion

        #region IElledorPropertiesHelper.Printable
        /// <summary>
        /// Two-argument form; Visible is a separate switch.
        /// </summary>
        public IElledorPropertyObject Printable()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.Printable, "Printable");
        }
        #endregion

        #region IElledorPropertiesHelper.PrintAtBottom
        /// <summary>
        /// Unprefixed counterpart of HeaderPrintAtBottom and FooterPrintAtBottom, with its own id.
        /// </summary>
        public IElledorPropertyObject PrintAtBottom()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.PrintAtBottom, "PrintAtBottom");
        }
        #endregion

        #region IElledorPropertiesHelper.PrintHeadersFootersFromPreviousPage
        /// <summary>
        /// Two-argument bool form; the string equals the full id name.
        /// </summary>
        public IElledorPropertyObject PrintHeadersFootersFromPreviousPage()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.PrintHeadersFootersFromPreviousPage, "PrintHeadersFootersFromPreviousPage");
        }
        #endregion

        #region IElledorPropertiesHelper.PrintIfDetailEmpty
        /// <summary>
        /// Separate from PrintIfEmpty below, each with its own id.
        /// </summary>
        public IElledorPropertyObject PrintIfDetailEmpty()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.PrintIfDetailEmpty, "PrintIfDetailEmpty");
        }
        #endregion

        #region IElledorPropertiesHelper.PrintIfEmpty
        /// <summary>
        /// Unprefixed counterpart of HeaderPrintIfEmpty and FooterPrintIfEmpty.
        /// </summary>
        public IElledorPropertyObject PrintIfEmpty()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.PrintIfEmpty, "PrintIfEmpty");
        }
        #endregion

        #region IElledorPropertiesHelper.PrintOnAllPages
        /// <summary>
        /// Unprefixed counterpart of the header and footer PrintOnAllPages switches;
        /// PrintTitleOnAllPages is a further separate id.
        /// </summary>
        public IElledorPropertyObject PrintOnAllPages()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.PrintOnAllPages, "PrintOnAllPages");
        }
        #endregion

        #region IElledorPropertiesHelper.PrintOnPreviousPage
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject PrintOnPreviousPage()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.PrintOnPreviousPage, "PrintOnPreviousPage");
        }
        #endregion

        #region IElledorPropertiesHelper.PrintTitleOnAllPages
        /// <summary>
        /// Two-argument form; TitleVisible and TitleBeforeHeader are separate title switches.
        /// </summary>
        public IElledorPropertyObject PrintTitleOnAllPages()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.PrintTitleOnAllPages, "PrintTitleOnAllPages");
        }
        #endregion

        #region IElledorPropertiesHelper.ProcessAtEnd
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject ProcessAtEnd()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ProcessAtEnd, "ProcessAtEnd");
        }
        #endregion

        #region IElledorPropertiesHelper.Ratio
        /// <summary>
        /// Bool descriptor in the two-argument form; AspectRatio is separate and passes explicit
        /// flags.
        /// </summary>
        public IElledorPropertyObject Ratio()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.Ratio, "Ratio");
        }
        #endregion

        #region IElledorPropertiesHelper.ResetPageNumber
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject ResetPageNumber()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ResetPageNumber, "ResetPageNumber");
        }
        #endregion

        #region IElledorPropertiesHelper.RightSide
        /// <summary>
        /// Side switch built like BottomSide.
        /// </summary>
        public IElledorPropertyObject RightSide()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.RightSide, "RightSide", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.RightToLeft
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject RightToLeft()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.RightToLeft, "RightToLeft");
        }
        #endregion

        #region IElledorPropertiesHelper.ShowBehind
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject ShowBehind()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ShowBehind, "ShowBehind");
        }
        #endregion

        #region IElledorPropertiesHelper.ShowInLegend
        /// <summary>
        /// Two-argument form; the composite Legend factory near the end is a separate descriptor.
        /// </summary>
        public IElledorPropertyObject ShowInLegend()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ShowInLegend, "ShowInLegend");
        }
        #endregion

        #region IElledorPropertiesHelper.ShowLabelText
        /// <summary>
        /// Flag pattern false, true, false, false; ShowSeriesLabels among the enum factories is a
        /// separate descriptor.
        /// </summary>
        public IElledorPropertyObject ShowLabelText()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ShowLabelText, "ShowLabelText", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.ShowNulls
        /// <summary>
        /// Two-argument form; independent of ConvertNulls.
        /// </summary>
        public IElledorPropertyObject ShowNulls()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ShowNulls, "ShowNulls");
        }
        #endregion

        #region IElledorPropertiesHelper.ShowPercents
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject ShowPercents()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ShowPercents, "ShowPercents");
        }
        #endregion

        #region IElledorPropertiesHelper.ShowQuietZones
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject ShowQuietZones()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ShowQuietZones, "ShowQuietZones");
        }
        #endregion

        #region IElledorPropertiesHelper.ShowShadow
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject ShowShadow()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ShowShadow, "ShowShadow");
        }
        #endregion

        #region IElledorPropertiesHelper.ShowTotal
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject ShowTotal()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ShowTotal, "ShowTotal");
        }
        #endregion

        #region IElledorPropertiesHelper.ShowZeros
        /// <summary>
        /// Counterpart by name of HideZeros; see there.
        /// </summary>
        public IElledorPropertyObject ShowZeros()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ShowZeros, "ShowZeros");
        }
        #endregion

        #region IElledorPropertiesHelper.ShrinkFontToFit
        /// <summary>
        /// Paired with the float ShrinkFontToFitMinimumSize; each is its own descriptor.
        /// </summary>
        public IElledorPropertyObject ShrinkFontToFit()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.ShrinkFontToFit, "ShrinkFontToFit");
        }
        #endregion

        #region IElledorPropertiesHelper.SkipFirst
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject SkipFirst()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.SkipFirst, "SkipFirst");
        }
        #endregion

        #region IElledorPropertiesHelper.StoreImagesInResources
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject StoreImagesInResources()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.StoreImagesInResources, "StoreImagesInResources");
        }
        #endregion

        #region IElledorPropertiesHelper.Stretch
        /// <summary>
        /// Flag pattern false, true, false, false.
        /// </summary>
        public IElledorPropertyObject Stretch()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.Stretch, "Stretch", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.TitleBeforeHeader
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject TitleBeforeHeader()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.TitleBeforeHeader, "TitleBeforeHeader");
        }
        #endregion

        #region IElledorPropertiesHelper.TitleVisible
        /// <summary>
        /// Two-argument form; TitleColor and Title are separate descriptors of other types.
        /// </summary>
        public IElledorPropertyObject TitleVisible()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.TitleVisible, "TitleVisible");
        }
        #endregion

        #region IElledorPropertiesHelper.TopSide
        /// <summary>
        /// Side switch built like BottomSide.
        /// </summary>
        public IElledorPropertyObject TopSide()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.TopSide, "TopSide", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.UnlimitedBreakable
        /// <summary>
        /// Two-argument form; UnlimitedHeight below is a separate id.
        /// </summary>
        public IElledorPropertyObject UnlimitedBreakable()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.UnlimitedBreakable, "UnlimitedBreakable");
        }
        #endregion

        #region IElledorPropertiesHelper.UnlimitedHeight
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject UnlimitedHeight()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.UnlimitedHeight, "UnlimitedHeight");
        }
        #endregion

        #region IElledorPropertiesHelper.UseExternalReport
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject UseExternalReport()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.UseExternalReport, "UseExternalReport");
        }
        #endregion

        #region IElledorPropertiesHelper.UseParentStyles
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject UseParentStyles()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.UseParentStyles, "UseParentStyles");
        }
        #endregion

        #region IElledorPropertiesHelper.UseStyleOfSummaryInColumnTotal
        /// <summary>
        /// Column twin of UseStyleOfSummaryInRowTotal, built the same way under its own id.
        /// </summary>
        public IElledorPropertyObject UseStyleOfSummaryInColumnTotal()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.UseStyleOfSummaryInColumnTotal, "UseStyleOfSummaryInColumnTotal");
        }
        #endregion

        #region IElledorPropertiesHelper.UseStyleOfSummaryInRowTotal
        /// <summary>
        /// Row twin of UseStyleOfSummaryInColumnTotal.
        /// </summary>
        public IElledorPropertyObject UseStyleOfSummaryInRowTotal()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.UseStyleOfSummaryInRowTotal, "UseStyleOfSummaryInRowTotal");
        }
        #endregion

        #region IElledorPropertiesHelper.Visible
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject Visible()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.Visible, "Visible");
        }
        #endregion

        #region IElledorPropertiesHelper.WordWrap
        /// <summary>
        /// Uses the AllowHtmlTags flag pattern, whereas Wrap just below uses the two-argument form;
        /// the two are separate ids.
        /// </summary>
        public IElledorPropertyObject WordWrap()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.WordWrap, "WordWrap", false, true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.Wrap
        /// <summary>
        /// Two-argument bool form; WrapGap among the double factories is a separate descriptor.
        /// </summary>
        public IElledorPropertyObject Wrap()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.Wrap, "Wrap");
        }
        #endregion
        #region IElledorPropertiesHelper.RequestParameters
        /// <summary>
        /// Two-argument bool form.
        /// </summary>
        public IElledorPropertyObject RequestParameters()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.RequestParameters, "RequestParameters");
        }
        #endregion

        #region IElledorPropertiesHelper.AllowApplyBrushNegative
        public IElledorPropertyObject AllowApplyBrushNegative()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowApplyBrush, "AllowApplyBrushNegative");
        }
        #endregion
        #region IElledorPropertiesHelper.AllowApplyColorNegative
        /// <summary>
        /// Two-argument bool form, like the other Negative-suffixed factories LineColorNegative and
        /// BrushNegative, which build color and brush descriptors.
        /// </summary>
        public IElledorPropertyObject AllowApplyColorNegative()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.AllowApplyColorNegative, "AllowApplyColorNegative");
        }
        #endregion
        #region IElledorPropertiesHelper.TopmostLine
        /// <summary>
        /// Last bool factory, in the two-argument form.
        /// </summary>
        public IElledorPropertyObject TopmostLine()
        {
            return new PropertiesObject.ElledorBoolPropertyObject(ElledorPropertyObjectId.TopmostLine, "TopmostLine");
        }
        #endregion
        #region IElledorPropertiesHelper.Alias
        /// <summary>
        /// First string factory and one of six using the nine-argument form, seven flags after the
        /// id and string. Alias passes false, false, false, false, true, true, false; Name differs
        /// only in its fifth flag being false, and the four Report factories pass false, false,
        /// false, true, true, false, false.
        /// </summary>
        public IElledorPropertyObject Alias()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.Alias,
                "Alias",
                false,
                false,
                false,
                false,
                true,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.AxisValue
        /// <summary>
        /// Two-argument string form, as are Format, MaxValue and MinValue.
        /// </summary>
        public IElledorPropertyObject AxisValue()
        {
            return new PropertiesObject.ElledorStringPropertyObject(ElledorPropertyObjectId.AxisValue, "AxisValue");
        }
        #endregion

        #region IElledorPropertiesHelper.Description
        /// <summary>
        /// Three flags true, false, false; EnumeratorSeparator, Expression, Footers,
        /// GlobalizedName, Headers, NameInSource, ParentValue and StyleCollectionName use the same
        /// pattern.
        /// </summary>
        public IElledorPropertyObject Description()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.Description,
                "Description",
                true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.DialogInfoValue
        /// <summary>
        /// Shows "Value" rather than the method name, with flags true, true, false, shared by
        /// EmptyValue, the three Oracle data source, password and user id factories, the four
        /// string range factories and StringDialogInfoKey.
        /// </summary>
        public IElledorPropertyObject DialogInfoValue()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.DialogInfoValue,
                "Value",
                true, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.EmptyValue
        /// <summary>
        /// Flags true, true, false, as in DialogInfoValue.
        /// </summary>
        public IElledorPropertyObject EmptyValue()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.EmptyValue,
                "EmptyValue",
                true, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.EnumeratorSeparator
        /// <summary>
        /// String descriptor; EnumeratorType among the enum factories is separate.
        /// </summary>
        public IElledorPropertyObject EnumeratorSeparator()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.EnumeratorSeparator,
                "EnumeratorSeparator",
                true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.Expression
        /// <summary>
        /// String descriptor shown as "Expression"; it does not use
        /// ElledorExpressionPropertyObject, the type behind Value and the other expression
        /// factories.
        /// </summary>
        public IElledorPropertyObject Expression()
        {
            return new PropertiesObject.ElledorStringPropertyObject(ElledorPropertyObjectId.Expression, "Expression", true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.Footers
        /// <summary>
        /// String descriptor, separate from the int FooterRowsCount.
        /// </summary>
        public IElledorPropertyObject Footers()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.Footers,
                "Footers",
                true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.Format
        /// <summary>
        /// Two-argument string form.
        /// </summary>
        public IElledorPropertyObject Format()
        {
            return new PropertiesObject.ElledorStringPropertyObject(ElledorPropertyObjectId.Format, "Format");
        }
        #endregion

        #region IElledorPropertiesHelper.GlobalizedName
        /// <summary>
        /// Flags true, false, false, as in Description.
        /// </summary>
        public IElledorPropertyObject GlobalizedName()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.GlobalizedName,
                "GlobalizedName",
                true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.Headers
        /// <summary>
        /// String descriptor, separate from the int HeaderRowsCount.
        /// </summary>
        public IElledorPropertyObject Headers()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.Headers,
                "Headers",
                true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.MaxValue
        /// <summary>
        /// Two-argument string form, paired with MinValue.
        /// </summary>
        public IElledorPropertyObject MaxValue()
        {
            return new PropertiesObject.ElledorStringPropertyObject(ElledorPropertyObjectId.MaxValue, "MaxValue");
        }
        #endregion

        #region IElledorPropertiesHelper.MinValue
        /// <summary>
        /// Two-argument string form, paired with MaxValue.
        /// </summary>
        public IElledorPropertyObject MinValue()
        {
            return new PropertiesObject.ElledorStringPropertyObject(ElledorPropertyObjectId.MinValue, "MinValue");
        }
        #endregion

        #region IElledorPropertiesHelper.NameInSource
        /// <summary>
        /// Flags true, false, false, as in Description.
        /// </summary>
        public IElledorPropertyObject NameInSource()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.NameInSource,
                "NameInSource",
                true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.Name
        /// <summary>
        /// Shows "Name", as StyleName does; the two differ in id, in form (nine arguments here,
        /// five for StyleName) and in flags.
        /// </summary>
        public IElledorPropertyObject Name()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.Name,
                "Name",
                false,
                false,
                false,
                false,
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.OracleConnectionString
        /// <summary>
        /// Shows "ConnectionString" with flags true, false, true, the only string factory whose
        /// third flag is set.
        /// </summary>
        public IElledorPropertyObject OracleConnectionString()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.OracleConnectionString,
                "ConnectionString",
                true, false, true);
        }
        #endregion

        #region IElledorPropertiesHelper.OracleDataSource
        /// <summary>
        /// Shows "DataSource" without the Oracle prefix; the composite DataSource factory near the
        /// end is a different descriptor of another type.
        /// </summary>
        public IElledorPropertyObject OracleDataSource()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.OracleDataSource,
                "DataSource",
                true, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.OraclePassword
        /// <summary>
        /// Shows "Password" and is built like OracleUserID, as a plain string descriptor with the
        /// flags of DialogInfoValue.
        /// </summary>
        public IElledorPropertyObject OraclePassword()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.OraclePassword,
                "Password",
                true, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.OracleUserID
        /// <summary>
        /// Shows "UserID"; flags as in DialogInfoValue.
        /// </summary>
        public IElledorPropertyObject OracleUserID()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.OracleUserID,
                "UserID",
                true, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.ParentValue
        /// <summary>
        /// Flags true, false, false, as in Description.
        /// </summary>
        public IElledorPropertyObject ParentValue()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.ParentValue,
                "ParentValue",
                true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.RangeExpressionFromDialogInfo
        /// <summary>
        /// Shows "From", and RangeExpressionToDialogInfo shows "To". The range factories for
        /// string, char, double, date, decimal, guid, long and time repeat these two strings, so
        /// only id and object type separate, say, RangeExpressionFromDialogInfo from
        /// RangeDateFromDialogInfo.
        /// </summary>
        public IElledorPropertyObject RangeExpressionFromDialogInfo()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.RangeExpressionFromDialogInfo,
                "From",
                true, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.RangeExpressionToDialogInfo
        /// <summary>
        /// "To" half of the expression range pair; same flags as its "From" half.
        /// </summary>
        public IElledorPropertyObject RangeExpressionToDialogInfo()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.RangeExpressionToDialogInfo,
                "To",
                true, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.RangeStringFromDialogInfo
        /// <summary>
        /// String range "From", built exactly like RangeExpressionFromDialogInfo apart from its id.
        /// </summary>
        public IElledorPropertyObject RangeStringFromDialogInfo()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.RangeStringFromDialogInfo,
                "From",
                true, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.RangeStringToDialogInfo
        /// <summary>
        /// String range "To", paired with RangeStringFromDialogInfo.
        /// </summary>
        public IElledorPropertyObject RangeStringToDialogInfo()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.RangeStringToDialogInfo,
                "To",
                true, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.ReportAlias
        /// <summary>
        /// Nine-argument form with the flags shared by ReportAuthor, ReportDescription and
        /// ReportName.
        /// </summary>
        public IElledorPropertyObject ReportAlias()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.ReportAlias,
                "ReportAlias",
                false,
                false,
                false,
                true,
                true,
                false,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.ReportAuthor
        /// <summary>
        /// Same form and flags as ReportAlias.
        /// </summary>
        public IElledorPropertyObject ReportAuthor()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.ReportAuthor,
                "ReportAuthor",
                false,
                false,
                false,
                true,
                true,
                false,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.ReportDescription
        /// <summary>
        /// Same form and flags as ReportAlias.
        /// </summary>
        public IElledorPropertyObject ReportDescription()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.ReportDescription,
                "ReportDescription",
                false,
                false,
                false,
                true,
                true,
                false,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.ReportName
        /// <summary>
        /// Same form and flags as ReportAlias; Name above is a separate descriptor with other
        /// flags.
        /// </summary>
        public IElledorPropertyObject ReportName()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.ReportName,
                "ReportName",
                false,
                false,
                false,
                true,
                true,
                false,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.StringDialogInfoKey
        /// <summary>
        /// String key shown as "Key"; see BoolDialogInfoKey for the other typed keys.
        /// </summary>
        public IElledorPropertyObject StringDialogInfoKey()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.StringDialogInfoKey,
                "Key",
                true, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.StyleName
        /// <summary>
        /// Shows "Name" with flags false, true, false; see Name above for the other "Name"
        /// descriptor.
        /// </summary>
        public IElledorPropertyObject StyleName()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.StyleName,
                "Name",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.StyleCollectionName
        /// <summary>
        /// Shows "CollectionName" with flags true, false, false; StylesCollectionName just below
        /// shows the same string with false, true, false, so the two differ in id and flags.
        /// </summary>
        public IElledorPropertyObject StyleCollectionName()
        {
            return new PropertiesObject.ElledorStringPropertyObject(
                ElledorPropertyObjectId.StyleCollectionName,
                "CollectionName",
                true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.StylesCollectionName
        /// <summary>
        /// Second "CollectionName" descriptor, told apart from StyleCollectionName by id and flags.
        /// </summary>
        public IElledorPropertyObject StylesCollectionName()
        {
            return new PropertiesObject.ElledorStringPropertyObject(ElledorPropertyObjectId.StylesCollectionName, "CollectionName", false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.CellType
        public IElledorPropertyObject CellType()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.DockStyle
        public IElledorPropertyObject DockStyle()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.DockStyle, "DockStyle", false, true, false);
        }
        #endregion

		#region IElledorPropertiesHelper.Angle
		public IElledorPropertyObject Angle()
		{
			return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.DockStyle, "Angle", false, true, false);
		}
		#endregion

		#region IElledorPropertiesHelper.AutoWidthType
		/// <summary>
		/// Enum descriptors receive only an id, a string and sometimes flags; no enum type is
		/// passed here, so the values offered are decided outside this method.
		/// </summary>
		public IElledorPropertyObject AutoWidthType()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.AutoWidthType, "AutoWidthType");
        }
        #endregion

        #region IElledorPropertiesHelper.BrushType
        /// <summary>
        /// Enum descriptor; the brush value itself is edited through the Brush factory.
        /// </summary>
        public IElledorPropertyObject BrushType()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.BrushType, "BrushType");
        }
        #endregion

        #region IElledorPropertiesHelper.CalculationMode
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject CalculationMode()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.CalculationMode, "CalculationMode");
        }
        #endregion

        #region IElledorPropertiesHelper.CellDockStyle
        /// <summary>
        /// Separate from DockStyle, with its own id and the two-argument form.
        /// </summary>
        public IElledorPropertyObject CellDockStyle()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.CellDockStyle, "CellDockStyle");
        }
        #endregion

        #region IElledorPropertiesHelper.CheckStyleForFalse
        public IElledorPropertyObject CheckStyleForFalse()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(
                ElledorPropertyObjectId.CheckStyleForFalse,
                "CheckStyleForFalse",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.CheckStyleForTrue
        public IElledorPropertyObject CheckStyleForTrue()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(
                ElledorPropertyObjectId.CheckStyleForTrue,
                "CheckStyleForTrue",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.ColumnDirection
        /// <summary>
        /// Three-flag enum pattern, as in DockStyle.
        /// </summary>
        public IElledorPropertyObject ColumnDirection()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.ColumnDirection, "ColumnDirection", false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.EnumeratorType
        /// <summary>
        /// Two-argument enum form; EnumeratorSeparator is its string companion.
        /// </summary>
        public IElledorPropertyObject EnumeratorType()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.EnumeratorType, "EnumeratorType");
        }
        #endregion

        #region IElledorPropertiesHelper.FilterEngine
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject FilterEngine()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.FilterEngine, "FilterEngine");
        }
        #endregion

        #region IElledorPropertiesHelper.FooterPrintOnEvenOddPages
        /// <summary>
        /// Footer variant of PrintOnEvenOddPages, under its own id.
        /// </summary>
        public IElledorPropertyObject FooterPrintOnEvenOddPages()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.FooterPrintOnEvenOddPages, "FooterPrintOnEvenOddPages");
        }
        #endregion

        #region IElledorPropertiesHelper.FooterPrintOn
        /// <summary>
        /// Footer variant of PrintOn.
        /// </summary>
        public IElledorPropertyObject FooterPrintOn()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.FooterPrintOn, "FooterPrintOn");
        }
        #endregion

        #region IElledorPropertiesHelper.HeaderPrintOnEvenOddPages
        /// <summary>
        /// Header variant of PrintOnEvenOddPages.
        /// </summary>
        public IElledorPropertyObject HeaderPrintOnEvenOddPages()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.HeaderPrintOnEvenOddPages, "HeaderPrintOnEvenOddPages");
        }
        #endregion

        #region IElledorPropertiesHelper.HeaderPrintOn
        /// <summary>
        /// Header variant of PrintOn.
        /// </summary>
        public IElledorPropertyObject HeaderPrintOn()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.HeaderPrintOn, "HeaderPrintOn");
        }
        #endregion

        #region IElledorPropertiesHelper.ImageHorAlignment
        /// <summary>
        /// Two-argument enum form, paired with ImageVertAlignment.
        /// </summary>
        public IElledorPropertyObject ImageHorAlignment()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.ImageHorAlignment, "ImageHorAlignment");
        }
        #endregion

        #region IElledorPropertiesHelper.ImageRotation
        /// <summary>
        /// Uses the three-flag pattern, unlike Rotation further down, which uses the two-argument
        /// form.
        /// </summary>
        public IElledorPropertyObject ImageRotation()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.ImageRotation, "ImageRotation", false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.ImageVertAlignment
        /// <summary>
        /// Two-argument enum form, paired with ImageHorAlignment.
        /// </summary>
        public IElledorPropertyObject ImageVertAlignment()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.ImageVertAlignment, "ImageVertAlignment");
        }
        #endregion

        #region IElledorPropertiesHelper.NumberOfPass
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject NumberOfPass()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.NumberOfPass, "NumberOfPass");
        }
        #endregion

        #region IElledorPropertiesHelper.Orientation
        /// <summary>
        /// Two-argument form; ParametersOrientation below is a separate id.
        /// </summary>
        public IElledorPropertyObject Orientation()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.Orientation, "Orientation");
        }
        #endregion

        #region IElledorPropertiesHelper.ParametersOrientation
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject ParametersOrientation()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.ParametersOrientation, "ParametersOrientation");
        }
        #endregion

        #region IElledorPropertiesHelper.Position
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject Position()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.Position, "Position");
        }
        #endregion

        #region IElledorPropertiesHelper.PreviewMode
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject PreviewMode()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.PreviewMode, "PreviewMode");
        }
        #endregion

        #region IElledorPropertiesHelper.PrintOnEvenOddPages
        /// <summary>
        /// Unprefixed counterpart of the header and footer PrintOnEvenOddPages descriptors.
        /// </summary>
        public IElledorPropertyObject PrintOnEvenOddPages()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.PrintOnEvenOddPages, "PrintOnEvenOddPages");
        }
        #endregion

        #region IElledorPropertiesHelper.PrintOn
        /// <summary>
        /// Unprefixed counterpart of HeaderPrintOn and FooterPrintOn.
        /// </summary>
        public IElledorPropertyObject PrintOn()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.PrintOn, "PrintOn");
        }
        #endregion

        #region IElledorPropertiesHelper.ProcessingDuplicates
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject ProcessingDuplicates()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.ProcessingDuplicates, "ProcessingDuplicates");
        }
        #endregion

        #region IElledorPropertiesHelper.ReportCacheMode
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject ReportCacheMode()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.ReportCacheMode, "ReportCacheMode");
        }
        #endregion

        #region IElledorPropertiesHelper.ReportUnit
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject ReportUnit()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.ReportUnit, "ReportUnit");
        }
        #endregion

        #region IElledorPropertiesHelper.Rotation
        /// <summary>
        /// Two-argument form, unlike ImageRotation.
        /// </summary>
        public IElledorPropertyObject Rotation()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.Rotation, "Rotation");
        }
        #endregion

        #region IElledorPropertiesHelper.ScriptLanguage
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject ScriptLanguage()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.ScriptLanguage, "ScriptLanguage");
        }
        #endregion

        #region IElledorPropertiesHelper.ShowSeriesLabels
        /// <summary>
        /// Enum descriptor in the two-argument form; ShowLabelText is a separate bool.
        /// </summary>
        public IElledorPropertyObject ShowSeriesLabels()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.ShowSeriesLabels, "ShowSeriesLabels");
        }
        #endregion

        #region IElledorPropertiesHelper.SizeMode
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject SizeMode()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.SizeMode, "SizeMode");
        }
        #endregion

        #region IElledorPropertiesHelper.SortBy
        /// <summary>
        /// One of three separate sort enums with SortDirection and SortType; the composite Sort
        /// factory near the end is a further descriptor.
        /// </summary>
        public IElledorPropertyObject SortBy()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.SortBy, "SortBy");
        }
        #endregion

        #region IElledorPropertiesHelper.SortDirection
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject SortDirection()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.SortDirection, "SortDirection");
        }
        #endregion

        #region IElledorPropertiesHelper.SortType
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject SortType()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.SortType, "SortType");
        }
        #endregion

        #region IElledorPropertiesHelper.Summary
        /// <summary>
        /// Two-argument form; SummaryValues below is a separate id.
        /// </summary>
        public IElledorPropertyObject Summary()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.Summary, "Summary");
        }
        #endregion

        #region IElledorPropertiesHelper.SummaryValues
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject SummaryValues()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.SummaryValues, "SummaryValues");
        }
        #endregion

        #region IElledorPropertiesHelper.TableAutoWidth
        /// <summary>
        /// Shows "AutoWidth" under id TableAutoWidth; the bool AutoWidth factory shows the same
        /// string, so the two are told apart by id and type.
        /// </summary>
        public IElledorPropertyObject TableAutoWidth()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.TableAutoWidth, "AutoWidth");
        }
        #endregion

        #region IElledorPropertiesHelper.YAxis
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject YAxis()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.YAxis, "YAxis");
        }
        #endregion

        #region IElledorPropertiesHelper.HorAlignment
        /// <summary>
        /// Three-flag enum pattern, as in DockStyle.
        /// </summary>
        public IElledorPropertyObject HorAlignment()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.HorAlignment, "HorAlignment", false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.VertAlignment
        /// <summary>
        /// Three-flag enum pattern, as in DockStyle.
        /// </summary>
        public IElledorPropertyObject VertAlignment()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.VertAlignment, "VertAlignment", false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.LineStyle
        /// <summary>
        /// Three-flag enum pattern, as in DockStyle.
        /// </summary>
        public IElledorPropertyObject LineStyle()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.LineStyle, "LineStyle", false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.LinesOfUnderline
        /// <summary>
        /// Two-argument enum form.
        /// </summary>
        public IElledorPropertyObject LinesOfUnderline()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.LinesOfUnderline, "LinesOfUnderline");
        }
        #endregion

        #region IElledorPropertiesHelper.Style
        /// <summary>
        /// Enum descriptor shown as "Style"; ComponentStyle and ChartStyle near the end are
        /// composite descriptors.
        /// </summary>
        public IElledorPropertyObject Style()
        {
            return new PropertiesObject.ElledorEnumPropertyObject(ElledorPropertyObjectId.Style, "Style");
        }
        #endregion

        #region IElledorPropertiesHelper.ExcelValue
        /// <summary>
        /// Expression descriptor from id and string only, like every expression factory except
        /// Code, which adds three flags.
        /// </summary>
        public IElledorPropertyObject ExcelValue()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.ExcelValue,
                "ExcelValue");
        }
        #endregion

        #region IElledorPropertiesHelper.ExcelSheet
        /// <summary>
        /// Expression descriptor in the two-argument form.
        /// </summary>
        public IElledorPropertyObject ExcelSheet()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(ElledorPropertyObjectId.ExcelSheet, "ExcelSheet");
        }
        #endregion

        #region IElledorPropertiesHelper.Checked
        /// <summary>
        /// Expression descriptor in the two-argument form.
        /// </summary>
        public IElledorPropertyObject Checked()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.Checked,
                "Checked");
        }
        #endregion

        #region IElledorPropertiesHelper.CutPieList
        /// <summary>
        /// Uses ElledorNotLocalizableExpressionPropertyObject rather than
        /// ElledorExpressionPropertyObject, the only factory here that does; keep that type if this
        /// factory is rewritten.
        /// </summary>
        public IElledorPropertyObject CutPieList()
        {
            return new PropertiesObject.ElledorNotLocalizableExpressionPropertyObject(
                ElledorPropertyObjectId.CutPieList,
                "CutPieList");
        }
        #endregion

        #region IElledorPropertiesHelper.Argument
        /// <summary>
        /// Single-value counterpart of ListOfArguments and of the ArgumentDataColumn data column
        /// factory.
        /// </summary>
        public IElledorPropertyObject Argument()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(ElledorPropertyObjectId.Argument, "Argument");
        }
        #endregion

        #region IElledorPropertiesHelper.DisplayValue
        /// <summary>
        /// Expression descriptor in the two-argument form.
        /// </summary>
        public IElledorPropertyObject DisplayValue()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(ElledorPropertyObjectId.DisplayValue, "DisplayValue");
        }
        #endregion

        #region IElledorPropertiesHelper.ListOfArguments
        /// <summary>
        /// Each list factory (ListOfArguments, ListOfValues with its Open, Close, High, Low and End
        /// variants, ListOfWeights) has a single-value expression factory of matching name further
        /// down and a data column factory of matching name.
        /// </summary>
        public IElledorPropertyObject ListOfArguments()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.ListOfArguments,
                "ListOfArguments");
        }
        #endregion

        #region IElledorPropertiesHelper.ListOfValues
        /// <summary>
        /// List counterpart of Value.
        /// </summary>
        public IElledorPropertyObject ListOfValues()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.ListOfValues,
                "ListOfValues");
        }
        #endregion

        #region IElledorPropertiesHelper.ListOfValuesOpen
        /// <summary>
        /// List counterpart of ValueOpen.
        /// </summary>
        public IElledorPropertyObject ListOfValuesOpen()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.ListOfValuesOpen,
                "ListOfValuesOpen");
        }
        #endregion

        #region IElledorPropertiesHelper.ListOfValuesClose
        /// <summary>
        /// List counterpart of ValueClose.
        /// </summary>
        public IElledorPropertyObject ListOfValuesClose()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.ListOfValuesClose,
                "ListOfValuesClose");
        }
        #endregion

        #region IElledorPropertiesHelper.ListOfValuesHigh
        /// <summary>
        /// List counterpart of ValueHigh.
        /// </summary>
        public IElledorPropertyObject ListOfValuesHigh()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.ListOfValuesHigh,
                "ListOfValuesHigh");
        }
        #endregion

        #region IElledorPropertiesHelper.ListOfValuesLow
        /// <summary>
        /// List counterpart of ValueLow.
        /// </summary>
        public IElledorPropertyObject ListOfValuesLow()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.ListOfValuesLow,
                "ListOfValuesLow");
        }
        #endregion

        #region IElledorPropertiesHelper.ListOfValuesEnd
        /// <summary>
        /// List counterpart of ValueEnd.
        /// </summary>
        public IElledorPropertyObject ListOfValuesEnd()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.ListOfValuesEnd,
                "ListOfValuesEnd");
        }
        #endregion

        #region IElledorPropertiesHelper.ListOfWeights
        /// <summary>
        /// List counterpart of Weight.
        /// </summary>
        public IElledorPropertyObject ListOfWeights()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.ListOfWeights,
                "ListOfWeights");
        }
        #endregion

        #region IElledorPropertiesHelper.Title
        /// <summary>
        /// Expression descriptor; ChartTitle near the end is a composite one, and TitleColor a
        /// color one.
        /// </summary>
        public IElledorPropertyObject Title()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.Title,
                "Title");
        }
        #endregion

        #region IElledorPropertiesHelper.Value
        /// <summary>
        /// Single-value counterpart of ListOfValues and ValueDataColumn.
        /// </summary>
        public IElledorPropertyObject Value()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(ElledorPropertyObjectId.Value, "Value");
        }
        #endregion

        #region IElledorPropertiesHelper.ValueOpen
        /// <summary>
        /// Counterpart of ListOfValuesOpen and ValueDataColumnOpen.
        /// </summary>
        public IElledorPropertyObject ValueOpen()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(ElledorPropertyObjectId.ValueOpen, "ValueOpen");
        }
        #endregion

        #region IElledorPropertiesHelper.ValueClose
        /// <summary>
        /// Counterpart of ListOfValuesClose and ValueDataColumnClose.
        /// </summary>
        public IElledorPropertyObject ValueClose()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(ElledorPropertyObjectId.ValueClose, "ValueClose");
        }
        #endregion

        #region IElledorPropertiesHelper.ValueHigh
        /// <summary>
        /// Counterpart of ListOfValuesHigh and ValueDataColumnHigh.
        /// </summary>
        public IElledorPropertyObject ValueHigh()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(ElledorPropertyObjectId.ValueHigh, "ValueHigh");
        }
        #endregion

        #region IElledorPropertiesHelper.ValueLow
        /// <summary>
        /// Counterpart of ListOfValuesLow and ValueDataColumnLow.
        /// </summary>
        public IElledorPropertyObject ValueLow()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(ElledorPropertyObjectId.ValueLow, "ValueLow");
        }
        #endregion

        #region IElledorPropertiesHelper.ValueEnd
        /// <summary>
        /// Counterpart of ListOfValuesEnd and ValueDataColumnEnd.
        /// </summary>
        public IElledorPropertyObject ValueEnd()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(ElledorPropertyObjectId.ValueEnd, "ValueEnd");
        }
        #endregion

        #region IElledorPropertiesHelper.Weight
        /// <summary>
        /// Counterpart of ListOfWeights and WeightDataColumn.
        /// </summary>
        public IElledorPropertyObject Weight()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.Weight,
                "Weight");
        }
        #endregion

        #region IElledorPropertiesHelper.Code
        /// <summary>
        /// The only expression factory with flags: false, true, false.
        /// </summary>
        public IElledorPropertyObject Code()
        {
            return new PropertiesObject.ElledorExpressionPropertyObject(
                ElledorPropertyObjectId.Code,
                "Code",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.ArgumentDataColumn
        /// <summary>
        /// Data column descriptor with one bool, true here; KeyDataColumn and MasterKeyDataColumn
        /// pass false, and every other data column factory passes true.
        /// </summary>
        public IElledorPropertyObject ArgumentDataColumn()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.ArgumentDataColumn, "ArgumentDataColumn", true);
        }
        #endregion

        #region IElledorPropertiesHelper.KeyDataColumn
        /// <summary>
        /// Passes false, as MasterKeyDataColumn does.
        /// </summary>
        public IElledorPropertyObject KeyDataColumn()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.KeyDataColumn, "KeyDataColumn", false);
        }
        #endregion

        #region IElledorPropertiesHelper.MasterKeyDataColumn
        /// <summary>
        /// Passes false, like KeyDataColumn.
        /// </summary>
        public IElledorPropertyObject MasterKeyDataColumn()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.MasterKeyDataColumn, "MasterKeyDataColumn", false);
        }
        #endregion

        #region IElledorPropertiesHelper.ValueDataColumn
        /// <summary>
        /// Passes true, like the other chart value columns.
        /// </summary>
        public IElledorPropertyObject ValueDataColumn()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.ValueDataColumn, "ValueDataColumn", true);
        }
        #endregion

        #region IElledorPropertiesHelper.ValueDataColumnOpen
        /// <summary>
        /// Passes true.
        /// </summary>
        public IElledorPropertyObject ValueDataColumnOpen()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.ValueDataColumnOpen, "ValueDataColumnOpen", true);
        }
        #endregion

        #region IElledorPropertiesHelper.ValueDataColumnClose
        /// <summary>
        /// Passes true.
        /// </summary>
        public IElledorPropertyObject ValueDataColumnClose()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.ValueDataColumnClose, "ValueDataColumnClose", true);
        }
        #endregion

        #region IElledorPropertiesHelper.ValueDataColumnHigh
        /// <summary>
        /// Passes true.
        /// </summary>
        public IElledorPropertyObject ValueDataColumnHigh()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.ValueDataColumnHigh, "ValueDataColumnHigh", true);
        }
        #endregion

        #region IElledorPropertiesHelper.ValueDataColumnLow
        /// <summary>
        /// Passes true.
        /// </summary>
        public IElledorPropertyObject ValueDataColumnLow()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.ValueDataColumnLow, "ValueDataColumnLow", true);
        }
        #endregion

        #region IElledorPropertiesHelper.ValueDataColumnEnd
        /// <summary>
        /// Passes true.
        /// </summary>
        public IElledorPropertyObject ValueDataColumnEnd()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.ValueDataColumnEnd, "ValueDataColumnEnd", true);
        }
        #endregion

        #region IElledorPropertiesHelper.WeightDataColumn
        /// <summary>
        /// Passes true.
        /// </summary>
        public IElledorPropertyObject WeightDataColumn()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.WeightDataColumn, "WeightDataColumn", true);
        }
        #endregion

        #region IElledorPropertiesHelper.AutoSeriesColorDataColumn
        /// <summary>
        /// Passes true, as do the other two AutoSeries data column factories.
        /// </summary>
        public IElledorPropertyObject AutoSeriesColorDataColumn()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.AutoSeriesColorDataColumn, "AutoSeriesColorDataColumn", true);
        }
        #endregion

        #region IElledorPropertiesHelper.AutoSeriesKeyDataColumn
        /// <summary>
        /// Passes true.
        /// </summary>
        public IElledorPropertyObject AutoSeriesKeyDataColumn()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.AutoSeriesKeyDataColumn, "AutoSeriesKeyDataColumn", true);
        }
        #endregion

        #region IElledorPropertiesHelper.AutoSeriesTitleDataColumn
        /// <summary>
        /// Passes true.
        /// </summary>
        public IElledorPropertyObject AutoSeriesTitleDataColumn()
        {
            return new PropertiesObject.ElledorDataColumnPropertyObject(ElledorPropertyObjectId.AutoSeriesTitleDataColumn, "AutoSeriesTitleDataColumn", true);
        }
        #endregion
        #region IElledorPropertiesHelper.BackColor
        /// <summary>
        /// Color descriptor with flags false, true, false, as are BorderColor, Color, ContourColor,
        /// ForeColor and LineColor; BasicStyleColor, TitleColor and LineColorNegative use the
        /// two-argument form.
        /// </summary>
        public IElledorPropertyObject BackColor()
        {
            return new PropertiesObject.ElledorColorPropertyObject(
                ElledorPropertyObjectId.BackColor,
                "BackColor",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.BasicStyleColor
        /// <summary>
        /// Two-argument color form.
        /// </summary>
        public IElledorPropertyObject BasicStyleColor()
        {
            return new PropertiesObject.ElledorColorPropertyObject(ElledorPropertyObjectId.BasicStyleColor, "BasicStyleColor");
        }
        #endregion

        #region IElledorPropertiesHelper.BorderColor
        /// <summary>
        /// Three-flag color pattern, as in BackColor.
        /// </summary>
        public IElledorPropertyObject BorderColor()
        {
            return new PropertiesObject.ElledorColorPropertyObject(
                ElledorPropertyObjectId.BorderColor,
                "BorderColor",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.Color
        /// <summary>
        /// Three-flag color pattern, as in BackColor.
        /// </summary>
        public IElledorPropertyObject Color()
        {
            return new PropertiesObject.ElledorColorPropertyObject(
                ElledorPropertyObjectId.Color,
                "Color",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.ContourColor
        /// <summary>
        /// Three-flag color pattern, as in BackColor.
        /// </summary>
        public IElledorPropertyObject ContourColor()
        {
            return new PropertiesObject.ElledorColorPropertyObject(
                ElledorPropertyObjectId.ContourColor,
                "ContourColor",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.ForeColor
        /// <summary>
        /// Three-flag color pattern, as in BackColor.
        /// </summary>
        public IElledorPropertyObject ForeColor()
        {
            return new PropertiesObject.ElledorColorPropertyObject(
                ElledorPropertyObjectId.ForeColor,
                "ForeColor",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.LineColor
        /// <summary>
        /// Three-flag pattern; LineColorNegative below uses the two-argument form.
        /// </summary>
        public IElledorPropertyObject LineColor()
        {
            return new PropertiesObject.ElledorColorPropertyObject(
                ElledorPropertyObjectId.LineColor,
                "LineColor",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.TitleColor
        /// <summary>
        /// Two-argument color form.
        /// </summary>
        public IElledorPropertyObject TitleColor()
        {
            return new PropertiesObject.ElledorColorPropertyObject(ElledorPropertyObjectId.TitleColor, "TitleColor");
        }
        #endregion

        #region IElledorPropertiesHelper.LineColorNegative
        /// <summary>
        /// Two-argument color form, unlike LineColor.
        /// </summary>
        public IElledorPropertyObject LineColorNegative()
        {
            return new PropertiesObject.ElledorColorPropertyObject(ElledorPropertyObjectId.LineColorNegative, "LineColorNegative");
        }
        #endregion
        #region IElledorPropertiesHelper.BreakIfLessThan
        /// <summary>
        /// Float descriptor in the two-argument form; StartNewPageIfLessThan is built the same way.
        /// </summary>
        public IElledorPropertyObject BreakIfLessThan()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(
                ElledorPropertyObjectId.BreakIfLessThan,
                "BreakIfLessThan");
        }
        #endregion

        #region IElledorPropertiesHelper.BorderWidth
        /// <summary>
        /// Two-argument float form.
        /// </summary>
        public IElledorPropertyObject BorderWidth()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.BorderWidth, "BorderWidth");
        }
        #endregion

        #region IElledorPropertiesHelper.CellHeight
        /// <summary>
        /// Flags false, true, false, also used by CellWidth, HorSpacing, Round, SizeFloat and
        /// VertSpacing among the float factories.
        /// </summary>
        public IElledorPropertyObject CellHeight()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(
                ElledorPropertyObjectId.CellHeight,
                "CellHeight",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.CellWidth
        /// <summary>
        /// Built like CellHeight.
        /// </summary>
        public IElledorPropertyObject CellWidth()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(
                ElledorPropertyObjectId.CellWidth,
                "CellWidth",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.Diameter
        /// <summary>
        /// Two-argument float form.
        /// </summary>
        public IElledorPropertyObject Diameter()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.Diameter, "Diameter");
        }
        #endregion

        #region IElledorPropertiesHelper.Distance
        /// <summary>
        /// Two-argument float form.
        /// </summary>
        public IElledorPropertyObject Distance()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.Distance, "Distance");
        }
        #endregion

		#region IElledorPropertiesHelper.fAngle
		/// <summary>
		/// Shows "Angle" under id fAngle; TextAngle and the enum Angle factory also show "Angle",
		/// so these entries are separated by id and type.
		/// </summary>
		public IElledorPropertyObject fAngle()
		{
			return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.fAngle, "Angle");
		}
		#endregion

		#region IElledorPropertiesHelper.fWidth
		/// <summary>
		/// Float descriptor shown as "Width"; the double Width factory shows the same string under
		/// id Width.
		/// </summary>
		public IElledorPropertyObject fWidth()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.fWidth, "Width");
        }
        #endregion

        #region IElledorPropertiesHelper.HorSpacing
        /// <summary>
        /// Float HorSpacing with the three-flag pattern; the int iHorSpacing shows the same string.
        /// </summary>
        public IElledorPropertyObject HorSpacing()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.HorSpacing, "HorSpacing", false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.LineWidth
        /// <summary>
        /// Two-argument float form.
        /// </summary>
        public IElledorPropertyObject LineWidth()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.LineWidth, "LineWidth");
        }
        #endregion

        #region IElledorPropertiesHelper.Round
        /// <summary>
        /// Three-flag float pattern, as in CellHeight.
        /// </summary>
        public IElledorPropertyObject Round()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.Round, "Round", false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.ShrinkFontToFitMinimumSize
        /// <summary>
        /// Float companion of the ShrinkFontToFit bool.
        /// </summary>
        public IElledorPropertyObject ShrinkFontToFitMinimumSize()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.ShrinkFontToFitMinimumSize, "ShrinkFontToFitMinimumSize");
        }
        #endregion

        #region IElledorPropertiesHelper.SizeFloat
        /// <summary>
        /// Shows "Size"; DataParameterSize (int) and Size (double) show the same string.
        /// </summary>
        public IElledorPropertyObject SizeFloat()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.SizeFloat, "Size", false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.StartAngle
        /// <summary>
        /// Two-argument float form.
        /// </summary>
        public IElledorPropertyObject StartAngle()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.StartAngle, "StartAngle");
        }
        #endregion

        #region IElledorPropertiesHelper.StartNewPageIfLessThan
        /// <summary>
        /// Built like BreakIfLessThan.
        /// </summary>
        public IElledorPropertyObject StartNewPageIfLessThan()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(
                ElledorPropertyObjectId.StartNewPageIfLessThan,
                "StartNewPageIfLessThan");
        }
        #endregion

        #region IElledorPropertiesHelper.Tension
        /// <summary>
        /// Two-argument float form.
        /// </summary>
        public IElledorPropertyObject Tension()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.Tension, "Tension");
        }
        #endregion

        #region IElledorPropertiesHelper.TextAngle
        /// <summary>
        /// Float descriptor shown as "Angle", with four flags false, true, false, true: the only
        /// float factory with a fourth flag.
        /// </summary>
        public IElledorPropertyObject TextAngle()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.Angle, "Angle", false, true, false, true);
        }
        #endregion

        #region IElledorPropertiesHelper.VertSpacing
        /// <summary>
        /// Float VertSpacing; the int iVertSpacing shows the same string.
        /// </summary>
        public IElledorPropertyObject VertSpacing()
        {
            return new PropertiesObject.ElledorFloatPropertyObject(ElledorPropertyObjectId.VertSpacing, "VertSpacing", false, true, false);
        }
        #endregion
        #region IElledorPropertiesHelper.Brush
        /// <summary>
        /// Brush descriptor with flags false, true, false, like TextBrush; PageBrush also shows
        /// "Brush" but passes true, false, false, while StripBrush and BrushNegative use the
        /// two-argument form.
        /// </summary>
        public IElledorPropertyObject Brush()
        {
            return new PropertiesObject.ElledorBrushPropertyObject(
                ElledorPropertyObjectId.Brush,
                "Brush",
                false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.PageBrush
        /// <summary>
        /// Second "Brush" entry, told apart from Brush by id and flags.
        /// </summary>
        public IElledorPropertyObject PageBrush()
        {
            return new PropertiesObject.ElledorBrushPropertyObject(
                ElledorPropertyObjectId.PageBrush,
                "Brush",
                true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.StripBrush
        /// <summary>
        /// Two-argument brush form; the composite Strips factory is separate.
        /// </summary>
        public IElledorPropertyObject StripBrush()
        {
            return new PropertiesObject.ElledorBrushPropertyObject(ElledorPropertyObjectId.StripBrush, "StripBrush");
        }
        #endregion

        #region IElledorPropertiesHelper.TextBrush
        /// <summary>
        /// Same flags as Brush.
        /// </summary>
        public IElledorPropertyObject TextBrush()
        {
            return new PropertiesObject.ElledorBrushPropertyObject(
                ElledorPropertyObjectId.TextBrush,
                "TextBrush",
                false, true, false);
        }
        #endregion
        #region IElledorPropertiesHelper.BrushNegative
        public IElledorPropertyObject BrushNegative()
        {
            return new PropertiesObject.ElledorBrushPropertyObject(ElledorPropertyObjectId.Brush, "BrushNegative");
        }
        #endregion
        #region IElledorPropertiesHelper.CharDialogInfoKey
        /// <summary>
        /// Char descriptors take only id and string; this one and the two char range factories
        /// below show "Key", "From" and "To".
        /// </summary>
        public IElledorPropertyObject CharDialogInfoKey()
        {
            return new PropertiesObject.ElledorCharPropertyObject(
                ElledorPropertyObjectId.CharDialogInfoKey,
                "Key");
        }
        #endregion
        #region IElledorPropertiesHelper.RangeCharFromDialogInfo
        /// <summary>
        /// Char "From", paired with RangeCharToDialogInfo.
        /// </summary>
        public IElledorPropertyObject RangeCharFromDialogInfo()
        {
            return new PropertiesObject.ElledorCharPropertyObject(
                ElledorPropertyObjectId.RangeCharFromDialogInfo,
                "From");
        }
        #endregion
        #region IElledorPropertiesHelper.RangeCharToDialogInfo
        /// <summary>
        /// Char "To".
        /// </summary>
        public IElledorPropertyObject RangeCharToDialogInfo()
        {
            return new PropertiesObject.ElledorCharPropertyObject(
                ElledorPropertyObjectId.RangeCharToDialogInfo,
                "To");
        }
        #endregion
        #region IElledorPropertiesHelper.Collate
        /// <summary>
        /// Int descriptor in the two-argument form.
        /// </summary>
        public IElledorPropertyObject Collate()
        {
            return new PropertiesObject.ElledorIntPropertyObject(ElledorPropertyObjectId.Collate, "Collate");
        }
        #endregion

        #region IElledorPropertiesHelper.ColumnCount
        /// <summary>
        /// Flags true, false, false, shared with Columns, RowCount, SegmentPerHeight,
        /// SegmentPerWidth and LargeHeightFactor; CountData and LabelsOffset pass false, true,
        /// false.
        /// </summary>
        public IElledorPropertyObject ColumnCount()
        {
            return new PropertiesObject.ElledorIntPropertyObject(
                ElledorPropertyObjectId.ColumnCount,
                "ColumnCount",
                true,
                false,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.Columns
        /// <summary>
        /// Int descriptor, separate from ColumnCount and from the double ColumnWidth and
        /// ColumnGaps.
        /// </summary>
        public IElledorPropertyObject Columns()
        {
            return new PropertiesObject.ElledorIntPropertyObject(
                ElledorPropertyObjectId.Columns,
                "Columns",
                true,
                false,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.CountData
        /// <summary>
        /// Int flags false, true, false, like LabelsOffset.
        /// </summary>
        public IElledorPropertyObject CountData()
        {
            return new PropertiesObject.ElledorIntPropertyObject(ElledorPropertyObjectId.CountData, "CountData", false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.DataParameterSize
        /// <summary>
        /// Shows "Size"; see SizeFloat for the other "Size" entries.
        /// </summary>
        public IElledorPropertyObject DataParameterSize()
        {
            return new PropertiesObject.ElledorIntPropertyObject(
                ElledorPropertyObjectId.DataParameterSize,
                "Size");
        }
        #endregion

        #region IElledorPropertiesHelper.FooterRowsCount
        /// <summary>
        /// Two-argument int form, paired with HeaderRowsCount.
        /// </summary>
        public IElledorPropertyObject FooterRowsCount()
        {
            return new PropertiesObject.ElledorIntPropertyObject(
                ElledorPropertyObjectId.FooterRowsCount,
                "FooterRowsCount");
        }
        #endregion

        #region IElledorPropertiesHelper.HeaderRowsCount
        /// <summary>
        /// Two-argument int form.
        /// </summary>
        public IElledorPropertyObject HeaderRowsCount()
        {
            return new PropertiesObject.ElledorIntPropertyObject(
                ElledorPropertyObjectId.HeaderRowsCount,
                "HeaderRowsCount");
        }
        #endregion

        #region IElledorPropertiesHelper.iHorSpacing
        /// <summary>
        /// Int descriptor shown as "HorSpacing"; the float HorSpacing factory shows the same
        /// string.
        /// </summary>
        public IElledorPropertyObject iHorSpacing()
        {
            return new PropertiesObject.ElledorIntPropertyObject(ElledorPropertyObjectId.iHorSpacing, "HorSpacing");
        }
        #endregion

        #region IElledorPropertiesHelper.iVertSpacing
        /// <summary>
        /// Int descriptor shown as "VertSpacing", twin of iHorSpacing.
        /// </summary>
        public IElledorPropertyObject iVertSpacing()
        {
            return new PropertiesObject.ElledorIntPropertyObject(ElledorPropertyObjectId.iVertSpacing, "VertSpacing");
        }
        #endregion

        #region IElledorPropertiesHelper.LabelsOffset
        /// <summary>
        /// Int flags false, true, false, like CountData.
        /// </summary>
        public IElledorPropertyObject LabelsOffset()
        {
            return new PropertiesObject.ElledorIntPropertyObject(ElledorPropertyObjectId.LabelsOffset, "LabelsOffset", false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.LargeHeightFactor
        /// <summary>
        /// Int flags true, false, false; see LargeHeight for the bool with a set first flag.
        /// </summary>
        public IElledorPropertyObject LargeHeightFactor()
        {
            return new PropertiesObject.ElledorIntPropertyObject(ElledorPropertyObjectId.LargeHeightFactor, "LargeHeightFactor", true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.MaxNumberOfLines
        /// <summary>
        /// Two-argument int form.
        /// </summary>
        public IElledorPropertyObject MaxNumberOfLines()
        {
            return new PropertiesObject.ElledorIntPropertyObject(ElledorPropertyObjectId.MaxNumberOfLines, "MaxNumberOfLines");
        }
        #endregion

        #region IElledorPropertiesHelper.MinRowsInColumn
        /// <summary>
        /// Two-argument int form.
        /// </summary>
        public IElledorPropertyObject MinRowsInColumn()
        {
            return new PropertiesObject.ElledorIntPropertyObject(ElledorPropertyObjectId.MinRowsInColumn, "MinRowsInColumn");
        }
        #endregion

        #region IElledorPropertiesHelper.OracleLoadBalanceTimeout
        public IElledorPropertyObject OracleLoadBalanceTimeout()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.OracleMaxPoolSize
        public IElledorPropertyObject OracleMaxPoolSize()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.OracleMinPoolSize
        public IElledorPropertyObject OracleMinPoolSize()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.RowCount
        /// <summary>
        /// Int flags true, false, false, as in ColumnCount.
        /// </summary>
        public IElledorPropertyObject RowCount()
        {
            return new PropertiesObject.ElledorIntPropertyObject(
                ElledorPropertyObjectId.RowCount,
                "RowCount",
                true,
                false,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.SegmentPerHeight
        /// <summary>
        /// Int flags true, false, false, twin of SegmentPerWidth.
        /// </summary>
        public IElledorPropertyObject SegmentPerHeight()
        {
            return new PropertiesObject.ElledorIntPropertyObject(
                ElledorPropertyObjectId.SegmentPerHeight,
                "SegmentPerHeight",
                true,
                false,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.SegmentPerWidth
        /// <summary>
        /// Built like SegmentPerHeight.
        /// </summary>
        public IElledorPropertyObject SegmentPerWidth()
        {
            return new PropertiesObject.ElledorIntPropertyObject(
                ElledorPropertyObjectId.SegmentPerWidth,
                "SegmentPerWidth",
                true,
                false,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.StopBeforePage
        /// <summary>
        /// Two-argument int form, paired with StopBeforePrint.
        /// </summary>
        public IElledorPropertyObject StopBeforePage()
        {
            return new PropertiesObject.ElledorIntPropertyObject(ElledorPropertyObjectId.StopBeforePage, "StopBeforePage");
        }
        #endregion

        #region IElledorPropertiesHelper.StopBeforePrint
        /// <summary>
        /// Two-argument int form.
        /// </summary>
        public IElledorPropertyObject StopBeforePrint()
        {
            return new PropertiesObject.ElledorIntPropertyObject(ElledorPropertyObjectId.StopBeforePrint, "StopBeforePrint");
        }
        #endregion
        #region IElledorPropertiesHelper.ColumnGaps
        /// <summary>
        /// Double descriptor with flags true, false, false, as are ColumnWidth, MaxHeight,
        /// MaxWidth, MinHeight, MinWidth and Size; no double factory here uses the two-argument
        /// form.
        /// </summary>
        public IElledorPropertyObject ColumnGaps()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(
                ElledorPropertyObjectId.ColumnGaps,
                "ColumnGaps",
                true,
                false,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.ColumnWidth
        /// <summary>
        /// Same flags as ColumnGaps.
        /// </summary>
        public IElledorPropertyObject ColumnWidth()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(
                ElledorPropertyObjectId.ColumnWidth,
                "ColumnWidth",
                true,
                false,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.DoubleDialogInfoKey
        /// <summary>
        /// Five flags false, false, false, true, true, also passed by the two double range
        /// factories; the other double factories pass three or six.
        /// </summary>
        public IElledorPropertyObject DoubleDialogInfoKey()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(
                ElledorPropertyObjectId.DoubleDialogInfoKey,
                "Key",
                false,
                false,
                false,
                true,
                true);
        }
        #endregion

        #region IElledorPropertiesHelper.Height
        /// <summary>
        /// Six flags true, false, true, false, false, true, shared by Left, Top and Width and by no
        /// other double factory.
        /// </summary>
        public IElledorPropertyObject Height()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.Height, "Height", true, false, true, false, false, true);
        }
        #endregion

        #region IElledorPropertiesHelper.Indent
        /// <summary>
        /// Passes three false flags explicitly, as MultipleFactor, WrapGap and Zoom do.
        /// </summary>
        public IElledorPropertyObject Indent()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.Indent, "Indent", false, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.Left
        /// <summary>
        /// Six-flag form, as in Height.
        /// </summary>
        public IElledorPropertyObject Left()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.Left, "Left", true, false, true, false, false, true);
        }
        #endregion

        #region IElledorPropertiesHelper.MaxHeight
        /// <summary>
        /// Three flags true, false, false, as in ColumnGaps; paired with MinHeight.
        /// </summary>
        public IElledorPropertyObject MaxHeight()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.MaxHeight, "MaxHeight", true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.MaxWidth
        /// <summary>
        /// Paired with MinWidth, same flags.
        /// </summary>
        public IElledorPropertyObject MaxWidth()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.MaxWidth, "MaxWidth", true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.MinHeight
        /// <summary>
        /// Same flags as MaxHeight.
        /// </summary>
        public IElledorPropertyObject MinHeight()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.MinHeight, "MinHeight", true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.MinWidth
        /// <summary>
        /// Same flags as MaxWidth.
        /// </summary>
        public IElledorPropertyObject MinWidth()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.MinWidth, "MinWidth", true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.MultipleFactor
        /// <summary>
        /// Three false flags, as in Indent.
        /// </summary>
        public IElledorPropertyObject MultipleFactor()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.MultipleFactor, "MultipleFactor", false, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.RangeDoubleFromDialogInfo
        /// <summary>
        /// Double "From" with the five-flag pattern of DoubleDialogInfoKey.
        /// </summary>
        public IElledorPropertyObject RangeDoubleFromDialogInfo()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(
                ElledorPropertyObjectId.RangeDoubleFromDialogInfo,
                "From",
                false,
                false,
                false,
                true,
                true);
        }
        #endregion

        #region IElledorPropertiesHelper.RangeDoubleToDialogInfo
        /// <summary>
        /// Double "To", built like RangeDoubleFromDialogInfo.
        /// </summary>
        public IElledorPropertyObject RangeDoubleToDialogInfo()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(
                ElledorPropertyObjectId.RangeDoubleToDialogInfo,
                "To",
                false,
                false,
                false,
                true,
                true);
        }
        #endregion

        #region IElledorPropertiesHelper.Size
        /// <summary>
        /// Double descriptor shown as "Size"; see SizeFloat.
        /// </summary>
        public IElledorPropertyObject Size()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.Size, "Size", true, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.Top
        /// <summary>
        /// Six-flag form, as in Height.
        /// </summary>
        public IElledorPropertyObject Top()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.Top, "Top", true, false, true, false, false, true);
        }
        #endregion

        #region IElledorPropertiesHelper.Width
        /// <summary>
        /// Six-flag form, as in Height; fWidth among the floats shows the same string.
        /// </summary>
        public IElledorPropertyObject Width()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.Width, "Width", true, false, true, false, false, true);
        }
        #endregion

        #region IElledorPropertiesHelper.WrapGap
        /// <summary>
        /// Three false flags, as in Indent.
        /// </summary>
        public IElledorPropertyObject WrapGap()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.WrapGap, "WrapGap", false, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.Zoom
        /// <summary>
        /// Three false flags, as in Indent.
        /// </summary>
        public IElledorPropertyObject Zoom()
        {
            return new PropertiesObject.ElledorDoublePropertyObject(ElledorPropertyObjectId.Zoom, "Zoom", false, false, false);
        }
        #endregion

        #region IElledorPropertiesHelper.DataColumn
        /// <summary>
        /// Image descriptor whose third argument is the ElledorImageEditorPage.StartTab member
        /// named like the property, here DataColumn. ImageData, Image and ImageURL follow the same
        /// pairing, so keep it when editing one.
        /// </summary>
        public IElledorPropertyObject DataColumn()
        {
            return new PropertiesObject.ElledorImagePropertyObject(
                ElledorPropertyObjectId.DataColumn,
                "DataColumn",
                Design.RT.Editors.ElledorImageEditorPage.StartTab.DataColumn);
        }
        #endregion

        #region IElledorPropertiesHelper.ImageData
        /// <summary>
        /// Passes StartTab.ImageData.
        /// </summary>
        public IElledorPropertyObject ImageData()
        {
            return new PropertiesObject.ElledorImagePropertyObject(ElledorPropertyObjectId.ImageData, "ImageData", Design.RT.Editors.ElledorImageEditorPage.StartTab.ImageData);
        }
        #endregion

        #region IElledorPropertiesHelper.Image
        /// <summary>
        /// Passes StartTab.Image.
        /// </summary>
        public IElledorPropertyObject Image()
        {
            return new PropertiesObject.ElledorImagePropertyObject(ElledorPropertyObjectId.Image, "Image", Design.RT.Editors.ElledorImageEditorPage.StartTab.Image);
        }
        #endregion

        #region IElledorPropertiesHelper.ImageURL
        /// <summary>
        /// Passes StartTab.ImageURL.
        /// </summary>
        public IElledorPropertyObject ImageURL()
        {
            return new PropertiesObject.ElledorImagePropertyObject(ElledorPropertyObjectId.ImageURL, "ImageURL", Design.RT.Editors.ElledorImageEditorPage.StartTab.ImageURL);
        }
        #endregion
        #region IElledorPropertiesHelper.Text
        /// <summary>
        /// Text descriptor with flags false, true, false.
        /// </summary>
        public IElledorPropertyObject Text()
        {
            return new PropertiesObject.ElledorTextPropertyObject(
                ElledorPropertyObjectId.Text,
                "Text",
                false,
                true,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.TextNotEdit
        /// <summary>
        /// Also shows "Text", but with five flags false, false, false, false, true; the id
        /// TextNotEdit separates it from Text.
        /// </summary>
        public IElledorPropertyObject TextNotEdit()
        {
            return new PropertiesObject.ElledorTextPropertyObject(ElledorPropertyObjectId.TextNotEdit, "Text", false, false, false, false, true);
        }
        #endregion
        #region IElledorPropertiesHelper.DateDialogInfoKey
        /// <summary>
        /// Date descriptors take only id and string and show "Key", "From" and "To", like the other
        /// typed dialog info factories.
        /// </summary>
        public IElledorPropertyObject DateDialogInfoKey()
        {
            return new PropertiesObject.ElledorDatePropertyObject(
                ElledorPropertyObjectId.DateDialogInfoKey,
                "Key");
        }
        #endregion

        #region IElledorPropertiesHelper.RangeDateFromDialogInfo
        /// <summary>
        /// Date "From", paired with RangeDateToDialogInfo.
        /// </summary>
        public IElledorPropertyObject RangeDateFromDialogInfo()
        {
            return new PropertiesObject.ElledorDatePropertyObject(
                ElledorPropertyObjectId.RangeDateFromDialogInfo,
                "From");
        }
        #endregion

        #region IElledorPropertiesHelper.RangeDateToDialogInfo
        /// <summary>
        /// Date "To".
        /// </summary>
        public IElledorPropertyObject RangeDateToDialogInfo()
        {
            return new PropertiesObject.ElledorDatePropertyObject(
                ElledorPropertyObjectId.RangeDateToDialogInfo,
                "To");
        }
        #endregion
        #region IElledorPropertiesHelper.DecimalDialogInfoKey
        /// <summary>
        /// Decimal key shown as "Key", from id and string only.
        /// </summary>
        public IElledorPropertyObject DecimalDialogInfoKey()
        {
            return new PropertiesObject.ElledorDecimalPropertyObject(
                ElledorPropertyObjectId.DecimalDialogInfoKey,
                "Key");
        }
        #endregion
        #region IElledorPropertiesHelper.RangeDecimalFromDialogInfo
        /// <summary>
        /// Decimal "From".
        /// </summary>
        public IElledorPropertyObject RangeDecimalFromDialogInfo()
        {
            return new PropertiesObject.ElledorDecimalPropertyObject(
                ElledorPropertyObjectId.RangeDecimalFromDialogInfo,
                "From");
        }
        #endregion

        #region IElledorPropertiesHelper.RangeDecimalToDialogInfo
        /// <summary>
        /// Decimal "To".
        /// </summary>
        public IElledorPropertyObject RangeDecimalToDialogInfo()
        {
            return new PropertiesObject.ElledorDecimalPropertyObject(
                ElledorPropertyObjectId.RangeDecimalToDialogInfo,
                "To");
        }
        #endregion
        #region IElledorPropertiesHelper.EndCap
        /// <summary>
        /// Cap descriptor with flags false, true, false; StartCap below is identical apart from id
        /// and string.
        /// </summary>
        public IElledorPropertyObject EndCap()
        {
            return new PropertiesObject.ElledorCapPropertyObject(
                ElledorPropertyObjectId.EndCap,
                "EndCap",
                false, true, false);
        }
        #endregion

        #region IElledorPropertiesHelper.StartCap
        /// <summary>
        /// Built like EndCap.
        /// </summary>
        public IElledorPropertyObject StartCap()
        {
            return new PropertiesObject.ElledorCapPropertyObject(
                ElledorPropertyObjectId.StartCap,
                "StartCap",
                false, true, false);
        }
        #endregion
        #region IElledorPropertiesHelper.GuidDialogInfoKey
        /// <summary>
        /// Guid key shown as "Key", from id and string only.
        /// </summary>
        public IElledorPropertyObject GuidDialogInfoKey()
        {
            return new PropertiesObject.ElledorGuidPropertyObject(ElledorPropertyObjectId.GuidDialogInfoKey, "Key");
        }
        #endregion
        #region IElledorPropertiesHelper.RangeGuidFromDialogInfo
        /// <summary>
        /// Guid "From".
        /// </summary>
        public IElledorPropertyObject RangeGuidFromDialogInfo()
        {
            return new PropertiesObject.ElledorGuidPropertyObject(ElledorPropertyObjectId.RangeGuidFromDialogInfo, "From");
        }
        #endregion

        #region IElledorPropertiesHelper.RangeGuidToDialogInfo
        /// <summary>
        /// Guid "To".
        /// </summary>
        public IElledorPropertyObject RangeGuidToDialogInfo()
        {
            return new PropertiesObject.ElledorGuidPropertyObject(ElledorPropertyObjectId.RangeGuidToDialogInfo, "To");
        }
        #endregion
        #region IElledorPropertiesHelper.LongDialogInfoKey
        /// <summary>
        /// Long key shown as "Key", from id and string only.
        /// </summary>
        public IElledorPropertyObject LongDialogInfoKey()
        {
            return new PropertiesObject.ElledorLongPropertyObject(ElledorPropertyObjectId.LongDialogInfoKey, "Key");
        }
        #endregion
        #region IElledorPropertiesHelper.RangeLongFromDialogInfo
        /// <summary>
        /// Long "From".
        /// </summary>
        public IElledorPropertyObject RangeLongFromDialogInfo()
        {
            return new PropertiesObject.ElledorLongPropertyObject(ElledorPropertyObjectId.RangeLongFromDialogInfo, "From");
        }
        #endregion

        #region IElledorPropertiesHelper.RangeLongToDialogInfo
        /// <summary>
        /// Long "To".
        /// </summary>
        public IElledorPropertyObject RangeLongToDialogInfo()
        {
            return new PropertiesObject.ElledorLongPropertyObject(ElledorPropertyObjectId.RangeLongToDialogInfo, "To");
        }
        #endregion
        #region IElledorPropertiesHelper.MaxSize
        /// <summary>
        /// Min/max size descriptor with flags true, false, false; MinSize below is identical apart
        /// from id and string.
        /// </summary>
        public IElledorPropertyObject MaxSize()
        {
            return new PropertiesObject.ElledorMinMaxSizePropertyObject(
                ElledorPropertyObjectId.MaxSize,
                "MaxSize",
                true,
                false,
                false);
        }
        #endregion

        #region IElledorPropertiesHelper.MinSize
        /// <summary>
        /// Built like MaxSize.
        /// </summary>
        public IElledorPropertyObject MinSize()
        {
            return new PropertiesObject.ElledorMinMaxSizePropertyObject(
                ElledorPropertyObjectId.MinSize,
                "MinSize",
                true,
                false,
                false);
        }
        #endregion
        #region IElledorPropertiesHelper.RangeTimeFromDialogInfo
        /// <summary>
        /// Time range factories come before TimeDialogInfoKey here, unlike the other typed groups;
        /// method order carries no meaning.
        /// </summary>
        public IElledorPropertyObject RangeTimeFromDialogInfo()
        {
            return new PropertiesObject.ElledorTimePropertyObject(
                ElledorPropertyObjectId.RangeTimeFromDialogInfo,
                "From");
        }
        #endregion

        #region IElledorPropertiesHelper.RangeTimeToDialogInfo
        /// <summary>
        /// Time "To".
        /// </summary>
        public IElledorPropertyObject RangeTimeToDialogInfo()
        {
            return new PropertiesObject.ElledorTimePropertyObject(
                ElledorPropertyObjectId.RangeTimeToDialogInfo,
                "To");
        }
        #endregion

        #region IElledorPropertiesHelper.TimeDialogInfoKey
        /// <summary>
        /// Time key shown as "Key".
        /// </summary>
        public IElledorPropertyObject TimeDialogInfoKey()
        {
            return new PropertiesObject.ElledorTimePropertyObject(
                ElledorPropertyObjectId.TimeDialogInfoKey,
                "Key");
        }
        #endregion
        #region IElledorPropertiesHelper.Area
        public IElledorPropertyObject Area()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.BarCodeExpression
        /// <summary>
        /// Parameterless constructor: no id or display string is passed here, so whatever the
        /// object reports comes from its own class. The same holds for each non-null factory from
        /// here to the end of the class.
        /// </summary>
        public IElledorPropertyObject BarCodeExpression()
        {
            return new PropertiesObject.ElledorBarCodeExpressionPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.ReferencedAssemblies
        public IElledorPropertyObject ReferencedAssemblies()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.BarCodeType
        /// <summary>
        /// Composite descriptor, separate from BarCodeExpression.
        /// </summary>
        public IElledorPropertyObject BarCodeType()
        {
            return new PropertiesObject.ElledorBarCodeTypePropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Border
        /// <summary>
        /// Composite border; BorderColor, BorderWidth and the side switches are separate
        /// descriptors built earlier.
        /// </summary>
        public IElledorPropertyObject Border()
        {
            return new PropertiesObject.ElledorBorderPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.BusinessObject
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject BusinessObject()
        {
            return new PropertiesObject.ElledorBusinessObjectPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.ChartStyle
        /// <summary>
        /// Composite, separate from the enum Style and from ComponentStyle.
        /// </summary>
        public IElledorPropertyObject ChartStyle()
        {
            return new PropertiesObject.ElledorChartStylePropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.ChartTitle
        /// <summary>
        /// Composite, separate from the Title expression and TitleColor.
        /// </summary>
        public IElledorPropertyObject ChartTitle()
        {
            return new PropertiesObject.ElledorChartTitlePropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.ChartTable
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject ChartTable()
        {
            return new PropertiesObject.ElledorChartTablePropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.CheckBoxValues
        public IElledorPropertyObject CheckBoxValues()
        {
            return new PropertiesObject.ElledorCheckBoxValuesPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.ComponentStyle
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject ComponentStyle()
        {
            return new PropertiesObject.ElledorComponentStylePropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Condition
        /// <summary>
        /// Singular and plural descriptors are separate types, ElledorConditionPropertyObject and
        /// ElledorConditionsPropertyObject.
        /// </summary>
        public IElledorPropertyObject Condition()
        {
            return new PropertiesObject.ElledorConditionPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Conditions
        /// <summary>
        /// Plural counterpart of Condition; ChartConditions and StyleConditions are further
        /// separate types.
        /// </summary>
        public IElledorPropertyObject Conditions()
        {
            return new PropertiesObject.ElledorConditionsPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.StyleConditions
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject StyleConditions()
        {
            return new PropertiesObject.ElledorStyleConditionsPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.StyleColors
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject StyleColors()
        {
            return new PropertiesObject.ElledorStyleColorsPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Container
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject Container()
        {
            return new PropertiesObject.ElledorContainerPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.DataParameterType
        public IElledorPropertyObject DataParameterType()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.DataRelation
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject DataRelation()
        {
            return new PropertiesObject.ElledorDataRelationPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.DataSource
        /// <summary>
        /// Composite, separate from the OracleDataSource string descriptor.
        /// </summary>
        public IElledorPropertyObject DataSource()
        {
            return new PropertiesObject.ElledorDataSourcePropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Filters
        /// <summary>
        /// Distinct type from ChartFilters at the end of the class.
        /// </summary>
        public IElledorPropertyObject Filters()
        {
            return new PropertiesObject.ElledorFiltersPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Font
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject Font()
        {
            return new PropertiesObject.ElledorFontPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.GlobalizationStrings
        public IElledorPropertyObject GlobalizationStrings()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.ImageDialogInfoKey
        /// <summary>
        /// Unlike the other DialogInfoKey factories, no id or "Key" string is passed here.
        /// </summary>
        public IElledorPropertyObject ImageDialogInfoKey()
        {
            return new PropertiesObject.ElledorImageDialogInfoKeyPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Interaction
        /// <summary>
        /// Parameterless composite; BandInteraction below is a separate type.
        /// </summary>
        public IElledorPropertyObject Interaction()
        {
            return new PropertiesObject.ElledorInteractionPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.BandInteraction
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject BandInteraction()
        {
            return new PropertiesObject.ElledorBandInteractionPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Legend
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject Legend()
        {
            return new PropertiesObject.ElledorLegendPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.LineMarker
        /// <summary>
        /// Separate type from Marker below.
        /// </summary>
        public IElledorPropertyObject LineMarker()
        {
            return new PropertiesObject.ElledorLineMarkerPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Margins
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject Margins()
        {
            return new PropertiesObject.ElledorMarginsPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Marker
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject Marker()
        {
            return new PropertiesObject.ElledorMarkerPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.MasterComponent
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject MasterComponent()
        {
            return new PropertiesObject.ElledorMasterComponentPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Restrictions
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject Restrictions()
        {
            return new PropertiesObject.ElledorRestrictionsPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Series
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject Series()
        {
            return new PropertiesObject.ElledorSeriesPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.SeriesInteraction
        public IElledorPropertyObject SeriesInteraction()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.SeriesLabels
        public IElledorPropertyObject SeriesLabels()
        {
            return null;
        }
        #endregion

        #region IElledorPropertiesHelper.ShapeType
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject ShapeType()
        {
            return new PropertiesObject.ElledorShapeTypePropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.ShiftMode
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject ShiftMode()
        {
            return new PropertiesObject.ElledorShiftModePropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.SimpleImage
        /// <summary>
        /// Separate from the image factories that pass a StartTab.
        /// </summary>
        public IElledorPropertyObject SimpleImage()
        {
            return new PropertiesObject.ElledorSimpleImagePropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Sort
        /// <summary>
        /// Composite, separate from the SortBy, SortDirection and SortType enums.
        /// </summary>
        public IElledorPropertyObject Sort()
        {
            return new PropertiesObject.ElledorSortPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.SubReportPage
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject SubReportPage()
        {
            return new PropertiesObject.ElledorSubReportPagePropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.TextFormat
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject TextFormat()
        {
            return new PropertiesObject.ElledorTextFormatPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.TextOptions
        /// <summary>
        /// Composite, separate from the AllowUseTextOptions switch.
        /// </summary>
        public IElledorPropertyObject TextOptions()
        {
            return new PropertiesObject.ElledorTextOptionsPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Type
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject Type()
        {
            return new PropertiesObject.ElledorTypePropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.PageSetup
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject PageSetup()
        {
            return new PropertiesObject.ElledorPageSetupPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.Strips
        /// <summary>
        /// Composite, separate from StripBrush.
        /// </summary>
        public IElledorPropertyObject Strips()
        {
            return new PropertiesObject.ElledorStripsPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.ConstantLines
        /// <summary>
        /// Parameterless composite.
        /// </summary>
        public IElledorPropertyObject ConstantLines()
        {
            return new PropertiesObject.ElledorConstantLinesPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.ChartConditions
        /// <summary>
        /// Separate type from Conditions and StyleConditions.
        /// </summary>
        public IElledorPropertyObject ChartConditions()
        {
            return new PropertiesObject.ElledorChartConditionsPropertyObject();
        }
        #endregion

        #region IElledorPropertiesHelper.ChartFilters
        /// <summary>
        /// Last factory; a separate type from Filters.
        /// </summary>
        public IElledorPropertyObject ChartFilters()
        {
            return new PropertiesObject.ElledorChartFiltersPropertyObject();
        }
        #endregion
    }
}
