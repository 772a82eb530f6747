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

        private object Activate_0_StiWindow()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiWindow();
        }
        
        private object Activate_4_StiListBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiListBox();
        }
        
        private object Activate_7_RibbonFooterPanel()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonFooterPanel();
        }
        
        private object Activate_8_StiWindowNavigationLeftButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiWindowNavigationLeftButton();
        }
        
        private object Activate_10_StiWindowNavigationRightButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiWindowNavigationRightButton();
        }
        
        private object Activate_21_StiGridView()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiGridView();
        }
        
        private object Activate_23_StiAppBar()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiAppBar();
        }
        
        private object Activate_25_StiAppBarButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiAppBarButton();
        }
        
        private object Activate_26_StiStripsEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Chart.StiStripsEditorPage();
        }
        
        private object Activate_27_StiConstantLinesEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Chart.StiConstantLinesEditorPage();
        }
        
        private object Activate_28_StiCheckBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiCheckBox();
        }
        
        private object Activate_30_StiColorButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiColorButton();
        }
        
        private object Activate_31_RibbonColorButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonColorButton();
        }
        
        private object Activate_34_StiEditorToggleButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiEditorToggleButton();
        }
        
        private object Activate_35_StiTextBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiTextBox();
        }
        
        private object Activate_38_StiComboBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiComboBox();
        }
        
        private object Activate_43_StiListView()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiListView();
        }
        
        private object Activate_45_StiAppBarSeparator()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiAppBarSeparator();
        }
        
        private object Activate_47_StiCrossTabImage()
        {
            return new global::Stimulsoft.Report.Design.RT.CrossTab.StiCrossTabImage();
        }
        
        private object Activate_50_RibbonButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonButton();
        }
        
        private object Activate_51_StiCrossTabEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.CrossTab.StiCrossTabEditorPage();
        }
        
        private object Activate_53_StiBusinessObject()
        {
            return new global::Stimulsoft.Report.Dictionary.StiBusinessObject();
        }
        
        private object Activate_54_StiEditableTextBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiEditableTextBox();
        }
        
        private object Activate_55_StiInteractionEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.StiInteractionEditorPage();
        }
        
        private object Activate_56_StiBarCodesEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.StiBarCodesEditorPage();
        }
        
        private object Activate_58_StiDatePicker()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiDatePicker();
        }
        
        private object Activate_66_PropertyGridBrushControl()
        {
            return new global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridBrushControl();
        }
        
        private object Activate_71_StiSeriesEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Chart.StiSeriesEditorPage();
        }
        
        private object Activate_73_StiButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiButton();
        }
        
        private object Activate_74_StiComboBoxItem()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiComboBoxItem();
        }
        
        private object Activate_77_StiConditionsEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Conditions.StiConditionsEditorPage();
        }
        
        private object Activate_78_RibbonVerticalSeparator()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonVerticalSeparator();
        }
        
        private object Activate_79_RibbonToggleButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonToggleButton();
        }
        
        private object Activate_80_StiRadioButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiRadioButton();
        }
        
        private object Activate_90_StiSlider()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiSlider();
        }
        
        private object Activate_92_StiNumericUpDown()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiNumericUpDown();
        }
        
        private object Activate_94_StiWatermarkPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.PageSetup.StiWatermarkPage();
        }
        
        private object Activate_95_StiColumnsPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.PageSetup.StiColumnsPage();
        }
        
        private object Activate_96_StiPaperPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.PageSetup.StiPaperPage();
        }
        
        private object Activate_98_StiBorder()
        {
            return new global::Stimulsoft.Base.Drawing.StiBorder();
        }
        
        private object Activate_99_RibbonTabControlRadioButton()
        {
            return new global::Stimulsoft.Controls.RT.Controls.RibbonTabControlRadioButton();
        }
        
        private object Activate_100_StiPageSetupPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.StiPageSetupPage();
        }
        
        private object Activate_102_StiBusinessObjectEditPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Dictionary.StiBusinessObjectEditPage();
        }
        
        private object Activate_108_StiVariableEditPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Dictionary.StiVariableEditPage();
        }
        
        private object Activate_109_StiBOPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.BusinessObject.StiBOPage();
        }
        
        private object Activate_110_StiFiltersPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.BusinessObject.StiFiltersPage();
        }
        
        private object Activate_111_StiSortPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.BusinessObject.StiSortPage();
        }
        
        private object Activate_112_StiFiltersPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.DataBand.StiFiltersPage();
        }
        
        private object Activate_113_StiSortPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.DataBand.StiSortPage();
        }
        
        private object Activate_114_StiMasterComponentPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.DataBand.StiMasterComponentPage();
        }
        
        private object Activate_115_StiDataRelationPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.DataBand.StiDataRelationPage();
        }
        
        private object Activate_116_StiDataSourcePage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.DataBand.StiDataSourcePage();
        }
        
        private object Activate_117_StiDataColumnPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.GroupHeaderBand.StiDataColumnPage();
        }
        
        private object Activate_118_StiExpressionPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.GroupHeaderBand.StiExpressionPage();
        }
        
        private object Activate_119_StiBandPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.StiBandPage();
        }
        
        private object Activate_120_StiBusinessObjectPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.StiBusinessObjectPage();
        }
        
        private object Activate_121_StiGroupHeaderBandEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.StiGroupHeaderBandEditorPage();
        }
        
        private object Activate_122_StiSimpleImageEditorWindow()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.StiSimpleImageEditorWindow();
        }
        
        private object Activate_125_StiImageURLPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ImageEditor.StiImageURLPage();
        }
        
        private object Activate_126_StiDataColumnPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ImageEditor.StiDataColumnPage();
        }
        
        private object Activate_127_StiImageDataPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ImageEditor.StiImageDataPage();
        }
        
        private object Activate_128_StiImagePage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.ImageEditor.StiImagePage();
        }
        
        private object Activate_130_StiImageEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.StiImageEditorPage();
        }
        
        private object Activate_131_StiSystemTextEditorPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.StiSystemTextEditorPage();
        }
        
        private object Activate_132_StiSummaryPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.SystemTextEditor.StiSummaryPage();
        }
        
        private object Activate_133_StiSystemVariablesPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.SystemTextEditor.StiSystemVariablesPage();
        }
        
        private object Activate_134_StiDataColumnPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.SystemTextEditor.StiDataColumnPage();
        }
        
        private object Activate_135_StiExpressionPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Editors.SystemTextEditor.StiExpressionPage();
        }
        
        private object Activate_136_StiReportSetup2Page()
        {
            return new global::Stimulsoft.Report.Design.RT.Pages.StiReportSetup2Page();
        }
        
        private object Activate_137_StiReportSetup1Page()
        {
            return new global::Stimulsoft.Report.Design.RT.Pages.StiReportSetup1Page();
        }
        
        private object Activate_138_StiReportSetupPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Pages.StiReportSetupPage();
        }
        
        private object Activate_139_StiPreviewPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Preview.StiPreviewPage();
        }
        
        private object Activate_144_StiCap()
        {
            return new global::Stimulsoft.Base.Drawing.StiCap();
        }
        
        private object Activate_148_StiMargins()
        {
            return new global::Stimulsoft.Report.Components.StiMargins();
        }
        
        private object Activate_155_PropertyGridExpander()
        {
            return new global::Stimulsoft.Report.Design.RT.PropertyGrid.Controls.PropertyGridExpander();
        }
        
        private object Activate_160_StiTextOptions()
        {
            return new global::Stimulsoft.Base.Drawing.StiTextOptions();
        }
        
        private object Activate_161_StiSettingsCompControl()
        {
            return new global::Stimulsoft.Report.Design.RT.QuickButtons.StiSettingsCompControl();
        }
        
        private object Activate_162_StiMenuItemNewControl()
        {
            return new global::Stimulsoft.Report.Design.RT.Ribbon.StiMenuItemNewControl();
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
        
        private object Activate_179_StiSpecialLockedControl()
        {
            return new global::Stimulsoft.Report.Design.RT.StiSpecialLockedControl();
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
        
        private object Activate_183_StiDesignerControl()
        {
            return new global::Stimulsoft.Report.Design.RT.StiDesignerControl();
        }
        
        private object Activate_184_StiDesignerInfo()
        {
            return new global::Stimulsoft.Report.Design.RT.StiDesignerInfo();
        }
        
        private object Activate_185_StiComponentsCollection()
        {
            return new global::Stimulsoft.Report.Components.StiComponentsCollection();
        }
        
        private object Activate_193_StiConditionsCollection()
        {
            return new global::Stimulsoft.Report.Components.StiConditionsCollection();
        }
        
        private object Activate_195_StiBaseCondition()
        {
            return new global::Stimulsoft.Report.Components.StiBaseCondition();
        }
        
        private object Activate_196_StiFilter()
        {
            return new global::Stimulsoft.Report.Components.StiFilter();
        }
        
        private object Activate_200_StiExpression()
        {
            return new global::Stimulsoft.Report.Components.StiExpression();
        }
        
        private object Activate_201_StiReport()
        {
            return new global::Stimulsoft.Report.StiReport();
        }
        
        private object Activate_202_StiInteraction()
        {
            return new global::Stimulsoft.Report.Components.StiInteraction();
        }
        
        private object Activate_207_StiBookmark()
        {
            return new global::Stimulsoft.Report.Components.StiBookmark();
        }
        
        private object Activate_208_StiGetToolTipEvent()
        {
            return new global::Stimulsoft.Report.Events.StiGetToolTipEvent();
        }
        
        private object Activate_210_StiGetHyperlinkEvent()
        {
            return new global::Stimulsoft.Report.Events.StiGetHyperlinkEvent();
        }
        
        private object Activate_211_StiGetTagEvent()
        {
            return new global::Stimulsoft.Report.Events.StiGetTagEvent();
        }
        
        private object Activate_212_StiGetBookmarkEvent()
        {
            return new global::Stimulsoft.Report.Events.StiGetBookmarkEvent();
        }
        
        private object Activate_213_StiBeforePrintEvent()
        {
            return new global::Stimulsoft.Report.Events.StiBeforePrintEvent();
        }
        
        private object Activate_214_StiAfterPrintEvent()
        {
            return new global::Stimulsoft.Report.Events.StiAfterPrintEvent();
        }
        
        private object Activate_215_StiGetDrillDownReportEvent()
        {
            return new global::Stimulsoft.Report.Events.StiGetDrillDownReportEvent();
        }
        
        private object Activate_216_StiClickEvent()
        {
            return new global::Stimulsoft.Report.Events.StiClickEvent();
        }
        
        private object Activate_217_StiDoubleClickEvent()
        {
            return new global::Stimulsoft.Report.Events.StiDoubleClickEvent();
        }
        
        private object Activate_218_StiMouseEnterEvent()
        {
            return new global::Stimulsoft.Report.Events.StiMouseEnterEvent();
        }
        
        private object Activate_219_StiMouseLeaveEvent()
        {
            return new global::Stimulsoft.Report.Events.StiMouseLeaveEvent();
        }
        
        private object Activate_220_StiBookmarkExpression()
        {
            return new global::Stimulsoft.Report.Components.StiBookmarkExpression();
        }
        
        private object Activate_222_StiToolTipExpression()
        {
            return new global::Stimulsoft.Report.Components.StiToolTipExpression();
        }
        
        private object Activate_223_StiHyperlinkExpression()
        {
            return new global::Stimulsoft.Report.Components.StiHyperlinkExpression();
        }
        
        private object Activate_224_StiTagExpression()
        {
            return new global::Stimulsoft.Report.Components.StiTagExpression();
        }
        
        private object Activate_229_Dictionary()
        {
            return new global::System.Collections.Generic.Dictionary<string, object>();
        }
        
        private object Activate_230_StiPage()
        {
            return new global::Stimulsoft.Report.Components.StiPage();
        }
        
        private object Activate_231_StiPanel()
        {
            return new global::Stimulsoft.Report.Components.StiPanel();
        }
        
        private object Activate_232_StiContainer()
        {
            return new global::Stimulsoft.Report.Components.StiContainer();
        }
        
        private object Activate_234_StiRepositoryItems()
        {
            return new global::Stimulsoft.Base.StiRepositoryItems();
        }
        
        private object Activate_235_StiHashtable()
        {
            return new global::System.Collections.StiHashtable();
        }
        
        private object Activate_236_Dictionary()
        {
            return new global::System.Collections.Generic.Dictionary<object, object>();
        }
        
        private object Activate_237_StiDesignerPage()
        {
            return new global::Stimulsoft.Report.Design.RT.StiDesignerPage();
        }
        
        private object Activate_238_StiFontDialogWindow()
        {
            return new global::Stimulsoft.Report.Design.RT.StiFontDialogWindow();
        }
        
        private object Activate_242_StiStyleDesignerPage()
        {
            return new global::Stimulsoft.Report.Design.RT.Styles.StiStyleDesignerPage();
        }
        
        private object Activate_243_StiGroupBox()
        {
            return new global::Stimulsoft.Controls.RT.Controls.StiGroupBox();
        }

        private void VectorAdd_185_StiComponentsCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.StiComponent> vector = ((global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.StiComponent>)(instance));
            global::Stimulsoft.Report.Components.StiComponent vectorItem = ((global::Stimulsoft.Report.Components.StiComponent)(item));
            vector.Add(vectorItem);
        }
        
        private void VectorAdd_186_CollectionBase(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.StiComponent> vector = ((global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.StiComponent>)(instance));
            global::Stimulsoft.Report.Components.StiComponent vectorItem = ((global::Stimulsoft.Report.Components.StiComponent)(item));
            vector.Add(vectorItem);
        }
        
        private void VectorAdd_193_StiConditionsCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.StiBaseCondition> vector = ((global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.StiBaseCondition>)(instance));
            global::Stimulsoft.Report.Components.StiBaseCondition vectorItem = ((global::Stimulsoft.Report.Components.StiBaseCondition)(item));
            vector.Add(vectorItem);
        }
        
        private void VectorAdd_194_CollectionBase(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.StiBaseCondition> vector = ((global::System.Collections.Generic.ICollection<global::Stimulsoft.Report.Components.StiBaseCondition>)(instance));
            global::Stimulsoft.Report.Components.StiBaseCondition vectorItem = ((global::Stimulsoft.Report.Components.StiBaseCondition)(item));
            vector.Add(vectorItem);
        }
        
        private void MapAdd_229_Dictionary(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<string, object> map = ((global::System.Collections.Generic.IDictionary<string, object>)(instance));
            string mapKey = ((string)(key));
            object mapItem = ((object)(item));
            map.Add(mapKey, mapItem);
        }
        
        private void MapAdd_235_StiHashtable(object instance, object key, object item)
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
