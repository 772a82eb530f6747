/* WARNING: Generated code. Modifications will be lost! */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;

namespace Stimulsoft.Report.Design.RT.Stimulsoft_Report_Design_RT_8_1_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// List of IXamlMetadataProvider's that we need to check for type lookup.
        /// This contains all the provider included and those specified in the ExtensionSDK Dependancies
        /// Do not modify this so that we can check all providers for a given type before returning null.
        /// </summary>
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if (_otherProviders == null)
                {
                    _otherProviders = new global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
                    global::Windows.UI.Xaml.Markup.IXamlMetadataProvider p;
                    p =  new global::Stimulsoft.Controls.RT.Stimulsoft_Controls_RT_8_1_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(p);
                    p =  new global::Stimulsoft.Helper.RT.Stimulsoft_Helper_RT_8_1_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(p);
                    p =  new global::Stimulsoft.Report.RT.Stimulsoft_Report_RT_8_1_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(p);
                    p =  new global::Stimulsoft.Report.Viewer.RT.Stimulsoft_Report_Viewer_RT_8_1_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(p);
                }
                return _otherProviders;
            }
        }

        /// <summary>
        /// Check if the type is in other assemblies or Dependant Xml Assemblies.
        /// </summary>
        /// <param name="typeName">Name of the type matched to a XAML type.</param>
        /// <returns>A XamlType instance.</returns>
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;

            // We'll return the last non-constructible type if we find one, in case some other
            // provider knows about a constructible type with the same name.
            global::Windows.UI.Xaml.Markup.IXamlType lastNonConstructibleType = null;

            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider p in this.OtherProviders)
            {
                xamlType = p.GetXamlType(typeName);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    lastNonConstructibleType = xamlType;
                }
            }
            return lastNonConstructibleType;
        }

        /// <summary>
        /// Check if the type is in other assemblies or Dependant Xml Assemblies.
        /// </summary>
        /// <param name="type">System type to use to look up Xaml type.</param>
        /// <returns>A XamlType instance.</returns>
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;

            // We'll return the last non-constructible type if we find one, in case some other
            // provider knows about a constructible type with the same name.
            global::Windows.UI.Xaml.Markup.IXamlType lastNonConstructibleType = null;

            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider p in this.OtherProviders)
            {
                xamlType = p.GetXamlType(type);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    lastNonConstructibleType = xamlType;
                }
            }
            return lastNonConstructibleType;
        }

        #region GetMethodDelegates
        private object get_0_ElledorWindow_Title(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorWindow that = (global::Stimulsoft.Controls.RT.Controls.ElledorWindow)instance;
            return that.Title;
        }

        private object get_1_ElledorWindow_DialogResult(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorWindow that = (global::Stimulsoft.Controls.RT.Controls.ElledorWindow)instance;
            return that.DialogResult;
        }

        private object get_2_ElledorColorCollectionEditorWindow_StyleColors(object instance)
        {
            global::Stimulsoft.Report.Design.RT.Chart.ElledorColorCollectionEditorWindow that = (global::Stimulsoft.Report.Design.RT.Chart.ElledorColorCollectionEditorWindow)instance;
            return that.StyleColors;
        }

        private object get_3_Color_A(object instance)
        {
            return ((global::Windows.UI.Color)instance).A;
        }

        private object get_4_Color_B(object instance)
        {
            return ((global::Windows.UI.Color)instance).B;
        }

        private object get_5_Color_G(object instance)
        {
            return ((global::Windows.UI.Color)instance).G;
        }

        private object get_6_Color_R(object instance)
        {
            return ((global::Windows.UI.Color)instance).R;
        }

        private object get_7_RibbonColorButton_SelectedBrush(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonColorButton that = (global::Stimulsoft.Controls.RT.Controls.RibbonColorButton)instance;
            return that.SelectedBrush;
        }

        private object get_8_ElledorEditorToggleButton_RotateGlyph(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton that = (global::Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton)instance;
            return that.RotateGlyph;
        }

        private object get_9_ElledorTextBox_ShowError(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorTextBox that = (global::Stimulsoft.Controls.RT.Controls.ElledorTextBox)instance;
            return that.ShowError;
        }

        private object get_12_ElledorEditableTextBox_ShowEditButton(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox that = (global::Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox)instance;
            return that.ShowEditButton;
        }

        private object get_13_ElledorEditableTextBox_ShowNoButton(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox that = (global::Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox)instance;
            return that.ShowNoButton;
        }

        private object get_14_ElledorDatePicker_DateTimeFormat(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorDatePicker that = (global::Stimulsoft.Controls.RT.Controls.ElledorDatePicker)instance;
            return that.DateTimeFormat;
        }

        private object get_15_ElledorDatePicker_CurrentlySelectedDate(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorDatePicker that = (global::Stimulsoft.Controls.RT.Controls.ElledorDatePicker)instance;
            return that.CurrentlySelectedDate;
        }

        private object get_16_PropertyGridBrushControl_Brush(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridBrushControl that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridBrushControl)instance;
            return that.Brush;
        }

        private object get_17_ElledorLineMarkerWindow_DefaultValue(object instance)
        {
            global::Stimulsoft.Report.Design.RT.Chart.ElledorLineMarkerWindow that = (global::Stimulsoft.Report.Design.RT.Chart.ElledorLineMarkerWindow)instance;
            return that.DefaultValue;
        }

        private object get_18_ElledorConditionZoneControl_SelectedBackColor(object instance)
        {
            global::Stimulsoft.Report.Design.RT.Conditions.ElledorConditionZoneControl that = (global::Stimulsoft.Report.Design.RT.Conditions.ElledorConditionZoneControl)instance;
            return that.SelectedBackColor;
        }

        private object get_19_ElledorNumericUpDown_Maximum(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown that = (global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown)instance;
            return that.Maximum;
        }

        private object get_20_ElledorNumericUpDown_Minimum(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown that = (global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown)instance;
            return that.Minimum;
        }

        private object get_21_ElledorNumericUpDown_Value(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown that = (global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown)instance;
            return that.Value;
        }

        private object get_22_ElledorNumericUpDown_IsError(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown that = (global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown)instance;
            return that.IsError;
        }

        private object get_23_ElledorBorderEditorWindow_Border(object instance)
        {
            global::Stimulsoft.Report.Design.RT.Editors.ElledorBorderEditorWindow that = (global::Stimulsoft.Report.Design.RT.Editors.ElledorBorderEditorWindow)instance;
            return that.Border;
        }

        private object get_24_ElledorBandPage_CurrentDataSourceOrBusinessObject(object instance)
        {
            global::Stimulsoft.Report.Design.RT.Editors.ElledorBandPage that = (global::Stimulsoft.Report.Design.RT.Editors.ElledorBandPage)instance;
            return that.CurrentDataSourceOrBusinessObject;
        }

        private object get_25_ElledorBusinessObjectPage_CurrentDataSourceOrBusinessObject(object instance)
        {
            global::Stimulsoft.Report.Design.RT.Editors.ElledorBusinessObjectPage that = (global::Stimulsoft.Report.Design.RT.Editors.ElledorBusinessObjectPage)instance;
            return that.CurrentDataSourceOrBusinessObject;
        }

        private object get_26_ElledorSimpleImageEditorWindow_Bitmap(object instance)
        {
            global::Stimulsoft.Report.Design.RT.Editors.ElledorSimpleImageEditorWindow that = (global::Stimulsoft.Report.Design.RT.Editors.ElledorSimpleImageEditorWindow)instance;
            return that.Bitmap;
        }

        private object get_27_ElledorCapEditorWindow_CapValue(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorCapEditorWindow that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorCapEditorWindow)instance;
            return that.CapValue;
        }

        private object get_28_ElledorMarginsWindow_MarginsValue(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorMarginsWindow that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorMarginsWindow)instance;
            return that.MarginsValue;
        }

        private object get_29_ElledorMinMaxWindow_SizeValue(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorMinMaxWindow that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorMinMaxWindow)instance;
            return that.SizeValue;
        }

        private object get_30_ElledorBrushEditorWindow_Brush(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorBrushEditorWindow that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorBrushEditorWindow)instance;
            return that.Brush;
        }

        private object get_31_ElledorTextEditorWindow_Expression(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorTextEditorWindow that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorTextEditorWindow)instance;
            return that.Expression;
        }

        private object get_32_ElledorDataColumnWindow_Expression(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorDataColumnWindow that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorDataColumnWindow)instance;
            return that.Expression;
        }

        private object get_33_PropertyGridExpander_Header(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander)instance;
            return that.Header;
        }

        private object get_34_PropertyGridExpander_Content(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander)instance;
            return that.Content;
        }

        private object get_35_PropertyGridExpander_IsExpanded(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander)instance;
            return that.IsExpanded;
        }

        private object get_36_ElledorPropertyGrid_DesignerControl(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.ElledorPropertyGrid that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.ElledorPropertyGrid)instance;
            return that.DesignerControl;
        }

        private object get_37_ElledorPropertyGrid_IsLocalizePropertyGrid(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.ElledorPropertyGrid that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.ElledorPropertyGrid)instance;
            return that.IsLocalizePropertyGrid;
        }

        private object get_38_ElledorPropertyGrid_PropertiesHelper(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.ElledorPropertyGrid that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.ElledorPropertyGrid)instance;
            return that.PropertiesHelper;
        }

        private object get_39_ElledorTextOptionsWindow_TextOptionsValue(object instance)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorTextOptionsWindow that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorTextOptionsWindow)instance;
            return that.TextOptionsValue;
        }

        private object get_40_RibbonMainTabControl_IsPin(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonMainTabControl that = (global::Stimulsoft.Controls.RT.Controls.RibbonMainTabControl)instance;
            return that.IsPin;
        }

        private object get_41_TabControl_SelectedIndex(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.TabControl that = (global::Stimulsoft.Controls.RT.Controls.TabControl)instance;
            return that.SelectedIndex;
        }

        private object get_42_TabItem_Header(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.TabItem that = (global::Stimulsoft.Controls.RT.Controls.TabItem)instance;
            return that.Header;
        }

        private object get_43_TabItem_IsSelected(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.TabItem that = (global::Stimulsoft.Controls.RT.Controls.TabItem)instance;
            return that.IsSelected;
        }

        private object get_44_RibbonGroup_Header(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonGroup that = (global::Stimulsoft.Controls.RT.Controls.RibbonGroup)instance;
            return that.Header;
        }

        private object get_45_RibbonGroup_RunDialogButtonVisibility(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonGroup that = (global::Stimulsoft.Controls.RT.Controls.RibbonGroup)instance;
            return that.RunDialogButtonVisibility;
        }

        private object get_46_RibbonSpecialComboBox_ShowError(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonSpecialComboBox that = (global::Stimulsoft.Controls.RT.Controls.RibbonSpecialComboBox)instance;
            return that.ShowError;
        }

        private object get_47_RibbonMainMenu2013Control_SelectedPanel(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013Control that = (global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013Control)instance;
            return that.SelectedPanel;
        }

        private object get_48_RibbonMainMenu2013TabItem_PanelContent(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013TabItem that = (global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013TabItem)instance;
            return that.PanelContent;
        }

        private object get_49_RibbonMainMenu2013TabItem_IsChecked(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013TabItem that = (global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013TabItem)instance;
            return that.IsChecked;
        }

        private object get_50_RibbonRightFlowPanel_ShowResizeButton(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonRightFlowPanel that = (global::Stimulsoft.Controls.RT.Controls.RibbonRightFlowPanel)instance;
            return that.ShowResizeButton;
        }

        private object get_51_RibbonFlowPanel_IsOpen(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonFlowPanel that = (global::Stimulsoft.Controls.RT.Controls.RibbonFlowPanel)instance;
            return that.IsOpen;
        }

        private object get_52_RibbonFlowPanel_ErrorMessage(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonFlowPanel that = (global::Stimulsoft.Controls.RT.Controls.RibbonFlowPanel)instance;
            return that.ErrorMessage;
        }

        private object get_53_RibbonFlowPanel_ErrorMessageVisibility(object instance)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonFlowPanel that = (global::Stimulsoft.Controls.RT.Controls.RibbonFlowPanel)instance;
            return that.ErrorMessageVisibility;
        }

        private object get_54_ElledorDesignerControl_Info(object instance)
        {
            global::Stimulsoft.Report.Design.RT.ElledorDesignerControl that = (global::Stimulsoft.Report.Design.RT.ElledorDesignerControl)instance;
            return that.Info;
        }

        private object get_55_ElledorDesignerControl_UseAliases(object instance)
        {
            global::Stimulsoft.Report.Design.RT.ElledorDesignerControl that = (global::Stimulsoft.Report.Design.RT.ElledorDesignerControl)instance;
            return that.UseAliases;
        }

        private object get_56_ElledorDesignerControl_SelectedComponentsOnPage(object instance)
        {
            global::Stimulsoft.Report.Design.RT.ElledorDesignerControl that = (global::Stimulsoft.Report.Design.RT.ElledorDesignerControl)instance;
            return that.SelectedComponentsOnPage;
        }

        private object get_57_ElledorComponent_ComponentId(object instance)
        {
            global::Stimulsoft.Report.Components.ElledorComponent that = (global::Stimulsoft.Report.Components.ElledorComponent)instance;
            return that.ComponentId;
        }

        private object get_58_ElledorComponent_SelectionTick(object instance)
        {
            global::Stimulsoft.Report.Components.ElledorComponent that = (global::Stimulsoft.Report.Components.ElledorComponent)instance;
            return that.SelectionTick;
        }

        private object get_59_ElledorComponent_IsSelected(object instance)
        {
            global::Stimulsoft.Report.Components.ElledorComponent that = (global::Stimulsoft.Report.Components.ElledorComponent)instance;
            return that.IsSelected;
        }

        private object get_60_ElledorComponent_Shift(object instance)
        {
            global::Stimulsoft.Report.Components.ElledorComponent that = (global::Stimulsoft.Report.Components.ElledorComponent)instance;
            return that.Shift;
        }

        private object get_61_ElledorComponent_ShiftMode(object instance)
        {
            global::Stimulsoft.Report.Components.ElledorComponent that = (global::Stimulsoft.Report.Components.ElledorComponent)instance;
            return that.ShiftMode;
        }
        #endregion
        #region SetMethodDelegates
        private void set_0_ElledorWindow_Title(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorWindow that = (global::Stimulsoft.Controls.RT.Controls.ElledorWindow)instance;
            that.Title = (global::System.String)Value;
        }

        private void set_1_ElledorWindow_DialogResult(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorWindow that = (global::Stimulsoft.Controls.RT.Controls.ElledorWindow)instance;
            that.DialogResult = (global::System.Boolean)Value;
        }

        private void set_3_Color_A(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.A = (global::System.Byte)Value;
        }

        private void set_4_Color_B(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.B = (global::System.Byte)Value;
        }

        private void set_5_Color_G(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.G = (global::System.Byte)Value;
        }

        private void set_6_Color_R(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.R = (global::System.Byte)Value;
        }

        private void set_7_RibbonColorButton_SelectedBrush(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonColorButton that = (global::Stimulsoft.Controls.RT.Controls.RibbonColorButton)instance;
            that.SelectedBrush = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }

        private void set_8_ElledorEditorToggleButton_RotateGlyph(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton that = (global::Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton)instance;
            that.RotateGlyph = (global::System.Boolean)Value;
        }

        private void set_9_ElledorTextBox_ShowError(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorTextBox that = (global::Stimulsoft.Controls.RT.Controls.ElledorTextBox)instance;
            that.ShowError = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private void set_10_ElledorCrossTabEditorPage_SelectedDataSource(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.CrossTab.ElledorCrossTabEditorPage that = (global::Stimulsoft.Report.Design.RT.CrossTab.ElledorCrossTabEditorPage)instance;
            that.SelectedDataSource = (global::Stimulsoft.Report.Dictionary.ElledorDataSource)Value;
        }

        private void set_11_ElledorCrossTabEditorPage_SelectedBusinessObject(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.CrossTab.ElledorCrossTabEditorPage that = (global::Stimulsoft.Report.Design.RT.CrossTab.ElledorCrossTabEditorPage)instance;
            that.SelectedBusinessObject = (global::Stimulsoft.Report.Dictionary.ElledorBusinessObject)Value;
        }

        private void set_12_ElledorEditableTextBox_ShowEditButton(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox that = (global::Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox)instance;
            that.ShowEditButton = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private void set_13_ElledorEditableTextBox_ShowNoButton(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox that = (global::Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox)instance;
            that.ShowNoButton = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private void set_14_ElledorDatePicker_DateTimeFormat(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorDatePicker that = (global::Stimulsoft.Controls.RT.Controls.ElledorDatePicker)instance;
            that.DateTimeFormat = (global::Stimulsoft.Controls.RT.Controls.ElledorDateTimeFormat)Value;
        }

        private void set_15_ElledorDatePicker_CurrentlySelectedDate(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorDatePicker that = (global::Stimulsoft.Controls.RT.Controls.ElledorDatePicker)instance;
            that.CurrentlySelectedDate = (global::System.DateTime)Value;
        }

        private void set_16_PropertyGridBrushControl_Brush(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridBrushControl that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridBrushControl)instance;
            that.Brush = (global::Stimulsoft.Base.Drawing.ElledorBrush)Value;
        }

        private void set_17_ElledorLineMarkerWindow_DefaultValue(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.Chart.ElledorLineMarkerWindow that = (global::Stimulsoft.Report.Design.RT.Chart.ElledorLineMarkerWindow)instance;
            that.DefaultValue = (global::Stimulsoft.Report.Chart.IElledorMarker)Value;
        }

        private void set_18_ElledorConditionZoneControl_SelectedBackColor(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.Conditions.ElledorConditionZoneControl that = (global::Stimulsoft.Report.Design.RT.Conditions.ElledorConditionZoneControl)instance;
            that.SelectedBackColor = (global::Windows.UI.Color)Value;
        }

        private void set_19_ElledorNumericUpDown_Maximum(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown that = (global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown)instance;
            that.Maximum = (global::System.Int32)Value;
        }

        private void set_20_ElledorNumericUpDown_Minimum(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown that = (global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown)instance;
            that.Minimum = (global::System.Int32)Value;
        }

        private void set_21_ElledorNumericUpDown_Value(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown that = (global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown)instance;
            that.Value = (global::System.Int32)Value;
        }

        private void set_24_ElledorBandPage_CurrentDataSourceOrBusinessObject(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.Editors.ElledorBandPage that = (global::Stimulsoft.Report.Design.RT.Editors.ElledorBandPage)instance;
            that.CurrentDataSourceOrBusinessObject = Value;
        }

        private void set_25_ElledorBusinessObjectPage_CurrentDataSourceOrBusinessObject(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.Editors.ElledorBusinessObjectPage that = (global::Stimulsoft.Report.Design.RT.Editors.ElledorBusinessObjectPage)instance;
            that.CurrentDataSourceOrBusinessObject = Value;
        }

        private void set_26_ElledorSimpleImageEditorWindow_Bitmap(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.Editors.ElledorSimpleImageEditorWindow that = (global::Stimulsoft.Report.Design.RT.Editors.ElledorSimpleImageEditorWindow)instance;
            that.Bitmap = (global::Windows.UI.Xaml.Media.Imaging.WriteableBitmap)Value;
        }

        private void set_30_ElledorBrushEditorWindow_Brush(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorBrushEditorWindow that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.ElledorBrushEditorWindow)instance;
            that.Brush = (global::Stimulsoft.Base.Drawing.ElledorBrush)Value;
        }

        private void set_33_PropertyGridExpander_Header(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander)instance;
            that.Header = (global::System.String)Value;
        }

        private void set_34_PropertyGridExpander_Content(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander)instance;
            that.Content = (global::System.Object)Value;
        }

        private void set_35_PropertyGridExpander_IsExpanded(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander)instance;
            that.IsExpanded = (global::System.Boolean)Value;
        }

        private void set_37_ElledorPropertyGrid_IsLocalizePropertyGrid(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.PropertyGrid.ElledorPropertyGrid that = (global::Stimulsoft.Report.Design.RT.PropertyGrid.ElledorPropertyGrid)instance;
            that.IsLocalizePropertyGrid = (global::System.Boolean)Value;
        }

        private void set_40_RibbonMainTabControl_IsPin(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonMainTabControl that = (global::Stimulsoft.Controls.RT.Controls.RibbonMainTabControl)instance;
            that.IsPin = (global::System.Boolean)Value;
        }

        private void set_41_TabControl_SelectedIndex(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.TabControl that = (global::Stimulsoft.Controls.RT.Controls.TabControl)instance;
            that.SelectedIndex = (global::System.Int32)Value;
        }

        private void set_42_TabItem_Header(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.TabItem that = (global::Stimulsoft.Controls.RT.Controls.TabItem)instance;
            that.Header = (global::System.Object)Value;
        }

        private void set_43_TabItem_IsSelected(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.TabItem that = (global::Stimulsoft.Controls.RT.Controls.TabItem)instance;
            that.IsSelected = (global::System.Boolean)Value;
        }

        private void set_44_RibbonGroup_Header(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonGroup that = (global::Stimulsoft.Controls.RT.Controls.RibbonGroup)instance;
            that.Header = (global::System.String)Value;
        }

        private void set_45_RibbonGroup_RunDialogButtonVisibility(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonGroup that = (global::Stimulsoft.Controls.RT.Controls.RibbonGroup)instance;
            that.RunDialogButtonVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private void set_46_RibbonSpecialComboBox_ShowError(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonSpecialComboBox that = (global::Stimulsoft.Controls.RT.Controls.RibbonSpecialComboBox)instance;
            that.ShowError = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private void set_47_RibbonMainMenu2013Control_SelectedPanel(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013Control that = (global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013Control)instance;
            that.SelectedPanel = (global::System.Object)Value;
        }

        private void set_48_RibbonMainMenu2013TabItem_PanelContent(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013TabItem that = (global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013TabItem)instance;
            that.PanelContent = (global::System.Object)Value;
        }

        private void set_49_RibbonMainMenu2013TabItem_IsChecked(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013TabItem that = (global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013TabItem)instance;
            that.IsChecked = (global::System.Boolean)Value;
        }

        private void set_50_RibbonRightFlowPanel_ShowResizeButton(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonRightFlowPanel that = (global::Stimulsoft.Controls.RT.Controls.RibbonRightFlowPanel)instance;
            that.ShowResizeButton = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private void set_52_RibbonFlowPanel_ErrorMessage(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonFlowPanel that = (global::Stimulsoft.Controls.RT.Controls.RibbonFlowPanel)instance;
            that.ErrorMessage = (global::System.String)Value;
        }

        private void set_53_RibbonFlowPanel_ErrorMessageVisibility(object instance, object Value)
        {
            global::Stimulsoft.Controls.RT.Controls.RibbonFlowPanel that = (global::Stimulsoft.Controls.RT.Controls.RibbonFlowPanel)instance;
            that.ErrorMessageVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private void set_55_ElledorDesignerControl_UseAliases(object instance, object Value)
        {
            global::Stimulsoft.Report.Design.RT.ElledorDesignerControl that = (global::Stimulsoft.Report.Design.RT.ElledorDesignerControl)instance;
            that.UseAliases = (global::System.Boolean)Value;
        }

        private void set_58_ElledorComponent_SelectionTick(object instance, object Value)
        {
            global::Stimulsoft.Report.Components.ElledorComponent that = (global::Stimulsoft.Report.Components.ElledorComponent)instance;
            that.SelectionTick = (global::System.Int32)Value;
        }

        private void set_59_ElledorComponent_IsSelected(object instance, object Value)
        {
            global::Stimulsoft.Report.Components.ElledorComponent that = (global::Stimulsoft.Report.Components.ElledorComponent)instance;
            that.IsSelected = (global::System.Boolean)Value;
        }

        private void set_60_ElledorComponent_Shift(object instance, object Value)
        {
            global::Stimulsoft.Report.Components.ElledorComponent that = (global::Stimulsoft.Report.Components.ElledorComponent)instance;
            that.Shift = (global::System.Boolean)Value;
        }

        private void set_61_ElledorComponent_ShiftMode(object instance, object Value)
        {
            global::Stimulsoft.Report.Components.ElledorComponent that = (global::Stimulsoft.Report.Components.ElledorComponent)instance;
            that.ShiftMode = (global::Stimulsoft.Report.Components.ElledorShiftMode)Value;
        }
        #endregion
    }
}
