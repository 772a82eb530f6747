/*
 * Lets the user pick one data column for a group header condition, shown as a two-slot list where
 * slot 0 means no column and slot 1 holds the chosen item. On navigation in, the page fills slot 1
 * from states[1] of the shared editor page if an earlier visit saved it, otherwise from the
 * component's condition. Items dropped from the dictionary helper replace slot 1. On navigation
 * out, the helper is stopped and the selection is written back to states[1].
 */
using System;
using System.Collections.ObjectModel;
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
using Stimulsoft.Report.Design.RT.GridViewElements;

namespace Stimulsoft.Report.Design.RT.Editors.GroupHeaderBand
{
    internal sealed partial class ElledorDataColumnPage : Page, IElledorEditorPage
    {
        #region Private fields
        private ElledorGroupHeaderBandEditorPage editorPage;

        private ElledorDesignerControl designerControl;
        private Report.Components.ElledorComponent component;

        /// <summary>
        /// Index 0 is the fixed "No" entry and is never removed; index 1, when present, holds the
        /// chosen column, so the grid only ever selects between these two positions.
        /// </summary>
        private readonly ObservableCollection<ElledorSystemTextEditorElement> data = new ObservableCollection<ElledorSystemTextEditorElement>(
            new [] { new ElledorSystemTextEditorElement(Base.Localization.ElledorLocalization.Get("Report", "No"), Base.ElledorDictImageId.NoIdent) });

        private ElledorTextEditorForEditableTextBox editorHelper;

        #endregion

        #region Methods
        public ElledorDataColumnPage()
        {
            this.InitializeComponent();
        }

        public void SaveState()
        {
            // These defaults mean a "No" selection is saved as a null expression with the
            // Expression image id.
            Base.ElledorDictImageId imageId = Base.ElledorDictImageId.Expression;
            string expression = null;
            if (this.gridView.SelectedIndex == 1)
            {
                expression = this.data[1].text;
                imageId = this.data[1].ImageId;
            }
            

            // OnNavigatedTo reads this slot back in the same [text, imageId] layout.
            this.editorPage.states[1] = new object[] { expression, imageId };
        }

        private void Localize()
        {
            // The localized watermark marks line breaks with <br>, which are turned into CRLF
            // here.
            string newline = new string(new char[] { '\r', '\n' });
            this.labelWatermark.Text = Base.Localization.ElledorLocalization.Get("DesignerRT", "EditExpression1").Replace("<br>", newline); ;
        }

        /// <summary>
        /// The editor helper calls this when a dictionary item is dropped. Removing the old slot 1
        /// first keeps the list at two entries, and selecting index 1 makes the dropped item the
        /// value SaveState will store.
        /// </summary>
        private void DragItem(object item, string text, Base.ElledorDictImageId imageId)
        {
            if (this.data.Count > 1)
            {
                this.data.RemoveAt(1);
            }
            this.data.Add(new ElledorSystemTextEditorElement(text, imageId));
            this.gridView.SelectedIndex = 1;
        }

        #region Events handlers
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The parameter is expected as [editor page, designer control, component]; the casts
            // throw if it has another layout.
            object[] args = (object[])e.Parameter;
            this.editorPage = (ElledorGroupHeaderBandEditorPage)args[0];
            this.designerControl = (ElledorDesignerControl)args[1];
            this.component = (Report.Components.ElledorComponent)args[2];

            this.Localize();
            this.cvs1.Source = data;

            this.gridView.SelectionChanged += GridViewSelectionChanged;

            // Saved state from an earlier visit takes precedence over the component's condition,
            // so a choice survives switching between editor pages.
            if (this.editorPage.states[1] != null)
            {
                var state = (object[])this.editorPage.states[1];
                if (state[0] != null)
                {
                    this.data.Add(new ElledorSystemTextEditorElement((string)state[0], (Base.ElledorDictImageId)state[1]));
                    this.gridView.SelectedIndex = 1;
                }
            }
            else
            {
                var editableObject = (Report.Components.IElledorGroup)this.component;
                // Spaces and braces are stripped to get a bare column name: "{ Orders.Date }"
                // becomes "Orders.Date". An empty result leaves "No" selected.
                string currValueString = editableObject.Condition.Value.Replace(" ", string.Empty);
                currValueString = currValueString.Replace("{", string.Empty);
                currValueString = currValueString.Replace("}", string.Empty);
                if (currValueString.Length > 0)
                {
                    this.data.Add(new ElledorSystemTextEditorElement(currValueString, Base.ElledorDictImageId.Expression));
                    this.gridView.SelectedIndex = 1;
                }
            }
            
            // If neither saved state nor the condition gave a column, nothing is selected yet, so
            // "No" is selected.
            if (this.gridView.SelectedIndex == -1) this.gridView.SelectedIndex = 0;

            // Dropped dictionary items go through DragItem, and only data sources and business
            // objects are offered.
            this.editorHelper = new ElledorTextEditorForEditableTextBox(this.designerControl, this.gridView)
            {
                DragMethod = this.DragItem
            };
            this.editorHelper.Start(Panels.ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjects, false);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // The helper is stopped and released before SaveState reads the grid's current
            // selection.
            this.editorHelper.Stop();
            this.editorHelper = null;
            this.SaveState();
        }

        private void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps a selection at all times, falling back to "No" when the selected item goes
            // away, such as when DragItem removes slot 1.
            if (this.gridView.SelectedItem == null) this.gridView.SelectedIndex = 0;
        }
        #endregion
        #endregion
    }
}
