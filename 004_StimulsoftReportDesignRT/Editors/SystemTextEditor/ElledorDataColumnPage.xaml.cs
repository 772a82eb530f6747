/*
 * Lets the user pick one data column as the system text, shown in a grid where index 0 is a
 * localized "No" entry and index 1, when present, is the chosen column. On navigation in, the page
 * takes the editor page, designer control and text component from an object array. It restores its
 * earlier choice from editorPage.states[1], or else derives a column name from the text's current
 * value. It then starts a drag-drop helper whose DragMethod puts dropped dictionary items at index
 * 1. On navigation out it stops the helper and writes the selection back to states[1].
 * GetDataColumText turns the selection into a braced expression and reports the null-value
 * replacement.
 */
using System;
using System.Collections.ObjectModel;
using Windows.ApplicationModel;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.GridViewElements;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.Editors.SystemTextEditor
{
    internal sealed partial class ElledorDataColumnPage : Page
    {
        #region Fields
        /// <summary>
        /// Owner page whose states array keeps each page's choice between visits; slot 1 belongs to
        /// this page.
        /// </summary>
        private ElledorSystemTextEditorPage editorPage;
        private ElledorDesignerControl designerControl;
        private ElledorText systemText;
        /// <summary>
        /// Index 0 is never removed, and DragItem keeps the collection at two entries or fewer.
        /// </summary>
        private readonly ObservableCollection<ElledorSystemTextEditorElement> data;
        private ElledorTextEditorForEditableTextBox editorHelper;
        #endregion

        public ElledorDataColumnPage()
        {
            this.InitializeComponent();
            // In the XAML designer the constructor stops here, so the combo items and the data
            // collection are never set up.
            if (DesignMode.DesignModeEnabled) return;

            // Replacement strings shown for null values; index 0, the empty string, is the
            // default.
            this.comboBoxShowInsteadNullValues.ItemsSource = new[] { "", "-", "None", "Absent", "Empty", "N/A" };
            this.comboBoxShowInsteadNullValues.SelectedIndex = 0;

            this.data = new ObservableCollection<ElledorSystemTextEditorElement>
            {
                new ElledorSystemTextEditorElement(ElledorLocalization.Get("Report", "No"), ElledorDictImageId.ImageEmpty)
            };
        }

        #region Methods
        private void Localize()
        {
            this.labelShowInsteadNullValues.Text = ElledorLocalization.Get("FormSystemTextEditor", "LabelShowInsteadNullValues");
            
            var enter = "\r\n";

            // The localized hint marks line breaks with "<br>", which become CRLF so the watermark
            // label wraps onto several lines.
            this.labelWatermark.Text = 
                ElledorLocalization.Get("DesignerRT", "EditExpression1").Replace("<br>", enter);
        }
        #endregion

        #region Methods.Drag&Drop
        /// <summary>
        /// Dropping an item replaces any earlier column at index 1 and selects it. For example,
        /// with ["No", "Orders.Id"], dropping "Orders.Date" gives ["No", "Orders.Date"] with index
        /// 1 selected.
        /// </summary>
        private void DragItem(object item, string text, ElledorDictImageId imageId)
        {
            if (this.data.Count > 1) this.data.RemoveAt(1);
            this.data.Add(new ElledorSystemTextEditorElement(text, imageId));
            this.gridView.SelectedIndex = 1;
        }
        #endregion

        internal string GetDataColumText(ref string showInsteadNullValues)
        {
            // The ref argument is always overwritten with the combo's current string, whichever
            // grid entry is selected.
            showInsteadNullValues = (string)this.comboBoxShowInsteadNullValues.SelectedItem;
            string expressionText = string.Empty;
            if (this.gridView.SelectedIndex == 1)
            {
                expressionText = this.data[1].text;
            }

            // Only non-empty text is braced: "Orders.Id" becomes "{Orders.Id}", while the "No"
            // entry yields "" with no braces.
            return expressionText.Length == 0 ? expressionText : "{" + expressionText + "}";
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The parameter must be an object array ordered as editor page, designer control, text
            // component; other shapes throw on the casts.
            object[] parameters = (object[])e.Parameter;
            this.editorPage = (ElledorSystemTextEditorPage)parameters[0];
            this.designerControl = (ElledorDesignerControl)parameters[1];
            this.systemText = (ElledorText)parameters[2];

            this.Localize();

            this.cvs1.Source = this.data;

            this.gridView.SelectionChanged += GridViewSelectionChanged;

            //List mode
            if (this.editorPage.states[1] != null)
            {
                // Saved state is [text, image id]; null text means "No" was chosen last time, so
                // only index 0 stays.
                object[] state = (object[])this.editorPage.states[1];
                if (state[0] != null)
                {
                    this.data.Add(new ElledorSystemTextEditorElement((string)state[0], (ElledorDictImageId)state[1]));
                    this.gridView.SelectedIndex = 1;
                }
            }

            //Text mode
            else
            {
                // Every space and brace is stripped, so "{ Orders.Id }" becomes "Orders.Id"; any
                // non-empty remainder is taken as a column name.
                var dataName = this.systemText.Text.Value.Replace(" ", string.Empty).Replace("{", string.Empty).Replace("}", string.Empty);
                if (dataName.Length > 0)
                {
                    this.data.Add(new ElledorSystemTextEditorElement(dataName, ElledorDictImageId.ImageColumn));
                    this.gridView.SelectedIndex = 1;
                }
            }

            // With nothing restored or derived, selection falls back to the "No" entry.
            if (this.gridView.SelectedIndex == -1) this.gridView.SelectedIndex = 0;

            //assign drag-drop operation events (Text)
            this.editorHelper = new ElledorTextEditorForEditableTextBox(
                this.designerControl, this.gridView, null, true)
            {
                DragMethod = DragItem
            };
            // The dictionary offers only data sources and business objects for dragging.
            this.editorHelper.Start(ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjects, false);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // The helper is stopped and released here; OnNavigatedTo creates a new one on every
            // visit.
            this.editorHelper.Stop();
            this.editorHelper = null;

            //List mode
            var imageId = ElledorDictImageId.ImageColumn;
            // With "No" selected, null text is saved with the column image id, which OnNavigatedTo
            // reads as "nothing chosen".
            string expressionText = null;
            if (this.gridView.SelectedIndex == 1)
            {
                expressionText = this.data[1].text;
                imageId = this.data[1].ImageId;
            }
            this.editorPage.states[1] = new[] { expressionText, (object)imageId };
        }

        private void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps something always selected: a cleared selection snaps back to the "No" entry.
            if (this.gridView.SelectedItem == null) this.gridView.SelectedIndex = 0;
        }
    }
}
