/*
 * Backs a sort expression box inside a band editor page. The box shows a no button wired to
 * ElledorSortPage.NoSort. Its main button opens an expression editor whose dictionary is limited
 * to the data source or business object currently chosen in that band editor page.
 */
namespace Stimulsoft.Report.Design.RT.Wizards
{
    internal sealed partial class ElledorSortZoneControl : Windows.UI.Xaml.Controls.UserControl
    {
        private readonly ElledorDesignerControl designerControl;
        private readonly Editors.IElledorBandEditorPage bandEditorPage;

        public ElledorSortZoneControl(ElledorDesignerControl designerControl, Editors.IElledorBandEditorPage bandEditorPage)
        {
            InitializeComponent();
            // In the XAML designer the constructor stops here, so both fields stay unset and the
            // text box is left unconfigured.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            this.designerControl = designerControl;
            this.bandEditorPage = bandEditorPage;

            textBoxExpression.ShowNoButton = Windows.UI.Xaml.Visibility.Visible;
            textBoxExpression.NoButtonClickMethod = Editors.DataBand.ElledorSortPage.NoSort;
        }

        private async void TextBoxExpressionButtonClick(object sender, System.EventArgs e)
        {
            var expressionEditor = new Editors.ElledorTextEditorForEditableTextBox(designerControl, sender, null, false);
            expressionEditor.SpecifiedDataSourceAndBusinessObject = this.bandEditorPage.CurrentDataSourceOrBusinessObject;
            expressionEditor.Start(Panels.ElledorDictionaryPanelService.DictBuildType.OnlySpecifiedDataSourceAndBusinessObject, true,
                Base.Localization.ElledorLocalization.Get("DesignerRT", "EditExpression", true));
            // The dictionary panel's current element is updated after Start returns.
            await designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
        }
    }
}
