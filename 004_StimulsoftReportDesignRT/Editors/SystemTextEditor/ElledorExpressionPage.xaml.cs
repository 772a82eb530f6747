/*
 * Edits the system text as a free-form expression in a code editor. On navigation in, the page
 * takes the editor page, designer control and text component from an object array. It restores the
 * editor text from editorPage.states[0], or else packs the text's current value through
 * ElledorExpressionPacker. A drag-drop helper over all dictionary item kinds then targets the code
 * editor. On navigation out the raw editor text is saved to states[0], and GetExpressionText
 * unpacks the current editor text into the final expression.
 */
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using System;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Panels;

namespace Stimulsoft.Report.Design.RT.Editors.SystemTextEditor
{
    internal sealed partial class ElledorExpressionPage : Page
    {
        #region Fields
        private ElledorSystemTextEditorPage editorPage;
        private ElledorDesignerControl designerControl;
        private ElledorText systemText;
        private ElledorTextEditorForEditableTextBox editorHelper;
        #endregion

        public ElledorExpressionPage()
        {
            this.InitializeComponent();
        }

        #region Methods
        private void Localize()
        {
            var enter = "\r\n";

            this.labelWatermark.Text = 
                ElledorLocalization.Get("DesignerRT", "EditExpression1").Replace("<br>", enter);
        }
        #endregion

        internal string GetExpressionText()
        {
            // Pairs of carriage returns become pairs of newlines before unpacking, so the packer
            // sees newline-separated text.
            return ElledorExpressionPacker.UnPackExpression(this.codeEditorExpression.Text.Replace("\r\r", "\n\n"), this.designerControl, true);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            object[] parameters = (object[])e.Parameter;
            this.editorPage = (ElledorSystemTextEditorPage)parameters[0];
            this.designerControl = (ElledorDesignerControl)parameters[1];
            this.systemText = (ElledorText)parameters[2];
            
            // The state holds the packed editor text as typed, so it is restored as is without
            // packing again.
            if (this.editorPage.states[0] != null)
            {
                object[] state = (object[])this.editorPage.states[0];
                this.codeEditorExpression.Text = (string)state[0];
            }
            else
            {
                this.codeEditorExpression.Text = ElledorExpressionPacker.PackExpression(this.systemText.Text.Value, this.designerControl, true);
            }

            //assign drag-drop operation events (Text)
            this.editorHelper = new ElledorTextEditorForEditableTextBox(this.designerControl, this.codeEditorExpression, null, true);
            // Every dictionary item kind can be dragged into the expression.
            this.editorHelper.Start(ElledorDictionaryPanelService.DictBuildType.All, false);
            this.Localize();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // Stopped and released here; a new helper is built on each visit.
            this.editorHelper.Stop();
            this.editorHelper = null;

            // Single-element array, read back as state[0] in OnNavigatedTo.
            object[] state = { this.codeEditorExpression.Text };
            this.editorPage.states[0] = state;
        }
    }
}
