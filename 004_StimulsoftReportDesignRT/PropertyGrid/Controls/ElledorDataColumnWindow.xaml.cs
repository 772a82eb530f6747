/*
 * Dialog for editing a data-column expression. The constructor fills the text box with the given
 * expression and saves the designer's right panel state. It then starts a text-editor helper on
 * the box, using the page's bottom app bar and offering only data sources and business objects
 * from the dictionary. When the window closes, the handler detaches itself, stops and drops the
 * helper, and restores the saved panel state. OK sets DialogResult to true, and callers read the
 * text through Expression.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.ApplicationModel;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Base.Localization;
using Windows.UI.Xaml.Automation;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Controls
{
	internal sealed partial class ElledorDataColumnWindow : ElledorWindow
	{
		private readonly ElledorDesignerControl designerControl;
		private readonly ElledorDesignerRightPanelState rightPanelState;
		private ElledorTextEditorForEditableTextBox editorHelper;
	
	
		public string Expression
		{
			get
			{
                return textBoxExpression.Text;
			}
		}

		private void Localize()
		{
            Title = ElledorLocalization.Get("PropertyMain", "ValueDataColumn");
            
		    AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
		}

				public ElledorDataColumnWindow(ElledorDesignerControl designerControl, string expression)
		{
			this.InitializeComponent();
			// In the XAML designer the constructor stops here, so no panel state is saved and no
			// helper or Closed handler is attached.
			if (DesignMode.DesignModeEnabled) return;

			RightMargin = 500;

			this.designerControl = designerControl;
			if (!string.IsNullOrEmpty(expression)) textBoxExpression.Text = expression;

			// Saved before the helper starts, so ThisClosed can put the right panel back as it was
			// when the window opened.
			this.rightPanelState = designerControl.SaveRightPanelState();

            this.Localize();
            
            ElledorAppBar am = ((Page)designerControl.rootFrame.Content).BottomAppBar as ElledorAppBar;

            this.editorHelper = new ElledorTextEditorForEditableTextBox(designerControl, this.textBoxExpression, am, false);
            this.editorHelper.Start(ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjects, false, null);

            this.Closed += ThisClosed;
		}

		private void ThisClosed(object sender, System.EventArgs e)
		{
            this.Closed -= ThisClosed;
		    this.editorHelper.Stop();
		    this.editorHelper = null;

			designerControl.LoadRightPanelState(rightPanelState);
		}
	
		private void ButtonOKClick(object sender, RoutedEventArgs e)
		{
            this.DialogResult = true;
		}

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
	}
}
