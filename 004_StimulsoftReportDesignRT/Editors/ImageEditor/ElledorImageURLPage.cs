/*
 * A page inside the image editor that edits the image component's ImageURL as expression text with
 * autocompletion. On navigation in, it takes the editor page, the designer control and the image
 * component from the navigation parameter. It restores text saved in slot 2 of the editor page's
 * shared states, or else packs the component's current ImageURL. On navigation out it stops the
 * helper and saves the text back into that slot, so leaving the page and returning keeps the
 * edits.
 */
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.GridViewElements;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Design.RT.Editors.ImageEditor
{
    internal sealed partial class ElledorImageURLPage : Page
    {
        #region Fields
        private ElledorImageEditorPage editorPage;
        private ElledorDesignerControl designerControl;
        private ElledorImage imageComp;

        private ElledorTextEditorForEditableTextBox editorHelper;
        #endregion

        #region Methods
        private void Localize()
        {
            // CRLF replaces the <br> markers so the watermark label shows real line breaks.
            string lineSeparator = new string(new char[] { '\r', '\n' });
            this.labelWatermark.Text = ElledorLocalization.Get("DesignerRT", "EditExpression1").Replace("<br>", lineSeparator);
        }
        #endregion

        #region Pages
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {			
            // The parameter must be an object array ordered as editor page, designer control,
            // image component; any other shape throws on these casts.
            object[] param = (object[])e.Parameter;
            this.editorPage = (ElledorImageEditorPage)param[0];
            this.designerControl = (ElledorDesignerControl)param[1];
            this.imageComp = (ElledorImage)param[2];

			// Slot 2 of the shared states array belongs to this page; null means nothing has been
			// saved there yet.
			if (this.editorPage.states[2] != null)
            {
				object[] state = (object[])this.editorPage.states[2];
				this.codeEditorExpression.Text = (string)state[0];
			}
			else
            {
				// On a first visit the text starts from the component's stored ImageURL value,
				// converted by PackExpression.
				this.codeEditorExpression.Text = ElledorExpressionPacker.PackExpression(this.imageComp.ImageURL.Value, this.designerControl, true);
			}

            //auto completer
            this.editorHelper = new ElledorTextEditorForEditableTextBox(this.designerControl, this.codeEditorExpression, null, true);
            this.editorHelper.Start(ElledorDictionaryPanelService.DictBuildType.All, false);
            Localize();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // Stops the helper before dropping it; OnNavigatedTo creates a fresh one on each
            // visit.
            this.editorHelper.Stop();
            this.editorHelper = null;

			// A one-element array, matching the state[0] that OnNavigatedTo reads back.
			object[] state = new object[]{ this.codeEditorExpression.Text};
			this.editorPage.states[2] = state;
        }
        #endregion
        
        #region Constructor
        public ElledorImageURLPage()
        {
            this.InitializeComponent();
        }
        #endregion
    }
}
