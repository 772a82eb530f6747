/*
 * Edits the group condition as free-form expression text in a code editor, with a dictionary
 * helper offering every kind of dictionary item. On navigation in, the text comes from states[0]
 * of the shared editor page if an earlier visit saved it, otherwise from the component's condition
 * unchanged. On navigation out, the helper is stopped and the text is saved back to states[0].
 * GetExpressionText unpacks the current text against the designer control.
 */
using System;
using System.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using Windows.ApplicationModel.Resources;

using Stimulsoft.Controls.RT;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Report.Design.RT.GridViewElements;

namespace Stimulsoft.Report.Design.RT.Editors.GroupHeaderBand
{
    internal sealed partial class ElledorExpressionPage : Page, IElledorEditorPage
    {
        #region Private fields
        private ElledorGroupHeaderBandEditorPage editorPage;

        private ElledorDesignerControl designerControl;
        private Report.Components.ElledorComponent component;

        private ElledorTextEditorForEditableTextBox editorHelper;
        #endregion

        #region Methods
        public ElledorExpressionPage()
        {
            this.InitializeComponent();
        }
        public void SaveState()
        {
            // It is stored as a one-element array so OnNavigatedTo can read it back as state[0].
            var states = new object[] { this.codeEditorExpression.Text };
            this.editorPage.states[0] = states;
        }
        private void Localize()
        {
            string newline = new string(new char[] { '\r', '\n' });
            this.labelWatermark.Text = Base.Localization.ElledorLocalization.Get("DesignerRT", "EditExpression1").Replace("<br>", newline); ;
        }

        internal string GetExpressionText()
        {
            // Doubled carriage returns become doubled newlines before unpacking, so "A\r\rB" is
            // passed on as "A\n\nB".
            return Report.ElledorExpressionPacker.UnPackExpression(this.codeEditorExpression.Text.Replace("\r\r", "\n\n"), this.designerControl, true);
        }

        #region Events handlers
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The parameter is expected as [editor page, designer control, component], the same
            // layout the data column page uses.
            object[] args = (object[])e.Parameter;
            this.editorPage = (ElledorGroupHeaderBandEditorPage)args[0];
            this.designerControl = (ElledorDesignerControl)args[1];
            this.component = (Report.Components.ElledorComponent)args[2];

            // Text saved on an earlier visit wins over the component's condition, so edits persist
            // while switching between editor pages.
            if (this.editorPage.states[0] != null)
            {
                var state = (object[])this.editorPage.states[0];
                this.codeEditorExpression.Text = (string)state[0];
            }
            else
            {
                var editableObject = (Report.Components.IElledorGroup)this.component;
                // Unlike the data column page, the condition is used as-is, with its braces and
                // spaces kept.
                this.codeEditorExpression.Text = editableObject.Condition.Value;
            }

            this.editorHelper = new ElledorTextEditorForEditableTextBox(this.designerControl, this.codeEditorExpression);
            // The helper is bound to the code editor and offers all dictionary item types.
            this.editorHelper.Start(Panels.ElledorDictionaryPanelService.DictBuildType.All, false);
            this.Localize();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // The helper is stopped before SaveState reads the editor text.
            this.editorHelper.Stop();
            this.editorHelper = null;
            this.SaveState();
        }
        #endregion
        #endregion
    }
}
