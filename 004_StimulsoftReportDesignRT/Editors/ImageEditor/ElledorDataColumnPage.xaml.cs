/*
 * Lets the user bind the image component to a data column through a two-item grid: item 0 is the
 * fixed "No" entry, and item 1, when present, holds the chosen column text. OnNavigatedTo reads
 * the editor page, designer control and image component from the navigation parameter. It then
 * restores item 1 from the editor page's states slot 1, or else from the component's DataColumn,
 * and starts a dictionary helper whose drag callback replaces item 1. OnNavigatedFrom stops that
 * helper and saves the selection back into states[1]. GetDataColumnText reads the same selection.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;
using System.Collections.ObjectModel;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.GridViewElements;

namespace Stimulsoft.Report.Design.RT.Editors.ImageEditor
{
	internal sealed partial class ElledorDataColumnPage : Page
	{
		private ElledorImageEditorPage editorPage;
		private ElledorDesignerControl designerControl;
		private ElledorImage imageComp;
		/// <summary>
		/// Bound to the grid; index 0 is always the "No" element added in the constructor, and
		/// DragItem keeps at most one entry after it.
		/// </summary>
		private readonly ObservableCollection<ElledorSystemTextEditorElement> data;
		private ElledorTextEditorForEditableTextBox editorHelper;
		
		public ElledorDataColumnPage()
		{
			this.InitializeComponent();
			this.data = new ObservableCollection<ElledorSystemTextEditorElement>() {
				new ElledorSystemTextEditorElement(ElledorLocalization.Get("Report", "No"), ElledorDictImageId.No)
			};
		}

		private void Localize()
		{
			string br = "\r\n";
            
			this.labelWatermark.Text = ElledorLocalization.Get("DesignerRT", "EditExpression1").Replace("<br>", br);
		}

		void DragItem(object item, string text, ElledorDictImageId imageId)
		{
			// A drop replaces any earlier entry at index 1 instead of appending, so selecting
			// index 1 picks the newest drop.
			if (data.Count > 1) data.RemoveAt(1);
			data.Add(new ElledorSystemTextEditorElement(text, imageId));
			gridView.SelectedIndex = 1;
		}

		internal string GetDataColumnText()
		{
			string text = string.Empty;
			// With "No" (index 0) or nothing selected, the result stays the empty string.
			if (this.gridView.SelectedIndex == 1)
			{
				text = data[1].text;
			}
			
			return text;
		}
		
		protected override void OnNavigatedTo(NavigationEventArgs e)
		{
			var parms = (object[])e.Parameter;
			this.editorPage = (ElledorImageEditorPage)parms[0];
			this.designerControl = (ElledorDesignerControl)parms[1];
			this.imageComp = (ElledorImage)parms[2];
			
			this.Localize();
			this.cvs1.Source = data;

            gridView.SelectionChanged += GridViewSelectionChanged;

            // State saved on an earlier visit wins over the component's DataColumn; a null
            // states[0] means "No" was selected when the page was left.
            if (this.editorPage.states[1] != null)
            {
	            var states = (object[])this.editorPage.states[1];
	            if (states[0] != null)
	            {
		            this.data.Add(new ElledorSystemTextEditorElement((string)states[0], (ElledorDictImageId)states[1]));
					this.gridView.SelectedIndex = 1;
	            }
            }
            else
            {
	            if (imageComp.DataColumn.Length > 0)
	            {
		            this.data.Add(new ElledorSystemTextEditorElement(imageComp.DataColumn, ElledorDictImageId.Expression));
					this.gridView.SelectedIndex = 1;
	            }
            }
            
			// When nothing was restored, the "No" entry is selected so the grid never starts
			// without a selection.
			if (this.gridView.SelectedIndex == -1)
				this.gridView.SelectedIndex = 0;

			this.editorHelper = new ElledorTextEditorForEditableTextBox(this.designerControl, this.gridView, null, true)
			{
            	DragMethod = DragItem
			};
			// The dictionary offered for dragging holds only data sources and business objects.
			this.editorHelper.Start(ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjects, false, null);
		}

		protected override void OnNavigatedFrom(NavigationEventArgs e)
		{
			base.OnNavigatedFrom(e);
            this.editorHelper.Stop();
			this.editorHelper = null;

			// When "No" is selected, null text with the Expression id is saved, which
			// OnNavigatedTo reads back as "no column".
			ElledorDictImageId imageId = ElledorDictImageId.Expression;
			string text = null;

			if (this.gridView.SelectedIndex == 1)
			{
				text = data[1].text;
				imageId = data[1].ImageId;
			}
			
            this.editorPage.states[1] = new object[] { text, imageId };
		}

		/// <summary>
		/// Keeps a selection at all times: clearing it falls back to the "No" entry.
		/// </summary>
		private void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (gridView.SelectedItem == null)
				this.gridView.SelectedIndex = 0;
		}
	}
}
