namespace Stimulsoft.Report.Design.RT.Stimulsoft_Report_Design_RT_8_1_XamlTypeInfo
{
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
internal partial class XamlTypeInfoProvider
{
    private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
    {
        global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
        XamlSystemBaseType systemBaseType = null;
        XamlUserType userType;
        string typeName = _typeNameTable[typeIndex];
        global::System.Type type = _typeTable[typeIndex];

        switch (typeIndex)
        {

        case 0: // Stimulsoft.Controls.RT.Controls.ElledorWindow
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
            userType.Activator = Activate_0_ElledorWindow;
            userType.AddMemberName("Title");
            userType.AddMemberName("DialogResult");
            xamlType = userType;
            break;

        case 1: // Stimulsoft.Controls.RT.Controls.TextBoxItem
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 2: // Stimulsoft.Controls.RT.Controls.ContextMenuItem
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 3: // System.DateTime
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 4: // Stimulsoft.Controls.RT.Controls.ElledorListBox
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListBox"));
            userType.Activator = Activate_4_ElledorListBox;
            xamlType = userType;
            break;

        case 5: // System.String
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 6: // System.Boolean
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 7: // Stimulsoft.Controls.RT.Controls.RibbonFooterPanel
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
            userType.Activator = Activate_7_RibbonFooterPanel;
            xamlType = userType;
            break;

        case 8: // Stimulsoft.Controls.RT.Controls.ElledorWindowNavigationLeftButton
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
            userType.Activator = Activate_8_ElledorWindowNavigationLeftButton;
            xamlType = userType;
            break;

        case 9: // System.Windows.Visibility
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 10: // Stimulsoft.Controls.RT.Controls.ElledorWindowNavigationRightButton
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
            userType.Activator = Activate_10_ElledorWindowNavigationRightButton;
            xamlType = userType;
            break;

        case 11:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            userType.AddMemberName("StyleColors");
            xamlType = userType;
            break;

        case 12: // System.Collections.Generic.IEnumerable`1<System.Windows.Media.Color>
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Array"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 13: // System.Runtime.InteropServices.WindowsRuntime._Color
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            xamlType = userType;
            break;

        case 14: // System.DateTimeOffset
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 15: // System.Windows.Media.Color
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
            userType.AddMemberName("A");
            userType.AddMemberName("B");
            userType.AddMemberName("G");
            userType.AddMemberName("R");
            xamlType = userType;
            break;

        case 16: // System.Runtime.InteropServices.WindowsRuntime._Color&
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            xamlType = userType;
            break;

        case 17: // System.Windows.Media.Color&
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 18: // Stimulsoft.Controls.RT.Controls.ElledorSettingsPanelPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            xamlType = userType;
            break;

        case 19: // System.Windows.Data.IValueConverter
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 20: // System.Windows.Media.Brush
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 21: // Stimulsoft.Controls.RT.Controls.ElledorGridView
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.GridView"));
            userType.Activator = Activate_21_ElledorGridView;
            xamlType = userType;
            break;

        case 22: // System.Collections.IEnumerable
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 23: // Stimulsoft.Controls.RT.Controls.ElledorAppBar
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.AppBar"));
            userType.Activator = Activate_23_ElledorAppBar;
            xamlType = userType;
            break;

        case 24: // System.Windows.Style
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 25:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
            userType.Activator = Activate_25_ElledorAppBarButton;
            xamlType = userType;
            break;

        case 26: // Stimulsoft.Controls.RT.Controls.ElledorStripsEditorPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_26_ElledorStripsEditorPage;
            xamlType = userType;
            break;

        case 27: // Stimulsoft.Controls.RT.Controls.ElledorConstantLinesEditorPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_27_ElledorConstantLinesEditorPage;
            xamlType = userType;
            break;

        case 28: // Stimulsoft.Controls.RT.Controls.ElledorCheckBox
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.CheckBox"));
            userType.Activator = Activate_28_ElledorCheckBox;
            xamlType = userType;
            break;

        case 29: // System.Windows.Controls.SelectionChangedEventHandler
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 30: // Stimulsoft.Controls.RT.Controls.ElledorColorButton
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.RibbonColorButton"));
            userType.Activator = Activate_30_ElledorColorButton;
            xamlType = userType;
            break;

        case 31: // Stimulsoft.Controls.RT.Controls.RibbonColorButton
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Primitives.ToggleButton"));
            userType.Activator = Activate_31_RibbonColorButton;
            userType.AddMemberName("SelectedBrush");
            xamlType = userType;
            break;

        case 32: // System.Windows.Data.Binding
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 33: // System.Windows.Input.ICommand
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 34: // Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Primitives.ToggleButton"));
            userType.Activator = Activate_34_ElledorEditorToggleButton;
            userType.AddMemberName("RotateGlyph");
            xamlType = userType;
            break;

        case 35: // Stimulsoft.Controls.RT.Controls.ElledorTextBox
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.TextBox"));
            userType.Activator = Activate_35_ElledorTextBox;
            userType.AddMemberName("ShowError");
            xamlType = userType;
            break;

        case 36: // System.Windows.Controls.ValidationRule
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 37: // System.Windows.Documents.Inline
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 38: // Stimulsoft.Controls.RT.Controls.ElledorComboBox
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ComboBox"));
            userType.Activator = Activate_38_ElledorComboBox;
            xamlType = userType;
            break;

        case 39: // System.Double
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 40:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            xamlType = userType;
            break;

        case 41: // Stimulsoft.Controls.RT.Controls.ElledorPageSetup2
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            xamlType = userType;
            break;

        case 42: // Stimulsoft.Controls.RT.Controls.ElledorPageSetup1
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            xamlType = userType;
            break;

        case 43: // Stimulsoft.Controls.RT.Controls.ElledorListView
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListView"));
            userType.Activator = Activate_43_ElledorListView;
            xamlType = userType;
            break;

        case 44: // System.Windows.Controls.ItemsPanelTemplate
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 45: // Stimulsoft.Controls.RT.Controls.ElledorAppBarSeparator
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
            userType.Activator = Activate_45_ElledorAppBarSeparator;
            xamlType = userType;
            break;

        case 46: // System.Windows.Point
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 47: // Stimulsoft.Controls.RT.Controls.ElledorCrossTabImage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Canvas"));
            userType.Activator = Activate_47_ElledorCrossTabImage;
            xamlType = userType;
            break;

        case 48: // System.Windows.Geometry
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 49: // System.Windows.Media.Effects.Effect
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 50: // Stimulsoft.Controls.RT.Controls.RibbonButton
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
            userType.Activator = Activate_50_RibbonButton;
            xamlType = userType;
            break;

        case 51: // Stimulsoft.Controls.RT.Controls.ElledorCrossTabEditorPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_51_ElledorCrossTabEditorPage;
            userType.AddMemberName("SelectedDataSource");
            userType.AddMemberName("SelectedBusinessObject");
            xamlType = userType;
            break;

        case 52: // System.ComponentModel.TypeConverter
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 53: // System.ComponentModel.EditorAttribute
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 54: // Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.TextBox"));
            userType.Activator = Activate_54_ElledorEditableTextBox;
            userType.AddMemberName("ShowEditButton");
            userType.AddMemberName("ShowNoButton");
            xamlType = userType;
            break;

        case 55: // Stimulsoft.Controls.RT.Controls.ElledorInteractionEditorPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_55_ElledorInteractionEditorPage;
            xamlType = userType;
            break;

        case 56: // Stimulsoft.Controls.RT.Controls.ElledorBarCodesEditorPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_56_ElledorBarCodesEditorPage;
            xamlType = userType;
            break;

        case 57: // Stimulsoft.Controls.RT.Controls.ElledorEditorForm
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            xamlType = userType;
            break;

        case 58: // Stimulsoft.Controls.RT.Controls.ElledorDatePicker
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Primitives.ButtonBase"));
            userType.Activator = Activate_58_ElledorDatePicker;
            userType.AddMemberName("DateTimeFormat");
            userType.AddMemberName("CurrentlySelectedDate");
            xamlType = userType;
            break;

        case 59: // System.EventHandler
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 60: // Stimulsoft.Controls.RT.Controls.ElledorDateTimeFormat
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
            userType.AddEnumValue("Date", global::Stimulsoft.Controls.RT.Controls.ElledorDateTimeFormat.Date);
            userType.AddEnumValue("Time", global::Stimulsoft.Controls.RT.Controls.ElledorDateTimeFormat.Time);
            userType.AddEnumValue("DateTime", global::Stimulsoft.Controls.RT.Controls.ElledorDateTimeFormat.DateTime);
            xamlType = userType;
            break;

        case 61: // System.Windows.UIPropertyMetadata
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
            xamlType = userType;
            break;

        case 62: // System.Windows.PropertyChangedCallback
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 63: // Stimulsoft.Controls.RT.Controls.ElledorEditorControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 64: // Stimulsoft.Controls.RT.Controls.ElledorFontDialog
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            xamlType = userType;
            break;

        case 65:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 66:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            userType.Activator = Activate_66_PropertyGridBrushControl;
            userType.AddMemberName("Brush");
            xamlType = userType;
            break;

        case 67: // System.Windows.DependencyObject
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 68: // Stimulsoft.Controls.RT.Controls.ElledorHtmlTagsComboBoxDialog
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            userType.AddMemberName("DefaultValue");
            xamlType = userType;
            break;

        case 69: // System.IO.StringReader
            userType = new XamlUserType(this, typeName, type, null);
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 70: // Stimulsoft.Controls.RT.Controls.ElledorExpressionEditorControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 71: // Stimulsoft.Controls.RT.Controls.ElledorSeriesEditorPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_71_ElledorSeriesEditorPage;
            xamlType = userType;
            break;

        case 72: // Stimulsoft.Controls.RT.Controls.ElledorAxisEditorControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 73: // Stimulsoft.Controls.RT.Controls.ElledorButton
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
            userType.Activator = Activate_73_ElledorButton;
            xamlType = userType;
            break;

        case 74: // Stimulsoft.Controls.RT.Controls.ElledorComboBoxItem
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ComboBoxItem"));
            userType.Activator = Activate_74_ElledorComboBoxItem;
            xamlType = userType;
            break;

        case 75: // System.Object
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 76: // Stimulsoft.Controls.RT.Controls.ElledorLegendEditorControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 77: // Stimulsoft.Controls.RT.Controls.ElledorConditionsEditorPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_77_ElledorConditionsEditorPage;
            xamlType = userType;
            break;

        case 78: // Stimulsoft.Controls.RT.Controls.RibbonVerticalSeparator
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
            userType.Activator = Activate_78_RibbonVerticalSeparator;
            xamlType = userType;
            break;

        case 79: // Stimulsoft.Controls.RT.Controls.RibbonToggleButton
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Primitives.ToggleButton"));
            userType.Activator = Activate_79_RibbonToggleButton;
            xamlType = userType;
            break;

        case 80: // Stimulsoft.Controls.RT.Controls.ElledorRadioButton
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.RadioButton"));
            userType.Activator = Activate_80_ElledorRadioButton;
            xamlType = userType;
            break;

        case 81: // System.Runtime.InteropServices.WindowsRuntime._FontStyle
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 82: // Stimulsoft.Controls.RT.Controls.ElledorColorEditorControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            userType.AddMemberName("SelectedBackColor");
            xamlType = userType;
            break;

        case 83: // Stimulsoft.Controls.RT.Controls.ElledorHatchBrushEditor
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 84: // Stimulsoft.Controls.RT.Controls.ElledorLinearGradientBrushEditor
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 85: // Stimulsoft.Controls.RT.Controls.ElledorPathGradientBrushEditor
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 86: // Stimulsoft.Controls.RT.Controls.ElledorSolidBrushEditor
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 87: // Stimulsoft.Controls.RT.Controls.ElledorRadialGradientBrushEditor
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 88: // Stimulsoft.Controls.RT.Controls.ElledorTextureBrushEditor
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 89: // Stimulsoft.Controls.RT.Controls.ElledorBrowserDialog
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            xamlType = userType;
            break;

        case 90: // Stimulsoft.Controls.RT.Controls.ElledorSlider
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Slider"));
            userType.Activator = Activate_90_ElledorSlider;
            xamlType = userType;
            break;

        case 91: // System.Windows.ResourceDictionary
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 92: // Stimulsoft.Controls.RT.Controls.ElledorNumericUpDown
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.TextBox"));
            userType.Activator = Activate_92_ElledorNumericUpDown;
            userType.AddMemberName("Maximum");
            userType.AddMemberName("Minimum");
            userType.AddMemberName("Value");
            userType.AddMemberName("IsError");
            xamlType = userType;
            break;

        case 93: // System.Single
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 94: // Stimulsoft.Controls.RT.Controls.ElledorWatermarkPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_94_ElledorWatermarkPage;
            xamlType = userType;
            break;

        case 95: // Stimulsoft.Controls.RT.Controls.ElledorColumnsPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_95_ElledorColumnsPage;
            xamlType = userType;
            break;

        case 96: // Stimulsoft.Controls.RT.Controls.ElledorPaperPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_96_ElledorPaperPage;
            xamlType = userType;
            break;

        case 97: // Stimulsoft.Controls.RT.Controls.ElledorBorderDialog
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            userType.AddMemberName("Border");
            xamlType = userType;
            break;

        case 98: // Stimulsoft.Base.ElledorBorder
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 99: // Stimulsoft.Controls.RT.Controls.RibbonTabControlRadioButton
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.RadioButton"));
            userType.Activator = Activate_99_RibbonTabControlRadioButton;
            xamlType = userType;
            break;

        case 100: // Stimulsoft.Controls.RT.Controls.ElledorPageSetupPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_100_ElledorPageSetupPage;
            xamlType = userType;
            break;

        case 101: // Stimulsoft.Controls.RT.Controls.ElledorAggregateFunctionControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 102: // Stimulsoft.Controls.RT.Controls.ElledorBusinessObjectEditPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_102_ElledorBusinessObjectEditPage;
            xamlType = userType;
            break;

        case 103: // Stimulsoft.Controls.RT.Controls.ElledorParameterControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 104: // Stimulsoft.Controls.RT.Controls.ElledorSortControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 105: // Stimulsoft.Controls.RT.Controls.ElledorFilterControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 106: // Stimulsoft.Controls.RT.Controls.ElledorDataSetsQueryForm
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            xamlType = userType;
            break;

        case 107: // Stimulsoft.Controls.RT.Controls.ElledorRelationControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 108:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_108_ElledorVariableEditPage;
            xamlType = userType;
            break;

        case 109: // Stimulsoft.Controls.RT.Controls.ElledorBOPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_109_ElledorBOPage;
            xamlType = userType;
            break;

        case 110: // Stimulsoft.Controls.RT.Controls.ElledorFiltersPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_110_ElledorFiltersPage;
            xamlType = userType;
            break;

        case 111: // Stimulsoft.Controls.RT.Controls.ElledorSortPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_111_ElledorSortPage;
            xamlType = userType;
            break;

        case 112:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_112_ElledorFiltersPage;
            xamlType = userType;
            break;

        case 113:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_113_ElledorSortPage;
            xamlType = userType;
            break;

        case 114:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_114_ElledorMasterComponentPage;
            xamlType = userType;
            break;

        case 115: // Stimulsoft.Controls.RT.Controls.ElledorDataRelationPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_115_ElledorDataRelationPage;
            xamlType = userType;
            break;

        case 116:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_116_ElledorDataSourcePage;
            xamlType = userType;
            break;

        case 117: // Stimulsoft.Controls.RT.Controls.ElledorDataColumnPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_117_ElledorDataColumnPage;
            xamlType = userType;
            break;

        case 118:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_118_ElledorExpressionPage;
            xamlType = userType;
            break;

        case 119: // Stimulsoft.Controls.RT.Controls.ElledorBandPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_119_ElledorBandPage;
            userType.AddMemberName("CurrentDataSourceOrBusinessObject");
            xamlType = userType;
            break;

        case 120: // Stimulsoft.Controls.RT.Controls.ElledorBusinessObjectPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_120_ElledorBusinessObjectPage;
            userType.AddMemberName("CurrentDataSourceOrBusinessObject");
            xamlType = userType;
            break;

        case 121: // Stimulsoft.Controls.RT.Controls.ElledorGroupHeaderBandEditorPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_121_ElledorGroupHeaderBandEditorPage;
            xamlType = userType;
            break;

        case 122: // Stimulsoft.Controls.RT.Controls.ElledorSimpleImageEditorWindow
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            userType.Activator = Activate_122_ElledorSimpleImageEditorWindow;
            userType.AddMemberName("Bitmap");
            xamlType = userType;
            break;

        case 123: // System.Windows.Input.MouseButtonEventArgs
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 124: // Stimulsoft.Controls.RT.Controls.ElledorInsertPictureForm
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            xamlType = userType;
            break;

        case 125: // Stimulsoft.Controls.RT.Controls.ElledorImageURLPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_125_ElledorImageURLPage;
            xamlType = userType;
            break;

        case 126:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_126_ElledorDataColumnPage;
            xamlType = userType;
            break;

        case 127: // Stimulsoft.Controls.RT.Controls.ElledorImageDataPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_127_ElledorImageDataPage;
            xamlType = userType;
            break;

        case 128:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_128_ElledorImagePage;
            xamlType = userType;
            break;

        case 129: // Stimulsoft.Controls.RT.Controls.ElledorImageEditorForm
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            xamlType = userType;
            break;

        case 130:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_130_ElledorImageEditorPage;
            xamlType = userType;
            break;

        case 131:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_131_ElledorSystemTextEditorPage;
            xamlType = userType;
            break;

        case 132: // Stimulsoft.Controls.RT.Controls.ElledorSummaryPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_132_ElledorSummaryPage;
            xamlType = userType;
            break;

        case 133: // Stimulsoft.Controls.RT.Controls.ElledorSystemVariablesPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_133_ElledorSystemVariablesPage;
            xamlType = userType;
            break;

        case 134:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_134_ElledorDataColumnPage;
            xamlType = userType;
            break;

        case 135:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_135_ElledorExpressionPage;
            xamlType = userType;
            break;

        case 136: // Stimulsoft.Controls.RT.Controls.ElledorReportSetup2Page
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_136_ElledorReportSetup2Page;
            xamlType = userType;
            break;

        case 137: // Stimulsoft.Controls.RT.Controls.ElledorReportSetup1Page
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
            userType.Activator = Activate_137_ElledorReportSetup1Page;
            xamlType = userType;
            break;

        case 138: // Stimulsoft.Controls.RT.Controls.ElledorReportSetupPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_138_ElledorReportSetupPage;
            xamlType = userType;
            break;

        case 139: // Stimulsoft.Controls.RT.Controls.ElledorPreviewPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_139_ElledorPreviewPage;
            xamlType = userType;
            break;

        case 140: // Stimulsoft.Controls.RT.Controls.ElledorAnnotationEditorControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 141: // Stimulsoft.Controls.RT.Controls.ElledorAnnotationEditorControl2
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 142: // Stimulsoft.Controls.RT.Controls.ElledorLinePointsEditorControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 143: // Stimulsoft.Controls.RT.Controls.ElledorCapDialog
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            userType.AddMemberName("CapValue");
            xamlType = userType;
            break;

        case 144: // Stimulsoft.Base.ElledorCap
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 145: // Stimulsoft.Controls.RT.Controls.ElledorImageEditorControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 146: // Stimulsoft.Controls.RT.Controls.ElledorZipCodeEditorControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 147: // Stimulsoft.Controls.RT.Controls.ElledorMarginsDialog
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            userType.AddMemberName("MarginsValue");
            xamlType = userType;
            break;

        case 148: // Stimulsoft.Base.ElledorMargins
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 149: // Stimulsoft.Controls.RT.Controls.ElledorSizeDialog
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            userType.AddMemberName("SizeValue");
            xamlType = userType;
            break;

        case 150: // System.Drawing.SizeF
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 151: // Stimulsoft.Controls.RT.Controls.ElledorBrushDialog
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            userType.AddMemberName("Brush");
            xamlType = userType;
            break;

        case 152: // Stimulsoft.Controls.RT.Controls.ElledorImageListEditorControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 153: // Stimulsoft.Controls.RT.Controls.ElledorGridCellEditDialog
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            userType.AddMemberName("Expression");
            xamlType = userType;
            break;

        case 154: // Stimulsoft.Controls.RT.Controls.ElledorGridCellEditForm
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            userType.AddMemberName("Expression");
            xamlType = userType;
            break;

        case 155: // Stimulsoft.Controls.RT.Controls.PropertyGridExpander
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
            userType.Activator = Activate_155_PropertyGridExpander;
            userType.AddMemberName("Header");
            userType.AddMemberName("Content");
            userType.AddMemberName("IsExpanded");
            xamlType = userType;
            break;

        case 156: // Stimulsoft.Controls.RT.Controls.ElledorPropertyGridControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            userType.AddMemberName("DesignerControl");
            userType.AddMemberName("IsLocalizePropertyGrid");
            userType.AddMemberName("PropertiesHelper");
            xamlType = userType;
            break;

        case 157: // System.Windows.Input.MouseEventArgs
            userType = new XamlUserType(this, typeName, type, null);
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 158: // System.Windows.Input.MouseWheelEventArgs
            userType = new XamlUserType(this, typeName, type, null);
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 159: // Stimulsoft.Controls.RT.Controls.ElledorTextOptionsDialog
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            userType.AddMemberName("TextOptionsValue");
            xamlType = userType;
            break;

        case 160: // Stimulsoft.Base.ElledorTextOptions
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 161: // Stimulsoft.Controls.RT.Controls.ElledorSettingsCompControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            userType.Activator = Activate_161_ElledorSettingsCompControl;
            xamlType = userType;
            break;

        case 162: // Stimulsoft.Controls.RT.Controls.ElledorMenuItemNewControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            userType.Activator = Activate_162_ElledorMenuItemNewControl;
            xamlType = userType;
            break;

        case 163: // Stimulsoft.Controls.RT.Controls.RibbonMainTabControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.TabControl"));
            userType.Activator = Activate_163_RibbonMainTabControl;
            userType.AddMemberName("IsPin");
            xamlType = userType;
            break;

        case 164: // Stimulsoft.Controls.RT.Controls.TabControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
            userType.Activator = Activate_164_TabControl;
            userType.AddMemberName("SelectedIndex");
            xamlType = userType;
            break;

        case 165: // Stimulsoft.Controls.RT.Controls.RibbonMainTabControlItem
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.TabItem"));
            userType.Activator = Activate_165_RibbonMainTabControlItem;
            xamlType = userType;
            break;

        case 166: // Stimulsoft.Controls.RT.Controls.TabItem
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
            userType.Activator = Activate_166_TabItem;
            userType.AddMemberName("Header");
            userType.AddMemberName("IsSelected");
            xamlType = userType;
            break;

        case 167: // Stimulsoft.Controls.RT.Controls.RibbonGroup
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
            userType.Activator = Activate_167_RibbonGroup;
            userType.AddMemberName("Header");
            userType.AddMemberName("RunDialogButtonVisibility");
            xamlType = userType;
            break;

        case 168: // Stimulsoft.Controls.RT.Controls.RibbonSpecialComboBox
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.TextBox"));
            userType.Activator = Activate_168_RibbonSpecialComboBox;
            userType.AddMemberName("ShowError");
            xamlType = userType;
            break;

        case 169: // Stimulsoft.Controls.RT.Controls.RibbonMainMenuControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 170: // Stimulsoft.Controls.RT.Controls.ElledorHtmlSettingsControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 171: // Stimulsoft.Controls.RT.Controls.ElledorCsvSettingsControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 172: // Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013Control
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
            userType.Activator = Activate_172_RibbonMainMenu2013Control;
            userType.AddMemberName("SelectedPanel");
            xamlType = userType;
            break;

        case 173: // Stimulsoft.Controls.RT.Controls.Ribbon2013BackButton
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
            userType.Activator = Activate_173_Ribbon2013BackButton;
            xamlType = userType;
            break;

        case 174: // Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013TabItem
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
            userType.Activator = Activate_174_RibbonMainMenu2013TabItem;
            userType.SetContentPropertyName("Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013TabItem.PanelContent");
            userType.AddMemberName("PanelContent");
            userType.AddMemberName("IsChecked");
            xamlType = userType;
            break;

        case 175: // Stimulsoft.Controls.RT.Controls.RibbonMainMenu2013Button
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
            userType.Activator = Activate_175_RibbonMainMenu2013Button;
            xamlType = userType;
            break;

        case 176: // Stimulsoft.Controls.RT.Controls.ElledorSynchronizeFormCode
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 177: // Stimulsoft.Controls.RT.Controls.ElledorSynchronizeXmlSettingsControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 178: // Stimulsoft.Controls.RT.Controls.ElledorSynchronizeXmlSettingsExpressionControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 179: // Stimulsoft.Controls.RT.Controls.ElledorSpecialLockedControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            userType.Activator = Activate_179_ElledorSpecialLockedControl;
            xamlType = userType;
            break;

        case 180: // Stimulsoft.Controls.RT.Controls.RibbonRightFlowPanel
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
            userType.Activator = Activate_180_RibbonRightFlowPanel;
            userType.AddMemberName("ShowResizeButton");
            xamlType = userType;
            break;

        case 181: // Stimulsoft.Controls.RT.Controls.RibbonFlowPanel
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
            userType.Activator = Activate_181_RibbonFlowPanel;
            userType.AddMemberName("IsOpen");
            userType.AddMemberName("ErrorMessage");
            userType.AddMemberName("ErrorMessageVisibility");
            xamlType = userType;
            break;

        case 182: // Stimulsoft.Controls.RT.Controls.RibbonFlowTabControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.TabControl"));
            userType.Activator = Activate_182_RibbonFlowTabControl;
            xamlType = userType;
            break;

        case 183: // Stimulsoft.Controls.RT.Controls.ElledorDesignerControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            userType.Activator = Activate_183_ElledorDesignerControl;
            userType.AddMemberName("Info");
            userType.AddMemberName("UseAliases");
            userType.AddMemberName("SelectedComponentsOnPage");
            userType.AddMemberName("Report");
            userType.AddMemberName("TextAliasesHash");
            xamlType = userType;
            break;

        case 184:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 185: // Stimulsoft.Report.Collections.ElledorComponentsCollection
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.CollectionBase`1<Stimulsoft.Report.Components.ElledorComponent>"));
            userType.CollectionAdd = VectorAdd_185_ElledorComponentsCollection;
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 186:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.CollectionAdd = VectorAdd_186_CollectionBase;
            xamlType = userType;
            break;

        case 187: // Stimulsoft.Report.Components.ElledorComponent
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.ElledorBase"));
            userType.AddMemberName("ComponentId");
            userType.AddMemberName("SelectionTick");
            userType.AddMemberName("IsSelected");
            userType.AddMemberName("Shift");
            userType.AddMemberName("ShiftMode");
            userType.AddMemberName("Guid");
            userType.AddMemberName("PrintOn");
            userType.AddMemberName("CanShrink");
            userType.AddMemberName("CanGrow");
            userType.AddMemberName("GrowToHeight");
            userType.AddMemberName("Conditions");
            userType.AddMemberName("Inherited");
            userType.AddMemberName("Report");
            userType.AddMemberName("Interaction");
            userType.AddMemberName("ServiceCategory");
            userType.AddMemberName("ServiceType");
            userType.AddMemberName("Printable");
            userType.AddMemberName("IsRendered");
            userType.AddMemberName("RenderedCount");
            userType.AddMemberName("IsEnabled");
            userType.AddMemberName("InvalidateOnMouseOver");
            userType.AddMemberName("DockStyle");
            userType.AddMemberName("IsAutomaticDock");
            userType.AddMemberName("MinSize");
            userType.AddMemberName("MaxSize");
            userType.AddMemberName("Left");
            userType.AddMemberName("Top");
            userType.AddMemberName("Width");
            userType.AddMemberName("Height");
            userType.AddMemberName("Right");
            userType.AddMemberName("Bottom");
            userType.AddMemberName("ClientRectangle");
            userType.AddMemberName("DisplayRectangle");
            userType.AddMemberName("SelectRectangle");
            userType.AddMemberName("DefaultClientRectangle");
            userType.AddMemberName("ParentBookmark");
            userType.AddMemberName("CurrentBookmark");
            userType.AddMemberName("GetToolTipEvent");
            userType.AddMemberName("GetHyperlinkEvent");
            userType.AddMemberName("GetTagEvent");
            userType.AddMemberName("GetBookmarkEvent");
            userType.AddMemberName("BeforePrintEvent");
            userType.AddMemberName("AfterPrintEvent");
            userType.AddMemberName("GetDrillDownReportEvent");
            userType.AddMemberName("ClickEvent");
            userType.AddMemberName("DoubleClickEvent");
            userType.AddMemberName("MouseEnterEvent");
            userType.AddMemberName("MouseLeaveEvent");
            userType.AddMemberName("BookmarkValue");
            userType.AddMemberName("Bookmark");
            userType.AddMemberName("ToolTipValue");
            userType.AddMemberName("ToolTip");
            userType.AddMemberName("HyperlinkValue");
            userType.AddMemberName("Hyperlink");
            userType.AddMemberName("TagValue");
            userType.AddMemberName("Tag");
            userType.AddMemberName("DesignerType");
            userType.AddMemberName("PermanentInToolbox");
            userType.AddMemberName("ToolboxCategoryIndex");
            userType.AddMemberName("Alias");
            userType.AddMemberName("Restrictions");
            userType.AddMemberName("IgnoreNamingRule");
            userType.AddMemberName("Name");
            userType.AddMemberName("IsEventEmpty");
            userType.AddMemberName("ShowQuickButtons");
            userType.AddMemberName("ForceRedrawAll");
            userType.AddMemberName("IsPrinting");
            userType.AddMemberName("IsExporting");
            userType.AddMemberName("IsDesigning");
            userType.AddMemberName("AllowDelete");
            userType.AddMemberName("DelimiterComponent");
            userType.AddMemberName("Priority");
            userType.AddMemberName("ComponentType");
            userType.AddMemberName("Dockable");
            userType.AddMemberName("HighlightState");
            userType.AddMemberName("ComponentPlacement");
            userType.AddMemberName("DrillDownParameters");
            userType.AddMemberName("ComponentStyle");
            userType.AddMemberName("Locked");
            userType.AddMemberName("Linked");
            userType.AddMemberName("Enabled");
            userType.AddMemberName("UseParentStyles");
            userType.AddMemberName("Page");
            userType.AddMemberName("Parent");
            userType.AddMemberName("ShowInContext");
            userType.AddMemberName("ContextProperties");
            userType.AddMemberName("IsCross");
            xamlType = userType;
            break;

        case 188:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Base.Services.ElledorService"));
            userType.AddMemberName("LocalizedName");
            userType.AddMemberName("ServiceName");
            xamlType = userType;
            break;

        case 189: // Stimulsoft.Base.Services.ElledorServiceCollection
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.AddMemberName("Properties");
            userType.AddMemberName("ServiceInfo");
            userType.AddMemberName("ServiceEnabled");
            xamlType = userType;
            break;

        case 190: // Stimulsoft.Report.ElledorComponentId
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
            userType.AddEnumValue("ElledorComponent", global::Stimulsoft.Report.ElledorComponentId.ElledorComponent);
            userType.AddEnumValue("ElledorBarCode", global::Stimulsoft.Report.ElledorComponentId.ElledorBarCode);
            userType.AddEnumValue("ElledorButtonControl", global::Stimulsoft.Report.ElledorComponentId.ElledorButtonControl);
            userType.AddEnumValue("ElledorChart", global::Stimulsoft.Report.ElledorComponentId.ElledorChart);
            userType.AddEnumValue("ElledorCheckBox", global::Stimulsoft.Report.ElledorComponentId.ElledorCheckBox);
            userType.AddEnumValue("ElledorCheckBoxControl", global::Stimulsoft.Report.ElledorComponentId.ElledorCheckBoxControl);
            userType.AddEnumValue("ElledorCheckedListBoxControl", global::Stimulsoft.Report.ElledorComponentId.ElledorCheckedListBoxControl);
            userType.AddEnumValue("ElledorChildBand", global::Stimulsoft.Report.ElledorComponentId.ElledorChildBand);
            userType.AddEnumValue("ElledorClone", global::Stimulsoft.Report.ElledorComponentId.ElledorClone);
            userType.AddEnumValue("ElledorColumnFooterBand", global::Stimulsoft.Report.ElledorComponentId.ElledorColumnFooterBand);
            userType.AddEnumValue("ElledorColumnHeaderBand", global::Stimulsoft.Report.ElledorComponentId.ElledorColumnHeaderBand);
            userType.AddEnumValue("ElledorComboBoxControl", global::Stimulsoft.Report.ElledorComponentId.ElledorComboBoxControl);
            userType.AddEnumValue("ElledorContainer", global::Stimulsoft.Report.ElledorComponentId.ElledorContainer);
            userType.AddEnumValue("ElledorContourText", global::Stimulsoft.Report.ElledorComponentId.ElledorContourText);
            userType.AddEnumValue("ElledorCrossColumn", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossColumn);
            userType.AddEnumValue("ElledorCrossColumnTotal", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossColumnTotal);
            userType.AddEnumValue("ElledorCrossDataBand", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossDataBand);
            userType.AddEnumValue("ElledorCrossFooterBand", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossFooterBand);
            userType.AddEnumValue("ElledorCrossGroupFooterBand", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossGroupFooterBand);
            userType.AddEnumValue("ElledorCrossGroupHeaderBand", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossGroupHeaderBand);
            userType.AddEnumValue("ElledorCrossHeaderBand", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossHeaderBand);
            userType.AddEnumValue("ElledorCrossRow", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossRow);
            userType.AddEnumValue("ElledorCrossRowTotal", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossRowTotal);
            userType.AddEnumValue("ElledorCrossSummary", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossSummary);
            userType.AddEnumValue("ElledorCrossTab", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossTab);
            userType.AddEnumValue("ElledorCrossTitle", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossTitle);
            userType.AddEnumValue("ElledorDataBand", global::Stimulsoft.Report.ElledorComponentId.ElledorDataBand);
            userType.AddEnumValue("ElledorDateTimePickerControl", global::Stimulsoft.Report.ElledorComponentId.ElledorDateTimePickerControl);
            userType.AddEnumValue("ElledorEmptyBand", global::Stimulsoft.Report.ElledorComponentId.ElledorEmptyBand);
            userType.AddEnumValue("ElledorFooterBand", global::Stimulsoft.Report.ElledorComponentId.ElledorFooterBand);
            userType.AddEnumValue("ElledorForm", global::Stimulsoft.Report.ElledorComponentId.ElledorForm);
            userType.AddEnumValue("ElledorGridControl", global::Stimulsoft.Report.ElledorComponentId.ElledorGridControl);
            userType.AddEnumValue("ElledorGroupBoxControl", global::Stimulsoft.Report.ElledorComponentId.ElledorGroupBoxControl);
            userType.AddEnumValue("ElledorGroupFooterBand", global::Stimulsoft.Report.ElledorComponentId.ElledorGroupFooterBand);
            userType.AddEnumValue("ElledorGroupHeaderBand", global::Stimulsoft.Report.ElledorComponentId.ElledorGroupHeaderBand);
            userType.AddEnumValue("ElledorHeaderBand", global::Stimulsoft.Report.ElledorComponentId.ElledorHeaderBand);
            userType.AddEnumValue("ElledorHierarchicalBand", global::Stimulsoft.Report.ElledorComponentId.ElledorHierarchicalBand);
            userType.AddEnumValue("ElledorHorizontalLinePrimitive", global::Stimulsoft.Report.ElledorComponentId.ElledorHorizontalLinePrimitive);
            userType.AddEnumValue("ElledorImage", global::Stimulsoft.Report.ElledorComponentId.ElledorImage);
            userType.AddEnumValue("ElledorLabelControl", global::Stimulsoft.Report.ElledorComponentId.ElledorLabelControl);
            userType.AddEnumValue("ElledorListBoxControl", global::Stimulsoft.Report.ElledorComponentId.ElledorListBoxControl);
            userType.AddEnumValue("ElledorListViewControl", global::Stimulsoft.Report.ElledorComponentId.ElledorListViewControl);
            userType.AddEnumValue("ElledorLookUpBoxControl", global::Stimulsoft.Report.ElledorComponentId.ElledorLookUpBoxControl);
            userType.AddEnumValue("ElledorNumericUpDownControl", global::Stimulsoft.Report.ElledorComponentId.ElledorNumericUpDownControl);
            userType.AddEnumValue("ElledorOverlayBand", global::Stimulsoft.Report.ElledorComponentId.ElledorOverlayBand);
            userType.AddEnumValue("ElledorPage", global::Stimulsoft.Report.ElledorComponentId.ElledorPage);
            userType.AddEnumValue("ElledorPageFooterBand", global::Stimulsoft.Report.ElledorComponentId.ElledorPageFooterBand);
            userType.AddEnumValue("ElledorPageHeaderBand", global::Stimulsoft.Report.ElledorComponentId.ElledorPageHeaderBand);
            userType.AddEnumValue("ElledorPanel", global::Stimulsoft.Report.ElledorComponentId.ElledorPanel);
            userType.AddEnumValue("ElledorPanelControl", global::Stimulsoft.Report.ElledorComponentId.ElledorPanelControl);
            userType.AddEnumValue("ElledorPictureBoxControl", global::Stimulsoft.Report.ElledorComponentId.ElledorPictureBoxControl);
            userType.AddEnumValue("ElledorRadioButtonControl", global::Stimulsoft.Report.ElledorComponentId.ElledorRadioButtonControl);
            userType.AddEnumValue("ElledorRectanglePrimitive", global::Stimulsoft.Report.ElledorComponentId.ElledorRectanglePrimitive);
            userType.AddEnumValue("ElledorReportControl", global::Stimulsoft.Report.ElledorComponentId.ElledorReportControl);
            userType.AddEnumValue("ElledorReportSummaryBand", global::Stimulsoft.Report.ElledorComponentId.ElledorReportSummaryBand);
            userType.AddEnumValue("ElledorReportTitleBand", global::Stimulsoft.Report.ElledorComponentId.ElledorReportTitleBand);
            userType.AddEnumValue("ElledorRichText", global::Stimulsoft.Report.ElledorComponentId.ElledorRichText);
            userType.AddEnumValue("ElledorRichTextBoxControl", global::Stimulsoft.Report.ElledorComponentId.ElledorRichTextBoxControl);
            userType.AddEnumValue("ElledorRoundedRectanglePrimitive", global::Stimulsoft.Report.ElledorComponentId.ElledorRoundedRectanglePrimitive);
            userType.AddEnumValue("ElledorShape", global::Stimulsoft.Report.ElledorComponentId.ElledorShape);
            userType.AddEnumValue("ElledorSubReport", global::Stimulsoft.Report.ElledorComponentId.ElledorSubReport);
            userType.AddEnumValue("ElledorSystemText", global::Stimulsoft.Report.ElledorComponentId.ElledorSystemText);
            userType.AddEnumValue("ElledorTable", global::Stimulsoft.Report.ElledorComponentId.ElledorTable);
            userType.AddEnumValue("ElledorTableCell", global::Stimulsoft.Report.ElledorComponentId.ElledorTableCell);
            userType.AddEnumValue("ElledorText", global::Stimulsoft.Report.ElledorComponentId.ElledorText);
            userType.AddEnumValue("ElledorTextBoxControl", global::Stimulsoft.Report.ElledorComponentId.ElledorTextBoxControl);
            userType.AddEnumValue("ElledorTextInCells", global::Stimulsoft.Report.ElledorComponentId.ElledorTextInCells);
            userType.AddEnumValue("ElledorTreeViewControl", global::Stimulsoft.Report.ElledorComponentId.ElledorTreeViewControl);
            userType.AddEnumValue("ElledorVerticalLinePrimitive", global::Stimulsoft.Report.ElledorComponentId.ElledorVerticalLinePrimitive);
            userType.AddEnumValue("ElledorWinControl", global::Stimulsoft.Report.ElledorComponentId.ElledorWinControl);
            userType.AddEnumValue("ElledorZipCode", global::Stimulsoft.Report.ElledorComponentId.ElledorZipCode);
            userType.AddEnumValue("ElledorTableCellCheckBox", global::Stimulsoft.Report.ElledorComponentId.ElledorTableCellCheckBox);
            userType.AddEnumValue("ElledorTableCellImage", global::Stimulsoft.Report.ElledorComponentId.ElledorTableCellImage);
            userType.AddEnumValue("ElledorTableCellRichText", global::Stimulsoft.Report.ElledorComponentId.ElledorTableCellRichText);
            userType.AddEnumValue("ElledorDataColumn", global::Stimulsoft.Report.ElledorComponentId.ElledorDataColumn);
            userType.AddEnumValue("ElledorReport", global::Stimulsoft.Report.ElledorComponentId.ElledorReport);
            userType.AddEnumValue("ElledorStyle", global::Stimulsoft.Report.ElledorComponentId.ElledorStyle);
            userType.AddEnumValue("ElledorCrossTabStyle", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossTabStyle);
            userType.AddEnumValue("ElledorChartStyle", global::Stimulsoft.Report.ElledorComponentId.ElledorChartStyle);
            userType.AddEnumValue("ElledorDialogStyle", global::Stimulsoft.Report.ElledorComponentId.ElledorDialogStyle);
            userType.AddEnumValue("ElledorDataParameter", global::Stimulsoft.Report.ElledorComponentId.ElledorDataParameter);
            userType.AddEnumValue("ElledorCrossField", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossField);
            userType.AddEnumValue("ElledorCrossTotal", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossTotal);
            userType.AddEnumValue("ElledorCrossCell", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossCell);
            userType.AddEnumValue("ElledorCrossHeader", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossHeader);
            userType.AddEnumValue("ElledorCrossSummaryHeader", global::Stimulsoft.Report.ElledorComponentId.ElledorCrossSummaryHeader);
            userType.AddEnumValue("ElledorEvent", global::Stimulsoft.Report.ElledorComponentId.ElledorEvent);
            userType.AddEnumValue("ElledorSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorSeries);
            userType.AddEnumValue("ElledorBubbleSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorBubbleSeries);
            userType.AddEnumValue("ElledorClusteredColumnSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorClusteredColumnSeries);
            userType.AddEnumValue("ElledorLineSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorLineSeries);
            userType.AddEnumValue("ElledorSteppedLineSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorSteppedLineSeries);
            userType.AddEnumValue("ElledorSplineSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorSplineSeries);
            userType.AddEnumValue("ElledorAreaSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorAreaSeries);
            userType.AddEnumValue("ElledorSteppedAreaSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorSteppedAreaSeries);
            userType.AddEnumValue("ElledorSplineAreaSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorSplineAreaSeries);
            userType.AddEnumValue("ElledorStackedColumnSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorStackedColumnSeries);
            userType.AddEnumValue("ElledorStackedLineSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorStackedLineSeries);
            userType.AddEnumValue("ElledorStackedSplineSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorStackedSplineSeries);
            userType.AddEnumValue("ElledorStackedAreaSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorStackedAreaSeries);
            userType.AddEnumValue("ElledorStackedSplineAreaSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorStackedSplineAreaSeries);
            userType.AddEnumValue("ElledorFullStackedColumnSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorFullStackedColumnSeries);
            userType.AddEnumValue("ElledorFullStackedLineSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorFullStackedLineSeries);
            userType.AddEnumValue("ElledorFullStackedAreaSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorFullStackedAreaSeries);
            userType.AddEnumValue("ElledorFullStackedSplineSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorFullStackedSplineSeries);
            userType.AddEnumValue("ElledorFullStackedSplineAreaSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorFullStackedSplineAreaSeries);
            userType.AddEnumValue("ElledorClusteredBarSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorClusteredBarSeries);
            userType.AddEnumValue("ElledorStackedBarSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorStackedBarSeries);
            userType.AddEnumValue("ElledorFullStackedBarSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorFullStackedBarSeries);
            userType.AddEnumValue("ElledorPieSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorPieSeries);
            userType.AddEnumValue("ElledorDoughnutSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorDoughnutSeries);
            userType.AddEnumValue("ElledorGanttSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorGanttSeries);
            userType.AddEnumValue("ElledorScatterSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorScatterSeries);
            userType.AddEnumValue("ElledorScatterLineSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorScatterLineSeries);
            userType.AddEnumValue("ElledorScatterSplineSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorScatterSplineSeries);
            userType.AddEnumValue("ElledorRadarAreaSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorRadarAreaSeries);
            userType.AddEnumValue("ElledorRadarLineSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorRadarLineSeries);
            userType.AddEnumValue("ElledorRadarPointSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorRadarPointSeries);
            userType.AddEnumValue("ElledorRangeSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorRangeSeries);
            userType.AddEnumValue("ElledorSteppedRangeSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorSteppedRangeSeries);
            userType.AddEnumValue("ElledorFunnelSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorFunnelSeries);
            userType.AddEnumValue("ElledorRangeBarSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorRangeBarSeries);
            userType.AddEnumValue("ElledorSplineRangeSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorSplineRangeSeries);
            userType.AddEnumValue("ElledorCandlestickSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorCandlestickSeries);
            userType.AddEnumValue("ElledorStockSeries", global::Stimulsoft.Report.ElledorComponentId.ElledorStockSeries);
            userType.AddEnumValue("ElledorDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorDialogInfoItem);
            userType.AddEnumValue("ElledorStringDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorStringDialogInfoItem);
            userType.AddEnumValue("ElledorGuidDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorGuidDialogInfoItem);
            userType.AddEnumValue("ElledorCharDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorCharDialogInfoItem);
            userType.AddEnumValue("ElledorBoolDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorBoolDialogInfoItem);
            userType.AddEnumValue("ElledorImageDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorImageDialogInfoItem);
            userType.AddEnumValue("ElledorDateTimeDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorDateTimeDialogInfoItem);
            userType.AddEnumValue("ElledorTimeSpanDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorTimeSpanDialogInfoItem);
            userType.AddEnumValue("ElledorDoubleDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorDoubleDialogInfoItem);
            userType.AddEnumValue("ElledorDecimalDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorDecimalDialogInfoItem);
            userType.AddEnumValue("ElledorLongDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorLongDialogInfoItem);
            userType.AddEnumValue("ElledorExpressionDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorExpressionDialogInfoItem);
            userType.AddEnumValue("ElledorStringRangeDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorStringRangeDialogInfoItem);
            userType.AddEnumValue("ElledorGuidRangeDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorGuidRangeDialogInfoItem);
            userType.AddEnumValue("ElledorCharRangeDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorCharRangeDialogInfoItem);
            userType.AddEnumValue("ElledorDateTimeRangeDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorDateTimeRangeDialogInfoItem);
            userType.AddEnumValue("ElledorTimeSpanRangeDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorTimeSpanRangeDialogInfoItem);
            userType.AddEnumValue("ElledorDoubleRangeDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorDoubleRangeDialogInfoItem);
            userType.AddEnumValue("ElledorDecimalRangeDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorDecimalRangeDialogInfoItem);
            userType.AddEnumValue("ElledorLongRangeDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorLongRangeDialogInfoItem);
            userType.AddEnumValue("ElledorExpressionRangeDialogInfoItem", global::Stimulsoft.Report.ElledorComponentId.ElledorExpressionRangeDialogInfoItem);
            userType.AddEnumValue("OracleConnectionStringBuilder", global::Stimulsoft.Report.ElledorComponentId.OracleConnectionStringBuilder);
            userType.AddEnumValue("ElledorStrips", global::Stimulsoft.Report.ElledorComponentId.ElledorStrips);
            userType.AddEnumValue("ElledorConstantLines", global::Stimulsoft.Report.ElledorComponentId.ElledorConstantLines);
            xamlType = userType;
            break;

        case 191: // Stimulsoft.Report.Components.ElledorShiftMode
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
            userType.AddEnumValue("None", global::Stimulsoft.Report.Components.ElledorShiftMode.None);
            userType.AddEnumValue("IncreasingSize", global::Stimulsoft.Report.Components.ElledorShiftMode.IncreasingSize);
            userType.AddEnumValue("DecreasingSize", global::Stimulsoft.Report.Components.ElledorShiftMode.DecreasingSize);
            userType.AddEnumValue("OnlyInWidthOfComponent", global::Stimulsoft.Report.Components.ElledorShiftMode.OnlyInWidthOfComponent);
            xamlType = userType;
            break;

        case 192: // Stimulsoft.Report.Components.ElledorPrintOnType
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
            userType.AddEnumValue("AllPages", global::Stimulsoft.Report.Components.ElledorPrintOnType.AllPages);
            userType.AddEnumValue("ExceptFirstPage", global::Stimulsoft.Report.Components.ElledorPrintOnType.ExceptFirstPage);
            userType.AddEnumValue("ExceptLastPage", global::Stimulsoft.Report.Components.ElledorPrintOnType.ExceptLastPage);
            userType.AddEnumValue("ExceptFirstAndLastPage", global::Stimulsoft.Report.Components.ElledorPrintOnType.ExceptFirstAndLastPage);
            userType.AddEnumValue("OnlyFirstPage", global::Stimulsoft.Report.Components.ElledorPrintOnType.OnlyFirstPage);
            userType.AddEnumValue("OnlyLastPage", global::Stimulsoft.Report.Components.ElledorPrintOnType.OnlyLastPage);
            userType.AddEnumValue("OnlyFirstAndLastPage", global::Stimulsoft.Report.Components.ElledorPrintOnType.OnlyFirstAndLastPage);
            xamlType = userType;
            break;

        case 193: // Stimulsoft.Report.Collections.ElledorConditionsCollection
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.CollectionBase`1<Stimulsoft.Report.Components.ElledorBaseCondition>"));
            userType.CollectionAdd = VectorAdd_193_ElledorConditionsCollection;
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 194:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.CollectionAdd = VectorAdd_194_CollectionBase;
            xamlType = userType;
            break;

        case 195: // Stimulsoft.Report.Components.ElledorBaseCondition
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Components.ElledorFilter"));
            userType.Activator = Activate_195_ElledorBaseCondition;
            userType.AddMemberName("Tag");
            xamlType = userType;
            break;

        case 196: // Stimulsoft.Report.Components.ElledorFilter
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.Activator = Activate_196_ElledorFilter;
            userType.AddMemberName("Condition");
            userType.AddMemberName("DataType");
            userType.AddMemberName("Column");
            userType.AddMemberName("Item");
            userType.AddMemberName("Value1");
            userType.AddMemberName("Value2");
            userType.AddMemberName("Expression");
            xamlType = userType;
            break;

        case 197: // Stimulsoft.Report.Components.ElledorFilterCondition
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
            userType.AddEnumValue("EqualTo", global::Stimulsoft.Report.Components.ElledorFilterCondition.EqualTo);
            userType.AddEnumValue("NotEqualTo", global::Stimulsoft.Report.Components.ElledorFilterCondition.NotEqualTo);
            userType.AddEnumValue("GreaterThan", global::Stimulsoft.Report.Components.ElledorFilterCondition.GreaterThan);
            userType.AddEnumValue("GreaterThanOrEqualTo", global::Stimulsoft.Report.Components.ElledorFilterCondition.GreaterThanOrEqualTo);
            userType.AddEnumValue("LessThan", global::Stimulsoft.Report.Components.ElledorFilterCondition.LessThan);
            userType.AddEnumValue("LessThanOrEqualTo", global::Stimulsoft.Report.Components.ElledorFilterCondition.LessThanOrEqualTo);
            userType.AddEnumValue("Between", global::Stimulsoft.Report.Components.ElledorFilterCondition.Between);
            userType.AddEnumValue("NotBetween", global::Stimulsoft.Report.Components.ElledorFilterCondition.NotBetween);
            userType.AddEnumValue("Containing", global::Stimulsoft.Report.Components.ElledorFilterCondition.Containing);
            userType.AddEnumValue("NotContaining", global::Stimulsoft.Report.Components.ElledorFilterCondition.NotContaining);
            userType.AddEnumValue("BeginningWith", global::Stimulsoft.Report.Components.ElledorFilterCondition.BeginningWith);
            userType.AddEnumValue("EndingWith", global::Stimulsoft.Report.Components.ElledorFilterCondition.EndingWith);
            xamlType = userType;
            break;

        case 198: // Stimulsoft.Report.Components.ElledorFilterDataType
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
            userType.AddEnumValue("String", global::Stimulsoft.Report.Components.ElledorFilterDataType.String);
            userType.AddEnumValue("Numeric", global::Stimulsoft.Report.Components.ElledorFilterDataType.Numeric);
            userType.AddEnumValue("DateTime", global::Stimulsoft.Report.Components.ElledorFilterDataType.DateTime);
            userType.AddEnumValue("Boolean", global::Stimulsoft.Report.Components.ElledorFilterDataType.Boolean);
            userType.AddEnumValue("Expression", global::Stimulsoft.Report.Components.ElledorFilterDataType.Expression);
            xamlType = userType;
            break;

        case 199: // Stimulsoft.Report.Components.ElledorFilterItem
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
            userType.AddEnumValue("Argument", global::Stimulsoft.Report.Components.ElledorFilterItem.Argument);
            userType.AddEnumValue("Value", global::Stimulsoft.Report.Components.ElledorFilterItem.Value);
            userType.AddEnumValue("ValueEnd", global::Stimulsoft.Report.Components.ElledorFilterItem.ValueEnd);
            userType.AddEnumValue("Expression", global::Stimulsoft.Report.Components.ElledorFilterItem.Expression);
            userType.AddEnumValue("ValueOpen", global::Stimulsoft.Report.Components.ElledorFilterItem.ValueOpen);
            userType.AddEnumValue("ValueClose", global::Stimulsoft.Report.Components.ElledorFilterItem.ValueClose);
            userType.AddEnumValue("ValueLow", global::Stimulsoft.Report.Components.ElledorFilterItem.ValueLow);
            userType.AddEnumValue("ValueHigh", global::Stimulsoft.Report.Components.ElledorFilterItem.ValueHigh);
            xamlType = userType;
            break;

        case 200: // Stimulsoft.Report.Components.ElledorExpression
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.Activator = Activate_200_ElledorExpression;
            xamlType = userType;
            break;

        case 201: // System.Enum
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 202: // System.ValueType
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 203: // Stimulsoft.Base.ElledorCloneable
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 204: // Stimulsoft.Report.Components.ElledorDockStyle
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
            userType.AddEnumValue("Left", global::Stimulsoft.Report.Components.ElledorDockStyle.Left);
            userType.AddEnumValue("Right", global::Stimulsoft.Report.Components.ElledorDockStyle.Right);
            userType.AddEnumValue("Top", global::Stimulsoft.Report.Components.ElledorDockStyle.Top);
            userType.AddEnumValue("Bottom", global::Stimulsoft.Report.Components.ElledorDockStyle.Bottom);
            userType.AddEnumValue("None", global::Stimulsoft.Report.Components.ElledorDockStyle.None);
            userType.AddEnumValue("Fill", global::Stimulsoft.Report.Components.ElledorDockStyle.Fill);
            xamlType = userType;
            break;

        case 205: // System.Guid
            systemBaseType = new XamlSystemBaseType(typeName, type);
            xamlType = systemBaseType;
            break;

        case 206: // System.Drawing.SizeF&
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 207: // Stimulsoft.Base.ElledorSizeConverter
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 208:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Events.ElledorEvent"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 209:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            xamlType = userType;
            break;

        case 210: // Stimulsoft.Report.Events.ElledorGetBookmarkEvent
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Events.ElledorEvent"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 211: // Stimulsoft.Report.Events.ElledorGetTagEvent
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Events.ElledorEvent"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 212: // Stimulsoft.Report.Events.ElledorGetHyperlinkEvent
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Events.ElledorEvent"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 213: // Stimulsoft.Report.Events.ElledorGetToolTipEvent
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Events.ElledorEvent"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 214: // Stimulsoft.Report.Events.ElledorAfterPrintEvent
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Events.ElledorEvent"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 215: // Stimulsoft.Report.Events.ElledorBeforePrintEvent
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Events.ElledorEvent"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 216: // Stimulsoft.Report.Events.ElledorGetDrillDownReportEvent
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Events.ElledorEvent"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 217: // Stimulsoft.Report.Events.ElledorClickEvent
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Events.ElledorEvent"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 218: // Stimulsoft.Report.Events.ElledorDoubleClickEvent
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Events.ElledorEvent"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 219: // Stimulsoft.Report.Events.ElledorMouseEnterEvent
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Events.ElledorEvent"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 220:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Components.ElledorUnifiedExpression"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 221: // Stimulsoft.Report.Components.ElledorUnifiedExpression
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Components.ElledorExpression"));
            xamlType = userType;
            break;

        case 222: // Stimulsoft.Report.ElledorBase
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Components.ElledorUnifiedExpression"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 223: // Stimulsoft.Base.ElledorSerializing
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Components.ElledorUnifiedExpression"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 224: // Stimulsoft.Report.Dialogs.ElledorDialogInfoItem
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Components.ElledorUnifiedExpression"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 225: // Stimulsoft.Report.ElledorComponentDesignerType
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
            userType.AddEnumValue("Component", global::Stimulsoft.Report.ElledorComponentDesignerType.Component);
            userType.AddEnumValue("Chart", global::Stimulsoft.Report.ElledorComponentDesignerType.Chart);
            userType.AddEnumValue("BarCode", global::Stimulsoft.Report.ElledorComponentDesignerType.BarCode);
            userType.AddEnumValue("Band", global::Stimulsoft.Report.ElledorComponentDesignerType.Band);
            userType.AddEnumValue("DataBand", global::Stimulsoft.Report.ElledorComponentDesignerType.DataBand);
            userType.AddEnumValue("EmptyBand", global::Stimulsoft.Report.ElledorComponentDesignerType.EmptyBand);
            userType.AddEnumValue("GroupHeaderBand", global::Stimulsoft.Report.ElledorComponentDesignerType.GroupHeaderBand);
            userType.AddEnumValue("Clone", global::Stimulsoft.Report.ElledorComponentDesignerType.Clone);
            userType.AddEnumValue("SubReport", global::Stimulsoft.Report.ElledorComponentDesignerType.SubReport);
            userType.AddEnumValue("Text", global::Stimulsoft.Report.ElledorComponentDesignerType.Text);
            userType.AddEnumValue("HorizontalLinePrimitive", global::Stimulsoft.Report.ElledorComponentDesignerType.HorizontalLinePrimitive);
            userType.AddEnumValue("Image", global::Stimulsoft.Report.ElledorComponentDesignerType.Image);
            userType.AddEnumValue("PointPrimitive", global::Stimulsoft.Report.ElledorComponentDesignerType.PointPrimitive);
            userType.AddEnumValue("RectanglePrimitive", global::Stimulsoft.Report.ElledorComponentDesignerType.RectanglePrimitive);
            userType.AddEnumValue("VerticalLinePrimitive", global::Stimulsoft.Report.ElledorComponentDesignerType.VerticalLinePrimitive);
            userType.AddEnumValue("Page", global::Stimulsoft.Report.ElledorComponentDesignerType.Page);
            userType.AddEnumValue("CrossTab", global::Stimulsoft.Report.ElledorComponentDesignerType.CrossTab);
            xamlType = userType;
            break;

        case 226: // Stimulsoft.Report.Components.ElledorRestrictions
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
            userType.AddEnumValue("None", global::Stimulsoft.Report.Components.ElledorRestrictions.None);
            userType.AddEnumValue("AllowMove", global::Stimulsoft.Report.Components.ElledorRestrictions.AllowMove);
            userType.AddEnumValue("AllowResize", global::Stimulsoft.Report.Components.ElledorRestrictions.AllowResize);
            userType.AddEnumValue("AllowSelect", global::Stimulsoft.Report.Components.ElledorRestrictions.AllowSelect);
            userType.AddEnumValue("AllowChange", global::Stimulsoft.Report.Components.ElledorRestrictions.AllowChange);
            userType.AddEnumValue("AllowDelete", global::Stimulsoft.Report.Components.ElledorRestrictions.AllowDelete);
            userType.AddEnumValue("All", global::Stimulsoft.Report.Components.ElledorRestrictions.All);
            xamlType = userType;
            break;

        case 227: // Stimulsoft.Report.Components.ElledorComponentType
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
            userType.AddEnumValue("Simple", global::Stimulsoft.Report.Components.ElledorComponentType.Simple);
            userType.AddEnumValue("Master", global::Stimulsoft.Report.Components.ElledorComponentType.Master);
            userType.AddEnumValue("Detail", global::Stimulsoft.Report.Components.ElledorComponentType.Detail);
            userType.AddEnumValue("Static", global::Stimulsoft.Report.Components.ElledorComponentType.Static);
            xamlType = userType;
            break;

        case 228: // Stimulsoft.Report.Components.ElledorHighlightState
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
            userType.AddEnumValue("Hide", global::Stimulsoft.Report.Components.ElledorHighlightState.Hide);
            userType.AddEnumValue("Show", global::Stimulsoft.Report.Components.ElledorHighlightState.Show);
            userType.AddEnumValue("Active", global::Stimulsoft.Report.Components.ElledorHighlightState.Active);
            xamlType = userType;
            break;

        case 229: // System.Collections.Generic.Dictionary`2<Object, Object>
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.DictionaryAdd = MapAdd_229_Dictionary;
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 230:
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Components.ElledorPanel"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 231: // Stimulsoft.Report.Components.ElledorPanel
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Components.ElledorContainer"));
            userType.Activator = Activate_231_ElledorPanel;
            xamlType = userType;
            break;

        case 232: // Stimulsoft.Report.Components.ElledorContainer
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Report.Components.ElledorComponent"));
            userType.Activator = Activate_232_ElledorContainer;
            xamlType = userType;
            break;

        case 233: // System.Collections.Generic.IList`1<Stimulsoft.Report.Components.ElledorComponent>
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Array"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 234: // System.Collections.ArrayList
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 235: // Stimulsoft.Base.ElledorHashtable
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.Generic.Dictionary`2<Object, Object>"));
            userType.DictionaryAdd = MapAdd_235_ElledorHashtable;
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 236: // System.Collections.Generic.Dictionary`2<Stimulsoft.Report.ElledorComponentId, System.Collections.Generic.IList`1<Stimulsoft.Report.Components.ElledorComponent>>
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.Activator = Activate_236_Dictionary;
            userType.DictionaryAdd = MapAdd_236_Dictionary;
            xamlType = userType;
            break;

        case 237: // Stimulsoft.Controls.RT.Controls.ElledorDesignerPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_237_ElledorDesignerPage;
            xamlType = userType;
            break;

        case 238: // Stimulsoft.Controls.RT.Controls.ElledorFontDialogWindow
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            userType.Activator = Activate_238_ElledorFontDialogWindow;
            userType.AddMemberName("FontValue");
            xamlType = userType;
            break;

        case 239: // Stimulsoft.Base.ElledorFont
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
            userType.SetIsReturnTypeStub();
            xamlType = userType;
            break;

        case 240: // Stimulsoft.Design.ElledorMainMenuForm
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            xamlType = userType;
            break;

        case 241: // Stimulsoft.Controls.RT.Controls.ElledorPropertiesHelper
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            userType.AddMemberName("PlacementNestedLevel");
            xamlType = userType;
            break;

        case 242: // Stimulsoft.Controls.RT.Controls.ElledorStyleDesignerPage
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorPageBase"));
            userType.Activator = Activate_242_ElledorStyleDesignerPage;
            xamlType = userType;
            break;

        case 243: // Stimulsoft.Controls.RT.Controls.ElledorGroupBox
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
            userType.Activator = Activate_243_ElledorGroupBox;
            userType.AddMemberName("Header");
            xamlType = userType;
            break;

        case 244: // Stimulsoft.Report.Wizards.ElledorRangeEditorControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 245: // Stimulsoft.Report.Wizards.ElledorHtmlFormattingEditorControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 246: // Stimulsoft.Report.Wizards.ElledorSaveReportForm
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 247: // Stimulsoft.Report.Wizards.ElledorSelectQueryBuilderForm
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 248: // Stimulsoft.Report.Wizards.ElledorReportWizard
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 249: // Stimulsoft.Report.Wizards.ElledorReportWizardSimple
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 250: // Stimulsoft.Report.Wizards.ElledorSortRowsEditorForm
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            xamlType = userType;
            break;

        case 251: // Stimulsoft.Report.Wizards.ElledorWizardForm
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 252: // Stimulsoft.Report.Wizards.ElledorQueryBuilderForm
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Stimulsoft.Controls.RT.Controls.ElledorWindow"));
            xamlType = userType;
            break;

        case 253: // Stimulsoft.Controls.RT.Controls.ElledorArgumentControl
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        case 254: // Stimulsoft.Report.Wizards.ElledorReportWizardHorizontalGaps
            userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
            xamlType = userType;
            break;

        }
        return xamlType;
    }
}
}
