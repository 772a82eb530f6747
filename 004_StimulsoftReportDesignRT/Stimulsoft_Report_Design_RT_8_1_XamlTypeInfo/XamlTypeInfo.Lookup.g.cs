#pragma warning disable 436

namespace Stimulsoft.Report.Design.RT.Stimulsoft_Report_Design_RT_8_1_XamlTypeInfo
{

    partial class XamlTypeInfoProvider
    {
        private int LookupTypeIndexByName(string typeName)
        {
            if ((this._typeNameTable == null))
            {
                this.InitTypeTables();
            }
            for (int i = 0; (i < this._typeNameTable.Length); i = (i + 1))
            {
                if ((0 == string.CompareOrdinal(this._typeNameTable[i], typeName)))
                {
                    return i;
                }
            }
            return -1;
        }
        
        private int LookupTypeIndexByType(global::System.Type type)
        {
            if ((this._typeTable == null))
            {
                this.InitTypeTables();
            }
            for (int i = 0; (i < this._typeTable.Length); i = (i + 1))
            {
                if ((type == this._typeTable[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        // The look-up of a XAML type by name that the other parts call (GetXamlTypeByName), served by
        // LookupTypeIndexByName; the real compiler writes it into this generated part.
        private readonly global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType>();

        /// <summary>
        /// Returns the XAML type of the given name: from this assembly's tables, else from the other providers; null when none knows it.
        /// </summary>
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (this._xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }
            int typeIndex = this.LookupTypeIndexByName(typeName);
            if (typeIndex != -1)
            {
                xamlType = this.CreateXamlType(typeIndex);
            }
            if (xamlType == null)
            {
                xamlType = this.CheckOtherMetadataProvidersForName(typeName);
            }
            if (xamlType != null)
            {
                this._xamlTypeCacheByName[typeName] = xamlType;
            }
            return xamlType;
        }

        private object Activate_0_ElledorWindow()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorWindow();
        }
        
        private object Activate_4_ElledorListBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorListBox();
        }
        
        private object Activate_7_RibbonFooterPanel()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonFooterPanel();
        }
        
        private object Activate_8_ElledorWindowNavigationLeftButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorWindowNavigationLeftButton();
        }
        
        private object Activate_10_ElledorWindowNavigationRightButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorWindowNavigationRightButton();
        }
        
