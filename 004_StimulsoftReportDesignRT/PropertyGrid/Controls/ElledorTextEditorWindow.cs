using System;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.Panels;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Controls
{
	internal sealed class ElledorTextEditorWindow : ElledorWindow, IComponentConnector
	{
		#region Fields
		private readonly ElledorDesignerControl designerControl;
		private readonly ElledorDesignerRightPanelState rightPanelState;
        private ElledorTextEditorForEditableTextBox editorHelper;
        private readonly bool lastTopAppBarIsOpen;

        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorTextBox textBoxExpression;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorWindowNavigationLeftButton buttonOK;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorWindowNavigationLeftButton buttonCancel;
		#endregion

        #region UseDictionaryPanel
        protected override bool UseDictionaryPanel
        {
            get
            {
                return true;
            }
        }
        #endregion
				
		#region Methods
        private void Localize()
        {
            this.Title = ElledorLocalization.Get("FormTitles", "TextEditorForm");
            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
        }

        private void ThisClosed(object sender, EventArgs e)
        {
            this.Closed -= ThisClosed;

            //show top tool panel
            this.designerControl.MainMenuPanelService.topAppBar.Visibility = Visibility.Visible;
            this.designerControl.MainMenuPanelService.topAppBar.IsOpen = this.lastTopAppBarIsOpen;
            
            //stop editor helper
            this.editorHelper.Stop();
            this.editorHelper = null;

            //restore panels state
            this.designerControl.LoadRightPanelState(this.rightPanelState);
        }
		#endregion

		#region EventHandlers
		private void ButtonOKClick(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		private void ButtonCancelClick(object sender, RoutedEventArgs e)
		{
            this.Close();
		}
		#endregion		
		
		#region Properties
        public string Expression
		{
			get
			{
                return this.textBoxExpression.Text;
			}
		}

        #region ElledorTextEditorWindow
        public ElledorTextEditorWindow(ElledorDesignerControl designerControl, string expression,
			ElledorDictionaryPanelService.DictBuildType buildType, bool isExpression)
		{
			this.InitializeComponent();

            if (DesignMode.DesignModeEnabled) return;

            this.RightMargin = 500;

			this.designerControl = designerControl;
            if (!string.IsNullOrEmpty(expression)) this.textBoxExpression.Text = expression;

			this.rightPanelState = designerControl.SaveRightPanelState();

            this.Closed += ThisClosed;

            this.Localize();

            this.lastTopAppBarIsOpen = designerControl.MainMenuPanelService.topAppBar.IsOpen;
            designerControl.MainMenuPanelService.topAppBar.IsOpen = false;
            designerControl.MainMenuPanelService.topAppBar.Visibility = Visibility.Collapsed;

            this.editorHelper = new ElledorTextEditorForEditableTextBox(designerControl, textBoxExpression, 
                null, isExpression);

            this.editorHelper.Start(buildType);
        }
        #endregion
        #endregion

        #region IComponentConnector.Connect
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded) return;
            _contentLoaded = true;
            Windows.UI.Xaml.Application.LoadComponent(this, new System.Uri("ms-appx:///Stimulsoft.Report.Design.RT/PropertyGrid/Controls/ElledorTextEditorWindow.xaml"), ComponentResourceLocation.Nested);

            this.textBoxExpression = (Stimulsoft.Controls.RT.Controls.ElledorTextBox)this.FindName("textBoxExpression");
            this.buttonOK = (Stimulsoft.Controls.RT.Controls.ElledorWindowNavigationLeftButton)this.FindName("buttonOK");
            this.buttonCancel = (Stimulsoft.Controls.RT.Controls.ElledorWindowNavigationLeftButton)this.FindName("buttonCancel");
        }
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    ((Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.ButtonOKClick;
                    break;
                case 2:
                    ((Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.ButtonCancelClick;
                    break;
            }
            this._contentLoaded = true;
        }
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private bool _contentLoaded;

        #endregion
    }
}
