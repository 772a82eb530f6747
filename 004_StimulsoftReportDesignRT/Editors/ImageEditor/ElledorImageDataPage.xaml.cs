/*
 * Edits the image component's expression-based image data as plain text. On navigation in, the
 * editor text comes from the editor page's states slot 2 if an earlier visit saved one. Otherwise
 * it comes from the component's ImageData expression, packed with the designer control. A text
 * helper with the full dictionary is then attached to the code editor. On leaving, the helper is
 * stopped and the current text is stored in states[2] for the next visit.
 */
using System;
using Windows.Storage;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.GridViewElements;
namespace Stimulsoft.Report.Design.RT.Editors.ImageEditor
{
	internal sealed partial class ElledorImageDataPage : Page
	{
		private ElledorImageEditorPage editorPage;
		private ElledorDesignerControl designerControl;
		private ElledorImage imageComp;
		private ElledorTextEditorForEditableTextBox editorHelper;
		public ElledorImageDataPage()
		{
			this.InitializeComponent();
		}

		private void Localize()
		{
			string br = "\r\n";
            
			this.labelWatermark.Text = ElledorLocalization.Get("DesignerRT", "EditExpression1").Replace("<br>", br);
		}
		
		protected override void OnNavigatedTo(NavigationEventArgs e)
		{
			var parms = (object[])e.Parameter;
			this.editorPage = (ElledorImageEditorPage)parms[0];
			this.designerControl = (ElledorDesignerControl)parms[1];
			this.imageComp = (ElledorImage)parms[2];

			// A saved text, even an empty one, is shown instead of the component's expression, so
			// edits survive switching pages.
			if (this.editorPage.states[2] != null)
			{
				var states = (object[])editorPage.states[2];
				this.codeEditorExpression.Text = (string)states[0];
			}
			else
			{
				// The first visit shows the Value of the component's ImageData expression, passed
				// through PackExpression with the designer control.
				this.codeEditorExpression.Text = ElledorExpressionPacker.PackExpression(((ElledorExpression)this.imageComp.ImageData).Value, this.designerControl, true);
			}
			this.editorHelper = new ElledorTextEditorForEditableTextBox(this.designerControl, this.codeEditorExpression, null, true);
			// Unlike the data column page, this helper offers the whole dictionary.
			this.editorHelper.Start(ElledorDictionaryPanelService.DictBuildType.All, false, null);
			
			this.Localize();
		}

		protected override void OnNavigatedFrom(NavigationEventArgs e)
		{
			base.OnNavigatedFrom(e);
            this.editorHelper.Stop();
			this.editorHelper = null;
            
			// The raw editor text is stored and is read back unchanged on the next visit.
			this.editorPage.states[2] = new object[] { this.codeEditorExpression.Text };
		}
	}
}