        private object Activate_21_ElledorGridView()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorGridView();
        }
        
        private object Activate_23_ElledorAppBar()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorAppBar();
        }
        
        private object Activate_25_ElledorAppBarButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorAppBarButton();
        }
        
        private object Activate_26_ElledorStripsEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Chart.ElledorStripsEditorPage();
        }
        
        private object Activate_27_ElledorConstantLinesEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Chart.ElledorConstantLinesEditorPage();
        }
        
        private object Activate_28_ElledorCheckBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorCheckBox();
        }
        
        private object Activate_30_ElledorColorButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorColorButton();
        }
        
        private object Activate_31_RibbonColorButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonColorButton();
        }
        
        private object Activate_34_ElledorEditorToggleButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton();
        }
        
        private object Activate_35_ElledorTextBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorTextBox();
        }
        
        private object Activate_38_ElledorComboBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorComboBox();
        }
        
        private object Activate_43_ElledorListView()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorListView();
        }
        
        private object Activate_45_ElledorAppBarSeparator()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorAppBarSeparator();
        }
        
        private object Activate_47_ElledorCrossTabImage()
        {
            return new global::Stimulsoft.Report.Design.RT.CrossTab.ElledorCrossTabImage();
        }
        
        private object Activate_50_RibbonButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonButton();
        }
        
        private object Activate_51_ElledorCrossTabEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.CrossTab.ElledorCrossTabEditorPage();
        }
        
        private object Activate_53_ElledorBusinessObject()
        {
            return new global::Stimulsoft.Report.Dictionary.ElledorBusinessObject();
        }
        
        private object Activate_54_ElledorEditableTextBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox();
        }
        
        private object Activate_55_ElledorInteractionEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ElledorInteractionEditorPage();
        }
        
        private object Activate_56_ElledorBarCodesEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ElledorBarCodesEditorPage();
        }
        
        private object Activate_58_ElledorDatePicker()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorDatePicker();
        }
        
        private object Activate_66_PropertyGridBrushControl()
        {
            return new global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridBrushControl();
        }
        
        private object Activate_71_ElledorSeriesEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Chart.ElledorSeriesEditorPage();
        }
        
        private object Activate_73_ElledorButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorButton();
        }
        
        private object Activate_74_ElledorComboBoxItem()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorComboBoxItem();
        }
        
        private object Activate_77_ElledorConditionsEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Conditions.ElledorConditionsEditorPage();
        }
        
        private object Activate_78_RibbonVerticalSeparator()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonVerticalSeparator();
        }
        
        private object Activate_79_RibbonToggleButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonToggleButton();
        }
        
        private object Activate_80_ElledorRadioButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorRadioButton();
        }
        
        private object Activate_90_ElledorSlider()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorSlider();
        }
        
        private object Activate_92_ElledorNumericUpDown()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown();
        }
        
        private object Activate_94_ElledorWatermarkPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.PageSetup.ElledorWatermarkPage();
        }
        
        private object Activate_95_ElledorColumnsPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.PageSetup.ElledorColumnsPage();
        }
        
        private object Activate_96_ElledorPaperPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.PageSetup.ElledorPaperPage();
        }
        
        private object Activate_98_ElledorBorder()
        {
            return new global::Stimulsoft.Base.Drawing.ElledorBorder();
        }
        
        private object Activate_99_RibbonTabControlRadioButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonTabControlRadioButton();
        }
        
        private object Activate_100_ElledorPageSetupPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ElledorPageSetupPage();
        }
        
        private object Activate_102_ElledorBusinessObjectEditPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Dictionary.ElledorBusinessObjectEditPage();
        }
        
        private object Activate_108_ElledorVariableEditPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Dictionary.ElledorVariableEditPage();
        }
        
        private object Activate_109_ElledorBOPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.BusinessObject.ElledorBOPage();
        }
        
        private object Activate_110_ElledorFiltersPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.BusinessObject.ElledorFiltersPage();
        }
        
        private object Activate_111_ElledorSortPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.BusinessObject.ElledorSortPage();
        }
        
        private object Activate_112_ElledorFiltersPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.DataBand.ElledorFiltersPage();
        }
        
        private object Activate_113_ElledorSortPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.DataBand.ElledorSortPage();
        }
        
        private object Activate_114_ElledorMasterComponentPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.DataBand.ElledorMasterComponentPage();
        }
        
        private object Activate_115_ElledorDataRelationPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.DataBand.ElledorDataRelationPage();
        }
        
        private object Activate_116_ElledorDataSourcePage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.DataBand.ElledorDataSourcePage();
        }
        
        private object Activate_117_ElledorDataColumnPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.GroupHeaderBand.ElledorDataColumnPage();
        }
        
        private object Activate_118_ElledorExpressionPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.GroupHeaderBand.ElledorExpressionPage();
        }
        
        private object Activate_119_ElledorBandPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ElledorBandPage();
        }
        
        private object Activate_120_ElledorBusinessObjectPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ElledorBusinessObjectPage();
        }
        
        private object Activate_121_ElledorGroupHeaderBandEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ElledorGroupHeaderBandEditorPage();
        }
        
        private object Activate_122_ElledorSimpleImageEditorWindow()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ElledorSimpleImageEditorWindow();
        }
        
        private object Activate_125_ElledorImageURLPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ImageEditor.ElledorImageURLPage();
        }
        
        private object Activate_126_ElledorDataColumnPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ImageEditor.ElledorDataColumnPage();
        }
        
        private object Activate_127_ElledorImageDataPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ImageEditor.ElledorImageDataPage();
        }
        
        private object Activate_128_ElledorImagePage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ImageEditor.ElledorImagePage();
        }
        
        private object Activate_130_ElledorImageEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ElledorImageEditorPage();
        }
        
        private object Activate_131_ElledorSystemTextEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ElledorSystemTextEditorPage();
        }
        
        private object Activate_132_ElledorSummaryPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.SystemTextEditor.ElledorSummaryPage();
        }
        
        private object Activate_133_ElledorSystemVariablesPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.SystemTextEditor.ElledorSystemVariablesPage();
        }
        
        private object Activate_134_ElledorDataColumnPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.SystemTextEditor.ElledorDataColumnPage();
        }
        
        private object Activate_135_ElledorExpressionPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.SystemTextEditor.ElledorExpressionPage();
        }
        
        private object Activate_136_ElledorReportSetup2Page()
        {
            return new global::Stimulsoft.Report.Design.RT.Pages.ElledorReportSetup2Page();
        }
        
        private object Activate_137_ElledorReportSetup1Page()
        {
            return new global::Stimulsoft.Report.Design.RT.Pages.ElledorReportSetup1Page();
        }
        
        private object Activate_138_ElledorReportSetupPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Pages.ElledorReportSetupPage();
        }
        
        private object Activate_139_ElledorPreviewPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Preview.ElledorPreviewPage();
        }
        
        private object Activate_144_ElledorCap()
        {
            return new global::Stimulsoft.Base.Drawing.ElledorCap();
        }
        
        private object Activate_148_ElledorMargins()
        {
            return new global::Stimulsoft.Report.Components.ElledorMargins();
        }
        
        private object Activate_155_PropertyGridExpander()
        {
            return new global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander();
        }
        
        private object Activate_160_ElledorTextOptions()
        {
            return new global::Stimulsoft.Base.Drawing.ElledorTextOptions();
        }
        
        private object Activate_161_ElledorSettingsCompControl()
        {
            return new global::Stimulsoft.Report.Design.RT.QuickButtons.ElledorSettingsCompControl();
        }
        
        private object Activate_162_ElledorMenuItemNewControl()
        {
            return new global::Stimulsoft.Report.Design.RT.Ribbon.ElledorMenuItemNewControl();
        }
        
        private object Activate_163_RibbonMainTabControl()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonMainTabControl();
        }
        
        private object Activate_164_TabControl()
        {
            return new global::Stimulsoft.Controls.RT.Controls.TabControl();
        }
        
        private object Activate_165_RibbonMainTabControlItem()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonMainTabControlItem();
        }
        
        private object Activate_166_TabItem()
        {
            return new global::Stimulsoft.Controls.RT.Controls.TabItem();
        }
        
        private object Activate_167_RibbonGroup()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonGroup();
        }
        
        private object Activate_168_RibbonSpecialComboBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonSpecialComboBox();
        }
        
        private object Activate_172_RibbonMainMenu2013Control()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013Control();
        }
        
        private object Activate_173_Ribbon2013BackButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.Ribbon2013BackButton();
        }
        
        private object Activate_174_RibbonMainMenu2013TabItem()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013TabItem();
        }
        
        private object Activate_175_RibbonMainMenu2013Button()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013Button();
        }
        
        private object Activate_179_ElledorSpecialLockedControl()
        {
            return new global::Stimulsoft.Report.Design.RT.ElledorSpecialLockedControl();
        }
        
        private object Activate_180_RibbonRightFlowPanel()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonRightFlowPanel();
        }
        
        private object Activate_181_RibbonFlowPanel()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonFlowPanel();
        }
        
        private object Activate_182_RibbonFlowTabControl()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonFlowTabControl();
        }
        
        private object Activate_183_ElledorDesignerControl()
        {
            return new global::Stimulsoft.Report.Design.RT.ElledorDesignerControl();
        }
        
        private object Activate_184_ElledorDesignerInfo()
        {
            return new global::Stimulsoft.Report.Design.ElledorDesignerInfo();
        }
        
        private object Activate_185_ElledorComponentsCollection()
        {
            return new global::Stimulsoft.Report.Components.ElledorComponentsCollection();
        }
        
        private object Activate_193_ElledorConditionsCollection()
        {
            return new global::Stimulsoft.Report.Components.ElledorConditionsCollection();
        }
        
        private object Activate_195_ElledorBaseCondition()
        {
            return new global::Stimulsoft.Report.Components.ElledorBaseCondition();
        }
        
        private object Activate_196_ElledorFilter()
        {
            return new global::Stimulsoft.Report.Components.ElledorFilter();
        }
        
        private object Activate_200_ElledorExpression()
        {
            return new global::Stimulsoft.Report.Components.ElledorExpression();
        }
        
        private object Activate_201_ElledorReport()
        {
            return new global::Stimulsoft.Report.ElledorReport();
        }
        
        private object Activate_202_ElledorInteraction()
        {
            return new global::Stimulsoft.Report.Components.ElledorInteraction();
        }
        
        private object Activate_207_ElledorBookmark()
        {
            return new global::Stimulsoft.Report.Components.ElledorBookmark();
        }
        
        private object Activate_208_ElledorGetToolTipEvent()
        {
            return new global::Stimulsoft.Report.Events.ElledorGetToolTipEvent();
        }
        
        private object Activate_210_ElledorGetHyperlinkEvent()
        {
            return new global::Stimulsoft.Report.Events.ElledorGetHyperlinkEvent();
        }
        
        private object Activate_211_ElledorGetTagEvent()
        {
            return new global::Stimulsoft.Report.Events.ElledorGetTagEvent();
        }
        
        private object Activate_212_ElledorGetBookmarkEvent()
        {
            return new global::Stimulsoft.Report.Events.ElledorGetBookmarkEvent();
        }
        
        private object Activate_213_ElledorBeforePrintEvent()
        {
            return new global::Stimulsoft.Report.Events.ElledorBeforePrintEvent();
        }
        
        private object Activate_214_ElledorAfterPrintEvent()
        {
            return new global::Stimulsoft.Report.Events.ElledorAfterPrintEvent();
        }
        
        private object Activate_215_ElledorGetDrillDownReportEvent()
        {
            return new global::Stimulsoft.Report.Events.ElledorGetDrillDownReportEvent();
        }
        
        private object Activate_216_ElledorClickEvent()
        {
            return new global::Stimulsoft.Report.Events.ElledorClickEvent();
        }
        
        private object Activate_217_ElledorDoubleClickEvent()
        {
            return new global::Stimulsoft.Report.Events.ElledorDoubleClickEvent();
        }
        
        private object Activate_218_ElledorMouseEnterEvent()
        {
            return new global::Stimulsoft.Report.Events.ElledorMouseEnterEvent();
        }
        
        private object Activate_219_ElledorMouseLeaveEvent()
        {
            return new global::Stimulsoft.Report.Events.ElledorMouseLeaveEvent();
        }
        
        private object Activate_220_ElledorBookmarkExpression()
        {
            return new global::Stimulsoft.Report.Components.ElledorBookmarkExpression();
        }
        
        private object Activate_222_ElledorToolTipExpression()
        {
            return new global::Stimulsoft.Report.Components.ElledorToolTipExpression();
        }
        
        private object Activate_223_ElledorHyperlinkExpression()
        {
            return new global::Stimulsoft.Report.Components.ElledorHyperlinkExpression();
        }
        
        private object Activate_224_ElledorTagExpression()
        {
            return new global::Stimulsoft.Report.Components.ElledorTagExpression();
        }
        
        private object Activate_229_Dictionary()
        {
            return new global::System.Collections.Generic.Dictionary<string, object>();
        }
        
        private object Activate_230_ElledorPage()
        {
            return new global::Stimulsoft.Report.Components.ElledorPage();
        }
        
        private object Activate_231_ElledorPanel()
        {
            return new global::Stimulsoft.Report.Components.ElledorPanel();
        }
        
        private object Activate_232_ElledorContainer()
        {
            return new global::Stimulsoft.Report.Components.ElledorContainer();
        }
        
        private object Activate_234_ElledorRepositoryItems()
        {
            return new global::Stimulsoft.Base.ElledorRepositoryItems();
        }
        
        private object Activate_235_ElledorHashtable()
        {
            return new global::System.Collections.ElledorHashtable();
        }
        
        private object Activate_236_Dictionary()
        {
            return new global::System.Collections.Generic.Dictionary<object, object>();
        }
        
        private object Activate_237_ElledorDesignerPage()
        {
            return new global::Stimulsoft.Report.Design.RT.ElledorDesignerPage();
        }
        
        private object Activate_238_ElledorFontDialogWindow()
        {
            return new global::Stimulsoft.Report.Design.RT.ElledorFontDialogWindow();
        }
        
        private object Activate_242_ElledorStyleDesignerPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Styles.ElledorStyleDesignerPage();
        }
        
        private object Activate_243_ElledorGroupBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.ElledorGroupBox();
        }

        private void VectorAdd_185_ElledorComponentsCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.ElledorComponent> vector = ((global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.ElledorComponent>)(instance));
            global::Stimulsoft.Report.Components.ElledorComponent vectorItem = ((global::Stimulsoft.Report.Components.ElledorComponent)(item));
            vector.Add(vectorItem);
        }
        
        private void VectorAdd_186_CollectionBase(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.ElledorComponent> vector = ((global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.ElledorComponent>)(instance));
            global::Stimulsoft.Report.Components.ElledorComponent vectorItem = ((global::Stimulsoft.Report.Components.ElledorComponent)(item));
            vector.Add(vectorItem);
        }
        
        private void VectorAdd_193_ElledorConditionsCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.ElledorBaseCondition> vector = ((global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.ElledorBaseCondition>)(instance));
            global::Stimulsoft.Report.Components.ElledorBaseCondition vectorItem = ((global::Stimulsoft.Report.Components.ElledorBaseCondition)(item));
            vector.Add(vectorItem);
        }
        
        private void VectorAdd_194_CollectionBase(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.ElledorBaseCondition> vector = ((global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.ElledorBaseCondition>)(instance));
            global::Stimulsoft.Report.Components.ElledorBaseCondition vectorItem = ((global::Stimulsoft.Report.Components.ElledorBaseCondition)(item));
            vector.Add(vectorItem);
        }
        
        private void MapAdd_229_Dictionary(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<string, object> map = ((global::System.Collections.Generic.IDictionary<string, object>)(instance));
            string mapKey = ((string)(key));
            object mapItem = ((object)(item));
            map.Add(mapKey, mapItem);
        }
        
        private void MapAdd_235_ElledorHashtable(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<object, object> map = ((global::System.Collections.Generic.IDictionary<object, object>)(instance));
            object mapKey = ((object)(key));
            object mapItem = ((object)(item));
            map.Add(mapKey, mapItem);
        }
        
        private void MapAdd_236_Dictionary(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<object, object> map = ((global::System.Collections.Generic.IDictionary<object, object>)(instance));
            object mapKey = ((object)(key));
            object mapItem = ((object)(item));
            map.Add(mapKey, mapItem);
        }
    }
}
