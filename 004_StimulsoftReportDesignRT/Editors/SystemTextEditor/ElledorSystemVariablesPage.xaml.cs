/*
 * Lets the user choose one system variable as the whole system text. The grid holds zero or one
 * entry at index 0. On navigation in, the page takes the editor page, designer control and text
 * component from an object array. It restores the earlier choice from editorPage.states[2], or
 * else accepts the text's current value if it exactly names a system variable. Dragging a
 * dictionary item replaces the entry through DragItem. On navigation out the chosen text and image
 * id are saved back to states[2], and GetSystemVariablesText wraps the choice in braces.
 */
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.GridViewElements;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Dictionary;
using System;
using System.Collections.ObjectModel;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.Editors.SystemTextEditor
{
    internal sealed partial class ElledorSystemVariablesPage : Page
    {
        #region Fields
        private ElledorSystemTextEditorPage editorPage;
        private ElledorDesignerControl designerControl;
        private ElledorText systemText;
        /// <summary>
        /// Holds at most one entry, since DragItem removes index 0 before adding.
        /// </summary>
        private readonly ObservableCollection<ElledorSystemTextEditorElement> data = new ObservableCollection<ElledorSystemTextEditorElement>();
        private ElledorTextEditorForEditableTextBox editorHelper;
        #endregion

        public ElledorSystemVariablesPage()
        {
            this.InitializeComponent();
        }

        #region Methods
        private void Localize()
        {
            var enter = "\r\n";

            this.labelWatermark.Text = 
                ElledorLocalization.Get("DesignerRT", "EditSystemVariables").Replace("<br>", enter);
        }
        #endregion

        #region Methods.Drag&Drop
        /// <summary>
        /// Replaces any earlier variable and selects the new one at index 0.
        /// </summary>
        private void DragItem(object item, string text, ElledorDictImageId imageId)
        {
            if (this.data.Count > 0) this.data.RemoveAt(0);
            this.data.Add(new ElledorSystemTextEditorElement(text, imageId));
            this.gridView.SelectedIndex = 0;
        }
        #endregion

        internal string GetSystemVariablesText()
        {
            // Empty when nothing is selected; otherwise a chosen variable V gives "{V}".
            return this.gridView.SelectedItem != null ? "{" + this.data[0].text + "}" : string.Empty;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            object[] parameters = (object[])e.Parameter;
            this.editorPage = (ElledorSystemTextEditorPage)parameters[0];
            this.designerControl = (ElledorDesignerControl)parameters[1];
            this.systemText = (ElledorText)parameters[2];

            // Bound before any entry is added, so restored or parsed entries appear in the grid.
            this.cvs1.Source = this.data;
            this.Localize();


            //List mode
            if (this.editorPage.states[2] != null)
            {
                // Saved state is [text, image id]; null text means nothing was chosen, so the grid
                // stays empty.
                object[] state = (object[])this.editorPage.states[2];
                if (state[0] != null)
                {
                    this.data.Add(new ElledorSystemTextEditorElement((string)state[0], (ElledorDictImageId)state[1]));
                    this.gridView.SelectedIndex = 0;
                }
            }

            //Text mode
            else
            {
                string _systemText = this.systemText.Text.Value;
                // Only one leading and one trailing brace are removed and spaces are kept, so "{ V
                // }" becomes " V " and fails the exact match below.
                if (_systemText.StartsWith("{")) _systemText = _systemText.Remove(0, 1);
                if (_systemText.EndsWith("}")) _systemText = _systemText.Remove(_systemText.Length - 1, 1);

                if (_systemText.Length > 0)
                {
                    // Matching uses string ==, which is ordinal and case-sensitive; text that
                    // names no variable leaves the grid empty.
                    var variables = ElledorSystemVariablesHelper.GetSystemVariables();
                    foreach (string variable in variables)
                    {
                        if (_systemText == variable)
                        {
                            // A recognized variable gets the default image id, not a column image.
                            this.data.Add(new ElledorSystemTextEditorElement(_systemText, default(ElledorDictImageId)));
                            this.gridView.SelectedIndex = 0;
                            break;
                        }
                    }
                }
            }

            //assign drag-drop operation events (Text)
            this.editorHelper = new ElledorTextEditorForEditableTextBox(this.designerControl, this.gridView, null, true);
            this.editorHelper.DragMethod = DragItem;
            // The dictionary offers only system variables for dragging.
            this.editorHelper.Start(ElledorDictionaryPanelService.DictBuildType.OnlySystemVariables, false);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            this.editorHelper.Stop();
            this.editorHelper = null;

            //List mode
            var imageId = ElledorDictImageId.ImageColumn;
            // With nothing selected, null text is saved with the column image id; OnNavigatedTo
            // reads null text as no choice.
            string expressionText = null;
            if (this.gridView.SelectedIndex == 0)
            {
                expressionText = this.data[0].text;
                imageId = this.data[0].ImageId;
            }
            // Ordered as [text, image id] to match the casts in OnNavigatedTo.
            object[] state = { expressionText, imageId };
            this.editorPage.states[2] = state;
        }
    }
}
