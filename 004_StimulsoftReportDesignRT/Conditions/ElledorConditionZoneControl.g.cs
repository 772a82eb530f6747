#pragma warning disable 1591

namespace Stimulsoft.Report.Design.RT.Conditions {
    
    
    /// <summary>
    /// ElledorConditionZoneControl
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
    internal sealed partial class ElledorConditionZoneControl : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        internal global::Windows.UI.Xaml.Controls.StackPanel panelConditions;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Border borderAaBbCc;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        internal global::Stimulsoft.Controls.RT.Controls.ElledorCheckBox checkBoxEnabled;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        internal global::Stimulsoft.Controls.RT.Controls.ElledorCheckBox checkBoxCanAssignExpression;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        internal global::Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox textBoxAssignExpression;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Stimulsoft.Controls.RT.Controls.RibbonButton buttonFont;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Stimulsoft.Controls.RT.Controls.RibbonToggleButton buttonFontStyleBold;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Stimulsoft.Controls.RT.Controls.RibbonToggleButton buttonFontStyleItalic;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Stimulsoft.Controls.RT.Controls.RibbonToggleButton buttonFontStyleUnderline;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        internal global::Stimulsoft.Controls.RT.Controls.RibbonColorButton colorButtonTextColor;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        internal global::Stimulsoft.Controls.RT.Controls.RibbonColorButton colorButtonBackColor;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton buttonBorders;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton buttonPermissions;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton buttonSelectStyle;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock labelAaBbCc;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Stimulsoft.Controls.RT.Controls.ElledorButton buttonAddLevel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        internal global::Stimulsoft.Controls.RT.Controls.ElledorRadioButton radioButtonAnd;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Stimulsoft.Controls.RT.Controls.ElledorRadioButton radioButtonOr;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Stimulsoft.Report.Design.RT/Conditions/ElledorConditionZoneControl.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Nested);
 
            this.panelConditions = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("panelConditions");
            this.borderAaBbCc = (global::Windows.UI.Xaml.Controls.Border)this.FindName("borderAaBbCc");
            this.checkBoxEnabled = (global::Stimulsoft.Controls.RT.Controls.ElledorCheckBox)this.FindName("checkBoxEnabled");
            this.checkBoxCanAssignExpression = (global::Stimulsoft.Controls.RT.Controls.ElledorCheckBox)this.FindName("checkBoxCanAssignExpression");
            this.textBoxAssignExpression = (global::Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox)this.FindName("textBoxAssignExpression");
            this.buttonFont = (global::Stimulsoft.Controls.RT.Controls.RibbonButton)this.FindName("buttonFont");
            this.buttonFontStyleBold = (global::Stimulsoft.Controls.RT.Controls.RibbonToggleButton)this.FindName("buttonFontStyleBold");
            this.buttonFontStyleItalic = (global::Stimulsoft.Controls.RT.Controls.RibbonToggleButton)this.FindName("buttonFontStyleItalic");
            this.buttonFontStyleUnderline = (global::Stimulsoft.Controls.RT.Controls.RibbonToggleButton)this.FindName("buttonFontStyleUnderline");
            this.colorButtonTextColor = (global::Stimulsoft.Controls.RT.Controls.RibbonColorButton)this.FindName("colorButtonTextColor");
            this.colorButtonBackColor = (global::Stimulsoft.Controls.RT.Controls.RibbonColorButton)this.FindName("colorButtonBackColor");
            this.buttonBorders = (global::Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton)this.FindName("buttonBorders");
            this.buttonPermissions = (global::Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton)this.FindName("buttonPermissions");
            this.buttonSelectStyle = (global::Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton)this.FindName("buttonSelectStyle");
            this.labelAaBbCc = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("labelAaBbCc");
            this.buttonAddLevel = (global::Stimulsoft.Controls.RT.Controls.ElledorButton)this.FindName("buttonAddLevel");
            this.radioButtonAnd = (global::Stimulsoft.Controls.RT.Controls.ElledorRadioButton)this.FindName("radioButtonAnd");
            this.radioButtonOr = (global::Stimulsoft.Controls.RT.Controls.ElledorRadioButton)this.FindName("radioButtonOr");
        }
        
        /// <summary>
        /// Connect
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target) {
            switch(connectionId)
            {
            case 1:
                #line 209 "Conditions\ElledorConditionZoneControl.xaml"
                ((global::Stimulsoft.Controls.RT.Controls.ElledorEditableTextBox)(target)).EditorButtonClick += this.TextBoxExpressionEditorButtonClick;
                #line default
                break;
            case 2:
                #line 224 "Conditions\ElledorConditionZoneControl.xaml"
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.ButtonFontClick;
                #line default
                break;
            case 3:
                #line 234 "Conditions\ElledorConditionZoneControl.xaml"
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.ButtonFontStyleBoldClick;
                #line default
                break;
            case 4:
                #line 240 "Conditions\ElledorConditionZoneControl.xaml"
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.ButtonFontStyleItalicClick;
                #line default
                break;
            case 5:
                #line 246 "Conditions\ElledorConditionZoneControl.xaml"
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.ButtonFontStyleUnderlineClick;
                #line default
                break;
            case 6:
                #line 320 "Conditions\ElledorConditionZoneControl.xaml"
                ((global::Stimulsoft.Controls.RT.Controls.RibbonColorButton)(target)).SelectedColorChanged += this.ColorButtonTextColorSelectedColorChanged;
                #line default
                break;
            case 7:
                #line 322 "Conditions\ElledorConditionZoneControl.xaml"
                ((global::Stimulsoft.Controls.RT.Controls.RibbonColorButton)(target)).SelectedColorChanged += this.ColorButtonBackColorSelectedColorChanged;
                #line default
                break;
            case 8:
                #line 344 "Conditions\ElledorConditionZoneControl.xaml"
                ((global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)(target)).Checked += this.ButtonBordersChecked;
                #line default
                break;
            case 9:
                #line 351 "Conditions\ElledorConditionZoneControl.xaml"
                ((global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)(target)).Checked += this.ButtonPermissionsChecked;
                #line default
                break;
            case 10:
                #line 358 "Conditions\ElledorConditionZoneControl.xaml"
                ((global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)(target)).Checked += this.ButtonSelectStyleChecked;
                #line default
                break;
            case 11:
                #line 417 "Conditions\ElledorConditionZoneControl.xaml"
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.ButtonAddLevelClick;
                #line default
                break;
            default:
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
