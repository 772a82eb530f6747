/*
 * Lets the user pick a bar code symbology for a report bar code component and edit that
 * symbology's settings, writing the result back only when OK succeeds. Each editor control's Tag
 * holds a property name, and the page reads and writes that property by reflection on the working
 * type object held in barCodeType. Picking a symbology replaces the working object, hides or shows
 * editor rows from its visibility array, and reloads the visible editors from it. OK parses the
 * numeric boxes first and stops at the first bad one; only when all parse are the remaining
 * editors copied and the working object assigned to the component. Navigation in locks the
 * designer, and navigation out unlocks it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Stimulsoft.Report.Components;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Windows.ApplicationModel;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Services;
using Stimulsoft.Report.BarCodes;
using Stimulsoft.Base.RT.Extensions;
using Windows.UI.Xaml.Automation;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Report.Design.RT.Helpers;
using ElledorCheckBox = Stimulsoft.Controls.RT.Controls.ElledorCheckBox;

namespace Stimulsoft.Report.Design.RT.Editors
{
	internal sealed partial class ElledorBarCodesEditorPage : ElledorPageBase
    {
        #region Fields
        /// <summary>
        /// Page header built in code and inserted as the first child of rootGrid; its back button
        /// leaves without saving the edits.
        /// </summary>
        private readonly ElledorPageHeader headerControl;
        /// <summary>
        /// Designer that opened the page, taken from the navigation parameter; it is locked while
        /// the page is shown and performs the actual back navigation.
        /// </summary>
        private ElledorDesignerControl designerControl;
        /// <summary>
        /// Bar code component being edited; its BarCodeType is replaced only at the end of a
        /// successful OK.
        /// </summary>
        private ElledorBarCode barCode;
        /// <summary>
        /// Set just before UpdateVisibleProperties after a symbology change, so that combo boxes
        /// drop enum items filled for the previous type; UpdateVisibleProperties sets it back to
        /// false.
        /// </summary>
        private bool clearAll;
        /// <summary>
        /// Working type object every editor reads from and writes to by reflection. After
        /// navigation in it is the component's own BarCodeType until the type combo raises
        /// SelectionChanged.
        /// </summary>
        private ElledorBarCodeTypeService barCodeType;
        #endregion

        #region Methods
        /// <summary>
        /// Replaces the working object with a newly constructed type for the given id, with that
        /// class's own default settings. An id with no case here leaves barCodeType unchanged, so
        /// the editors keep showing the previous type.
        /// </summary>
        private void SetNewBarCodeType(ElledorBarCodeId barCodeId)
        {
            switch (barCodeId)
            {
                case ElledorBarCodeId.AustraliaPost4StateBarCode:
                    this.barCodeType = new ElledorAustraliaPost4StateBarCodeType();
                    break;

                case ElledorBarCodeId.Code11BarCode:
                    this.barCodeType = new ElledorCode11BarCodeType();
                    break;

                case ElledorBarCodeId.Code128aBarCode:
                    this.barCodeType = new ElledorCode128aBarCodeType();
                    break;

                case ElledorBarCodeId.Code128bBarCode:
                    this.barCodeType = new ElledorCode128bBarCodeType();
                    break;

                case ElledorBarCodeId.Code128cBarCode:
                    this.barCodeType = new ElledorCode128cBarCodeType();
                    break;

                case ElledorBarCodeId.Code128AutoBarCode:
                    this.barCodeType = new ElledorCode128AutoBarCodeType();
                    break;

                case ElledorBarCodeId.Code39BarCode:
                    this.barCodeType = new ElledorCode39BarCodeType();
                    break;

                case ElledorBarCodeId.Code39ExtBarCode:
                    this.barCodeType = new ElledorCode39ExtBarCodeType();
                    break;

                case ElledorBarCodeId.Code93BarCode:
                    this.barCodeType = new ElledorCode93BarCodeType();
                    break;

                case ElledorBarCodeId.Code93ExtBarCode:
                    this.barCodeType = new ElledorCode93ExtBarCodeType();
                    break;

                case ElledorBarCodeId.CodabarBarCode:
                    this.barCodeType = new ElledorCodabarBarCodeType();
                    break;

                case ElledorBarCodeId.DataMatrixBarCode:
                    this.barCodeType = new ElledorDataMatrixBarCodeType();
                    break;

                case ElledorBarCodeId.EAN128aBarCode:
                    this.barCodeType = new ElledorEAN128aBarCodeType();
                    break;

                case ElledorBarCodeId.EAN128bBarCode:
                    this.barCodeType = new ElledorEAN128bBarCodeType();
                    break;

                case ElledorBarCodeId.EAN128cBarCode:
                    this.barCodeType = new ElledorEAN128cBarCodeType();
                    break;

                case ElledorBarCodeId.EAN128AutoBarCode:
                    this.barCodeType = new ElledorEAN128AutoBarCodeType();
                    break;

                case ElledorBarCodeId.EAN13BarCode:
                    this.barCodeType = new ElledorEAN13BarCodeType();
                    break;

                case ElledorBarCodeId.EAN8BarCode:
                    this.barCodeType = new ElledorEAN8BarCodeType();
                    break;

                case ElledorBarCodeId.FIMBarCode:
                    this.barCodeType = new ElledorFIMBarCodeType();
                    break;

                case ElledorBarCodeId.Isbn10BarCode:
                    this.barCodeType = new ElledorIsbn10BarCodeType();
                    break;

                case ElledorBarCodeId.Isbn13BarCode:
                    this.barCodeType = new ElledorIsbn13BarCodeType();
                    break;

                case ElledorBarCodeId.ITF14BarCode:
                    this.barCodeType = new ElledorITF14BarCodeType();
                    break;

                case ElledorBarCodeId.Jan13BarCode:
                    this.barCodeType = new ElledorJan13BarCodeType();
                    break;

                case ElledorBarCodeId.Jan8BarCode:
                    this.barCodeType = new ElledorJan8BarCodeType();
                    break;

                case ElledorBarCodeId.MsiBarCode:
                    this.barCodeType = new ElledorMsiBarCodeType();
                    break;

                case ElledorBarCodeId.Pdf417BarCode:
                    this.barCodeType = new ElledorPdf417BarCodeType();
                    break;

                case ElledorBarCodeId.PharmacodeBarCode:
                    this.barCodeType = new ElledorPharmacodeBarCodeType();
                    break;

                case ElledorBarCodeId.PlesseyBarCode:
                    this.barCodeType = new ElledorPlesseyBarCodeType();
                    break;

                case ElledorBarCodeId.PostnetBarCode:
                    this.barCodeType = new ElledorPostnetBarCodeType();
                    break;

                case ElledorBarCodeId.QRCodeBarCode:
                    this.barCodeType = new ElledorQRCodeBarCodeType();
                    break;

                case ElledorBarCodeId.DutchKIXBarCode:
                    this.barCodeType = new ElledorDutchKIXBarCodeType();
                    break;

                case ElledorBarCodeId.RoyalMail4StateBarCode:
                    this.barCodeType = new ElledorRoyalMail4StateBarCodeType();
                    break;

                case ElledorBarCodeId.UpcABarCode:
                    this.barCodeType = new ElledorUpcABarCodeType();
                    break;

                case ElledorBarCodeId.UpcEBarCode:
                    this.barCodeType = new ElledorUpcEBarCodeType();
                    break;

                case ElledorBarCodeId.UpcSup2BarCode:
                    this.barCodeType = new ElledorUpcSup2BarCodeType();
                    break;

                case ElledorBarCodeId.UpcSup5BarCode:
                    this.barCodeType = new ElledorUpcSup5BarCodeType();
                    break;

                case ElledorBarCodeId.Interleaved2of5BarCode:
                    this.barCodeType = new ElledorInterleaved2of5BarCodeType();
                    break;

                case ElledorBarCodeId.Standard2of5BarCode:
                    this.barCodeType = new ElledorStandard2of5BarCodeType();
                    break;
            }
        }

        /// <summary>
        /// Shows or hides editor rows from the working type's visibility array, then loads the
        /// visible editors from the working object. The controls are read back through their
        /// Visibility, so this order matters.
        /// </summary>
        private void UpdateVisibleProperties()
        {
            // Each array entry drives a pair of adjacent children of gridContains, so the grid's
            // children from index 2 on must be in the same order as the array. For example, entry
            // 0 sets children 2 and 3, and entry 1 sets children 4 and 5.
            Visibility[] visibles = this.barCodeType.GetVisibleProperties();            
            // The first two children of gridContains are left untouched by the loop.
            int index = 2;

            UIElementCollection collection = gridContains.Children;

            for (int i = 0; i < visibles.Length; i++)
            {
                collection[index].Visibility = visibles[i];
                index++;
                // Both children of a pair get the same value, so a row's two elements are always
                // shown or hidden together.
                collection[index].Visibility = visibles[i];
                index++;
            }

            // Runtime type of the working object; property lookups by Tag name are made on this
            // concrete class.
            Type type = barCodeType.GetType();

            // Only visible editors are loaded, since a hidden one may name a property the current
            // type does not declare, and GetProperty would then return null.
            if (this.textBoxAspectRatio.Visibility == Visibility.Visible) CheckValueInTextBox(this.textBoxAspectRatio, type);
            if (this.checkBoxAutoDataColumns.Visibility == Visibility.Visible) CheckValueInCheckBox(this.checkBoxAutoDataColumns, type);
            if (this.checkBoxAutoDataRows.Visibility == Visibility.Visible) CheckValueInCheckBox(this.checkBoxAutoDataRows, type);
            if (this.comboBoxChecksum.Visibility == Visibility.Visible) CheckValueInComboBox(this.comboBoxChecksum, type);
            if (this.comboBoxCheckSum1.Visibility == Visibility.Visible) CheckValueInComboBox(this.comboBoxCheckSum1, type);
            if (this.comboBoxCheckSum2.Visibility == Visibility.Visible) CheckValueInComboBox(this.comboBoxCheckSum2, type);
            if (this.textBoxDataColumns.Visibility == Visibility.Visible) CheckValueInTextBox(this.textBoxDataColumns, type);
            if (this.textBoxDataRows.Visibility == Visibility.Visible) CheckValueInTextBox(this.textBoxDataRows, type);
            if (this.comboBoxEncodingMode.Visibility == Visibility.Visible) CheckValueInComboBox(this.comboBoxEncodingMode, type);
            if (this.comboBoxEncodingType.Visibility == Visibility.Visible) CheckValueInComboBox(this.comboBoxEncodingType, type);
            if (this.comboBoxErrorCorrectionLevel.Visibility == Visibility.Visible) CheckValueInComboBox(this.comboBoxErrorCorrectionLevel, type);
            if (this.textBoxHeight.Visibility == Visibility.Visible) CheckValueInTextBox(this.textBoxHeight, type);
            if (this.comboBoxMatrixSize.Visibility == Visibility.Visible) CheckValueInComboBox(this.comboBoxMatrixSize, type);
            if (this.textBoxModule.Visibility == Visibility.Visible) CheckValueInTextBox(this.textBoxModule, type);
            if (this.ckeckBoxPrintVerticalBars.Visibility == Visibility.Visible) CheckValueInCheckBox(this.ckeckBoxPrintVerticalBars, type);
            if (this.textBoxRatio.Visibility == Visibility.Visible) CheckValueInTextBox(this.textBoxRatio, type);
            if (this.textBoxRatioY.Visibility == Visibility.Visible) CheckValueInTextBox(this.textBoxRatioY, type);
            if (this.checkBoxShowQuietZoneIndicator.Visibility == Visibility.Visible) CheckValueInCheckBox(this.checkBoxShowQuietZoneIndicator, type);
            if (this.textBoxSpace.Visibility == Visibility.Visible) CheckValueInTextBox(this.textBoxSpace, type);
            if (this.textBoxSupplementCode.Visibility == Visibility.Visible) CheckValueInTextBox(this.textBoxSupplementCode, type);
            if (this.comboBoxSupplementType.Visibility == Visibility.Visible) CheckValueInComboBox(this.comboBoxSupplementType, type);
            if (this.checkBoxUseRectangularSymbols.Visibility == Visibility.Visible) CheckValueInCheckBox(this.checkBoxUseRectangularSymbols, type);
            if (this.checkBoxAddClearZone.Visibility == Visibility.Visible) CheckValueInCheckBox(this.checkBoxAddClearZone, type);
            if (this.comboBoxCheckSum.Visibility == Visibility.Visible) CheckValueInComboBox(this.comboBoxCheckSum, type);

            // Reset only after every combo box has been handled, so all combos of one symbology
            // change see the same clearAll value.
            clearAll = false;
        }

        /// <summary>
        /// Copies the property named in the Tag into the text box as text; a null value becomes an
        /// empty box.
        /// </summary>
        private void CheckValueInTextBox(ElledorTextBox textBox, Type type)
        {
            PropertyInfo property = type.GetProperty((string)textBox.Tag);
            object value = property.GetValue(barCodeType, null);
            textBox.Text = value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// Loads a check box from the bool property named in its Tag. The property must hold a
        /// non-null bool, or the unboxing cast throws.
        /// </summary>
        private void CheckValueInCheckBox(ElledorCheckBox checkBox, Type type)
        {
            PropertyInfo property = type.GetProperty((string)checkBox.Tag);            
            checkBox.IsChecked = (bool)property.GetValue(barCodeType, null);
        }

        /// <summary>
        /// Fills a combo box with the values of the enum property named in its Tag and selects the
        /// current value, by way of ElledorEnumHelper.
        /// </summary>
        private void CheckValueInComboBox(ElledorComboBox comboBox, Type type)
        {
            PropertyInfo property = type.GetProperty((string)comboBox.Tag);
            // After a symbology change the old items are dropped, so the combo is rebuilt with the
            // new object's current value selected.
            if (clearAll) comboBox.Items.Clear();

            // Without clearAll, a combo that already has items is left as it is, so the user's
            // selection there is kept.
            if (comboBox.Items.Count == 0)
            {
                ElledorEnumHelper.FillValues(comboBox, property.PropertyType, property.GetValue(barCodeType, null));
            }
        }

        /// <summary>
        /// Writes the box text unchanged to the property named in the Tag, so that property must be
        /// a string.
        /// </summary>
        private void SetValueInTextBox(ElledorTextBox textBox, Type type)
        {
            PropertyInfo property = type.GetProperty((string)textBox.Tag);
            property.SetValue(barCodeType, textBox.Text);
        }

        /// <summary>
        /// Parses the box text as a float with the current culture's rules and writes it to the
        /// property named in the Tag. On failure it shows the box's error marker, leaves the
        /// property unchanged and returns false. For example, "3" writes 3f, while "abc" returns
        /// false.
        /// </summary>
        private bool SetFloatValueInTextBox(ElledorTextBox textBox, Type type)
        {
            float value;
            if (!float.TryParse(textBox.Text, out value))
            {
                textBox.ShowError = Visibility.Visible;
                return false;
            }

            PropertyInfo property = type.GetProperty((string)textBox.Tag);
            property.SetValue(barCodeType, value);

            return true;
        }

        /// <summary>
        /// Same as SetFloatValueInTextBox, but for int properties; text with a fractional part such
        /// as "2.5" fails int.TryParse and shows the error.
        /// </summary>
        private bool SetIntValueInTextBox(ElledorTextBox textBox, Type type)
        {
            int value;
            if (!int.TryParse(textBox.Text, out value))
            {
                textBox.ShowError = Visibility.Visible;
                return false;
            }

            PropertyInfo property = type.GetProperty((string)textBox.Tag);
            property.SetValue(barCodeType, value);

            return true;
        }

        /// <summary>
        /// An indeterminate check box (IsChecked null) is stored as false.
        /// </summary>
        private void SetValueInCheckBox(ElledorCheckBox checkBox, Type type)
        {
            PropertyInfo property = type.GetProperty((string)checkBox.Tag);            
            property.SetValue(barCodeType, checkBox.IsChecked.GetValueOrDefault());
        }

        /// <summary>
        /// Stores the Tag of the selected item, which holds the enum value, in the property named
        /// in the combo's Tag. The combo needs a selected ElledorComboBoxItem, or the cast or Tag
        /// access fails.
        /// </summary>
        private void SetValueInComboBox(ElledorComboBox comboBox, Type type)
        {            
            PropertyInfo property = type.GetProperty((string)comboBox.Tag);
            property.SetValue(barCodeType, ((ElledorComboBoxItem)comboBox.SelectedItem).Tag);
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Opens the help viewer at the bar code section of the user manual.
        /// </summary>
        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await Report.RT.HelpOnline.ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_barcodes.htm");
        }

        /// <summary>
        /// Leaves without assigning the working object to the component.
        /// </summary>
        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            GoBack();
        }

        /// <summary>
        /// Works out the new working object for the picked id and rebuilds the editors for it.
        /// </summary>
        private void ComboBoxBarCodeTypeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Items of the type combo carry an ElledorBarCodeId in their Tag.
            var barCodeId = (ElledorBarCodeId)((ComboBoxItem)this.comboBoxBarCodeType.SelectedItem).Tag;
            // Choosing the component's current symbology gives the result of Clone on its
            // BarCodeType, so the editors show its present settings and edits to the clone stay
            // off the component until OK. Any other id gives a new default instance.
            if (barCodeId == this.barCode.BarCodeType.BarCodeId) this.barCodeType = (ElledorBarCodeTypeService)this.barCode.BarCodeType.Clone();
            else SetNewBarCodeType(barCodeId);
            // Forces UpdateVisibleProperties to rebuild every visible combo from the new object.
            clearAll = true;
            UpdateVisibleProperties();
        }

        /// <summary>
        /// Validates and applies the edits. Numeric boxes are handled first, so a parse failure
        /// returns before any check box or combo value is written and before the component is
        /// changed; boxes parsed before the failing one are already written to the working object.
        /// </summary>
        private void ButtonOKClick(object sender, RoutedEventArgs e)
        {
            // Error markers from an earlier failed OK are cleared so that only the box failing now
            // is marked.
            textBoxAspectRatio.ShowError = Visibility.Collapsed;
            textBoxHeight.ShowError = Visibility.Collapsed;
            textBoxModule.ShowError = Visibility.Collapsed;
            textBoxRatio.ShowError = Visibility.Collapsed;
            textBoxSpace.ShowError = Visibility.Collapsed;
            textBoxDataColumns.ShowError = Visibility.Collapsed;
            textBoxDataRows.ShowError = Visibility.Collapsed;
            textBoxRatioY.ShowError = Visibility.Collapsed;

            // Lookups use the working object's concrete type, the same type used when the editors
            // were loaded.
            Type type = barCodeType.GetType();

            if (this.textBoxAspectRatio.Visibility == Visibility.Visible)
            {
                // Returning leaves the page open with the failing box marked; later boxes are not
                // checked until this one parses.
                if (!SetFloatValueInTextBox(this.textBoxAspectRatio, type)) return;
            }

            if (this.textBoxHeight.Visibility == Visibility.Visible)
            {
                if (!SetFloatValueInTextBox(this.textBoxHeight, type)) return;
            }

            if (this.textBoxModule.Visibility == Visibility.Visible)
            {
                if (!SetFloatValueInTextBox(this.textBoxModule, type)) return;
            }

            if (this.textBoxRatio.Visibility == Visibility.Visible)
            {
                if (!SetFloatValueInTextBox(this.textBoxRatio, type)) return;
            }

            if (this.textBoxSpace.Visibility == Visibility.Visible)
            {
                if (!SetFloatValueInTextBox(this.textBoxSpace, type)) return;
            }

            if (this.textBoxDataColumns.Visibility == Visibility.Visible)
            {
                // DataColumns, DataRows and RatioY are parsed as int, and the others in this block
                // as float.
                if (!SetIntValueInTextBox(this.textBoxDataColumns, type)) return;
            }

            if (this.textBoxDataRows.Visibility == Visibility.Visible)
            {
                if (!SetIntValueInTextBox(this.textBoxDataRows, type)) return;
            }

            if (this.textBoxRatioY.Visibility == Visibility.Visible)
            {
                if (!SetIntValueInTextBox(this.textBoxRatioY, type)) return;
            }

            // Non-numeric editors cannot fail parsing, so they are applied only after all numeric
            // boxes have passed.
            if (this.checkBoxAutoDataColumns.Visibility == Visibility.Visible) SetValueInCheckBox(this.checkBoxAutoDataColumns, type);
            if (this.checkBoxAutoDataRows.Visibility == Visibility.Visible) SetValueInCheckBox(this.checkBoxAutoDataRows, type);
            if (this.comboBoxChecksum.Visibility == Visibility.Visible) SetValueInComboBox(this.comboBoxChecksum, type);
            if (this.comboBoxCheckSum1.Visibility == Visibility.Visible) SetValueInComboBox(this.comboBoxCheckSum1, type);
            if (this.comboBoxCheckSum2.Visibility == Visibility.Visible) SetValueInComboBox(this.comboBoxCheckSum2, type);
            if (this.comboBoxEncodingMode.Visibility == Visibility.Visible) SetValueInComboBox(this.comboBoxEncodingMode, type);
            if (this.comboBoxEncodingType.Visibility == Visibility.Visible) SetValueInComboBox(this.comboBoxEncodingType, type);
            if (this.comboBoxErrorCorrectionLevel.Visibility == Visibility.Visible) SetValueInComboBox(this.comboBoxErrorCorrectionLevel, type);
            if (this.comboBoxMatrixSize.Visibility == Visibility.Visible) SetValueInComboBox(this.comboBoxMatrixSize, type);
            if (this.ckeckBoxPrintVerticalBars.Visibility == Visibility.Visible) SetValueInCheckBox(this.ckeckBoxPrintVerticalBars, type);
            if (this.checkBoxShowQuietZoneIndicator.Visibility == Visibility.Visible) SetValueInCheckBox(this.checkBoxShowQuietZoneIndicator, type);
            // The supplement code is free text and is stored without parsing.
            if (this.textBoxSupplementCode.Visibility == Visibility.Visible) SetValueInTextBox(this.textBoxSupplementCode, type);
            if (this.comboBoxSupplementType.Visibility == Visibility.Visible) SetValueInComboBox(this.comboBoxSupplementType, type);
            if (this.checkBoxUseRectangularSymbols.Visibility == Visibility.Visible) SetValueInCheckBox(this.checkBoxUseRectangularSymbols, type);
            if (this.checkBoxAddClearZone.Visibility == Visibility.Visible) SetValueInCheckBox(this.checkBoxAddClearZone, type);
            if (this.comboBoxCheckSum.Visibility == Visibility.Visible) SetValueInComboBox(this.comboBoxCheckSum, type);

            // Hands the working object to the component; only this line changes the component's
            // symbology.
            this.barCode.BarCodeType = this.barCodeType;
            GoBack();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Sets header, label and app bar button text from the localization tables; every label key
        /// is the same as the property name in the matching control's Tag.
        /// </summary>
        protected override void Localize()
        {
            headerControl.Title = ElledorLocalization.Get("PropertyMain", "BarCodeType");
            this.labelBarCodeType.Text = ElledorLocalization.Get("PropertyMain", "BarCodeType");
            this.labelAspectRatio.Text = ElledorLocalization.Get("PropertyMain", "AspectRatio");
            this.labelAutoDataColumns.Text = ElledorLocalization.Get("PropertyMain", "AutoDataColumns");
            this.labelAutoDataRows.Text = ElledorLocalization.Get("PropertyMain", "AutoDataRows");
            this.labelChecksum.Text = ElledorLocalization.Get("PropertyMain", "Checksum");
            this.labelCheckSum1.Text = ElledorLocalization.Get("PropertyMain", "CheckSum1");
            this.labelCheckSum2.Text = ElledorLocalization.Get("PropertyMain", "CheckSum2");
            this.labelDataColumns.Text = ElledorLocalization.Get("PropertyMain", "DataColumns");
            this.labelDataRows.Text = ElledorLocalization.Get("PropertyMain", "DataRows");
            this.labelEncodingMode.Text = ElledorLocalization.Get("PropertyMain", "EncodingMode");
            this.labelEncodingType.Text = ElledorLocalization.Get("PropertyMain", "EncodingType");
            this.labelErrorCorrectionLevel.Text = ElledorLocalization.Get("PropertyMain", "ErrorCorrectionLevel");
            this.labelHeight.Text = ElledorLocalization.Get("PropertyMain", "Height");
            this.labelMatrixSize.Text = ElledorLocalization.Get("PropertyMain", "MatrixSize");
            this.labelModule.Text = ElledorLocalization.Get("PropertyMain", "Module");
            this.labelPrintVerticalBars.Text = ElledorLocalization.Get("PropertyMain", "PrintVerticalBars");
            this.labelRatio.Text = ElledorLocalization.Get("PropertyMain", "Ratio");
            this.labelRatioY.Text = ElledorLocalization.Get("PropertyMain", "RatioY");
            this.labelShowQuietZoneIndicator.Text = ElledorLocalization.Get("PropertyMain", "ShowQuietZoneIndicator");
            this.labelSpace.Text = ElledorLocalization.Get("PropertyMain", "Space");
            this.labelSupplementCode.Text = ElledorLocalization.Get("PropertyMain", "SupplementCode");
            this.labelSupplementType.Text = ElledorLocalization.Get("PropertyMain", "SupplementType");
            this.labelUseRectangularSymbols.Text = ElledorLocalization.Get("PropertyMain", "UseRectangularSymbols");
            this.labelAddClearZone.Text = ElledorLocalization.Get("PropertyMain", "AddClearZone");
            this.labelCheckSum.Text = ElledorLocalization.Get("PropertyMain", "CheckSum");

            //AppBar
            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
            // The OK button text is read with GetEx and an extra argument of 0, unlike the Help
            // button, which uses Get.
            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok", 0));
        }

        /// <summary>
        /// Expects an object array parameter holding the designer control at index 0 and the bar
        /// code component at index 1; any other parameter makes the cast or indexing throw.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            var args = e.Parameter as Object[];
            designerControl = (ElledorDesignerControl)args[0];
            barCode = (ElledorBarCode)args[1];
            // Paired with UnlockDesignerControl in OnNavigatedFrom, so the designer stays locked
            // for as long as this page is shown.
            designerControl.LockDesignerControl();

            // Starts from the component's own type object; the type combo's SelectionChanged
            // handler replaces it with a clone or a new instance.
            barCodeType = barCode.BarCodeType;
            Localize();

            // The handler is attached before the combo is filled, so a selection that FillValues
            // makes for the current id reaches the handler and loads the editors.
            this.comboBoxBarCodeType.SelectionChanged += this.ComboBoxBarCodeTypeSelectionChanged;
            ElledorEnumHelper.FillValues(this.comboBoxBarCodeType, typeof(ElledorBarCodeId), barCode.BarCodeType.BarCodeId);
        }

        /// <summary>
        /// Runs on any navigation away, by OK or back, and releases the lock taken in
        /// OnNavigatedTo.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            designerControl.UnlockDesignerControl();
        }

        /// <summary>
        /// Disables the app bar and the scrolling content so the page cannot be changed while it is
        /// blocked.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            bottomAppBar.IsEnabled = false;
            scrollViewer.IsEnabled = false;
        }

        /// <summary>
        /// Re-enables the two areas disabled by BlockPage.
        /// </summary>
        protected override void UnblockPage()
        {            
            bottomAppBar.IsEnabled = true;
            scrollViewer.IsEnabled = true;
        }

        /// <summary>
        /// Navigation is delegated to the designer control, which owns the page stack; both the
        /// back button and a successful OK end here.
        /// </summary>
        protected override void GoBack()
        {
            designerControl.GoBack();
        }
        #endregion

        /// <summary>
        /// Builds the page. The header, control tags and input scopes are set only outside the XAML
        /// designer, since the early return skips them at design time.
        /// </summary>
        public ElledorBarCodesEditorPage()
        {
            InitializeComponent();
            if (DesignMode.DesignModeEnabled) return;

            headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;
            // Inserted at index 0 so the header sits before the content already declared in
            // rootGrid.
            this.rootGrid.Children.Insert(0, headerControl);
            
            // Each Tag is the exact public property name looked up by reflection on the working
            // type, so renaming a property requires changing its tag as well.
            this.textBoxAspectRatio.Tag = "AspectRatio";
            this.checkBoxAutoDataColumns.Tag = "AutoDataColumns";
            this.checkBoxAutoDataRows.Tag = "AutoDataRows";
            this.comboBoxChecksum.Tag = "Checksum";
            this.comboBoxCheckSum1.Tag = "CheckSum1";
            this.comboBoxCheckSum2.Tag = "CheckSum2";
            this.textBoxDataColumns.Tag = "DataColumns";
            this.textBoxDataRows.Tag = "DataRows";
            this.comboBoxEncodingMode.Tag = "EncodingMode";
            this.comboBoxEncodingType.Tag = "EncodingType";
            this.comboBoxErrorCorrectionLevel.Tag = "ErrorCorrectionLevel";
            this.textBoxHeight.Tag = "Height";
            this.comboBoxMatrixSize.Tag = "MatrixSize";
            this.textBoxModule.Tag = "Module";
            this.ckeckBoxPrintVerticalBars.Tag = "PrintVerticalBars";
            this.textBoxRatio.Tag = "Ratio";
            this.textBoxRatioY.Tag = "RatioY";
            this.checkBoxShowQuietZoneIndicator.Tag = "ShowQuietZoneIndicator";
            this.textBoxSpace.Tag = "Space";
            this.textBoxSupplementCode.Tag = "SupplementCode";
            this.comboBoxSupplementType.Tag = "SupplementType";
            this.checkBoxUseRectangularSymbols.Tag = "UseRectangularSymbols";
            this.checkBoxAddClearZone.Tag = "AddClearZone";
            this.comboBoxCheckSum.Tag = "CheckSum";

            // Numeric keyboards are set only on the boxes that OK parses as numbers; the
            // supplement code box keeps the default text input.
            this.textBoxAspectRatio.InputScope = ElledorInputScopeHelpers.Number;
            this.textBoxHeight.InputScope = ElledorInputScopeHelpers.Number;
            this.textBoxModule.InputScope = ElledorInputScopeHelpers.Number;
            this.textBoxRatio.InputScope = ElledorInputScopeHelpers.Number;
            this.textBoxSpace.InputScope = ElledorInputScopeHelpers.Number;
            this.textBoxDataColumns.InputScope = ElledorInputScopeHelpers.Number;
            this.textBoxDataRows.InputScope = ElledorInputScopeHelpers.Number;
            this.textBoxRatioY.InputScope = ElledorInputScopeHelpers.Number;
        }
    }
}
