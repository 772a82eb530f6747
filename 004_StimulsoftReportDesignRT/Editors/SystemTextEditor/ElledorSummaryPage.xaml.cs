/*
 * Lets the user build or edit a total in the system text editor from a function of the registered
 * aggregate services, an optional data band of the text's page, and an expression box that accepts
 * dictionary drops. On the first visit the fields are parsed from the component's text. After that
 * they come from states[3] of the editor, which leaving the page writes. The editor reads the
 * result through GetSummaryText, which unpacks the expression and formats it with
 * BuildSummaryText. ParseSummaryText is the inverse for texts of that shape.
 */
using System;
using System.Linq;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.Services;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Dictionary;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Stimulsoft.Report.Design.RT.Editors.SystemTextEditor
{
    /// <summary>
    /// The page of the system text editor that makes a total: an aggregate function of an expression over the rows of a data band,
    /// written as "{Function(Band, Expression)}".
    /// </summary>
    internal sealed partial class ElledorSummaryPage : Page
    {
        #region Fields
        private ElledorSystemTextEditorPage editorPage;
        private ElledorDesignerControl designerControl;
        private ElledorText systemText;
        private ElledorTextEditorForEditableTextBox editorHelper;
        #endregion

        #region Methods
        private void Localize()
        {
            this.labelFunction.Text = ElledorLocalization.Get("FormSystemTextEditor", "LabelSummaryFunction");
            this.labelDataBand.Text = ElledorLocalization.Get("FormSystemTextEditor", "LabelDataBand");
            this.labelExpression.Text = ElledorLocalization.Get("FormSystemTextEditor", "LabelExpression");
        }

        /// <summary>
        /// Returns the total that the page shows, as the text of an expression.
        /// </summary>
        internal string GetSummaryText()
        {
            // The box holds the packed form of the expression, so it is unpacked before the total
            // is written. Build packs it on the way in.
            var expression = ElledorExpressionPacker.UnPackExpression(this.textBoxExpression.Text, this.designerControl, false);
            return BuildSummaryText((string)this.comboBoxFunction.SelectedItem, (string)this.comboBoxDataBand.SelectedItem, expression);
        }

        /// <summary>
        /// Writes a total: "{Function(Band, Expression)}"; the band or the expression is left out when empty.
        /// </summary>
        internal static string BuildSummaryText(string function, string band, string expression)
        {
            // Blank parts are dropped and the rest trimmed. Sum, DataBand1 and an empty expression
            // give {Sum(DataBand1)}, and Count with both parts empty gives {Count()}.
            var args = new[] { band, expression }.Where(arg => !string.IsNullOrWhiteSpace(arg)).Select(arg => arg.Trim());
            return "{" + function + "(" + string.Join(", ", args) + ")}";
        }

        /// <summary>
        /// Reads a total written by BuildSummaryText: its function, band (a known band name or empty) and expression.
        /// </summary>
        internal static bool ParseSummaryText(string text, string[] bands, out string function, out string band, out string expression)
        {
            // The outputs are set first, so they are empty strings even when the method returns
            // false.
            function = band = expression = string.Empty;
            text = (text ?? string.Empty).Trim();
            int start = text.IndexOf('(');
            // The text needs the braces, and start < 2 rejects a '(' right after '{', which would
            // leave no function name.
            if (!text.StartsWith("{") || !text.EndsWith(")}") || start < 2) return false;

            function = text.Substring(1, start - 1).Trim();
            // Drops the function, the '(' and the closing ')}'. For {Sum(DataBand1, Price)}, the
            // length is 23 and start is 4, so Substring(5, 16) gives "DataBand1, Price".
            var args = text.Substring(start + 1, text.Length - start - 3);
            int comma = args.IndexOf(',');
            var first = (comma >= 0 ? args.Substring(0, comma) : args).Trim();
            // The first argument counts as the band only when it names a band of the page.
            // Otherwise the whole inside, commas included, is the expression: for {Sum(Max(a,
            // b))}, the first part "Max(a" is no band.
            if (bands.Contains(first))
            {
                band = first;
                expression = comma >= 0 ? args.Substring(comma + 1).Trim() : string.Empty;
            }
            else expression = args.Trim();
            return true;
        }

        private void Build()
        {
            // The foreach casts each service of this load type to an aggregate function service.
            foreach (ElledorAggregateFunctionService service in ElledorConfig.GetServices(ElledorLoadServiceType.AggregateFunction))
            {
                this.comboBoxFunction.Items.Add(service.ServiceName);
            }

            var page = this.systemText.Page;
            // A text with no page offers no bands. Otherwise only the data bands of the text's own
            // page are listed.
            var bands = page == null ? new string[0] :
                page.GetComponents().OfType<ElledorDataBand>().Select(dataBand => dataBand.Name).ToArray();
            // The empty first entry stands for no band.
            this.comboBoxDataBand.Items.Add(string.Empty);
            foreach (var name in bands) this.comboBoxDataBand.Items.Add(name);

            string function, band, expression;
            // Saved state comes before the component's text, so edits made before leaving the page
            // come back. If the parse fails, its outputs are already empty strings.
            if (this.editorPage.states[3] != null)
            {
                var state = (object[])this.editorPage.states[3];
                function = (string)state[0];
                band = (string)state[1];
                expression = (string)state[2];
            }
            else if (ParseSummaryText(this.systemText.Text.Value, bands, out function, out band, out expression))
            {
                // The parsed expression is in unpacked form. Packing it matches what the box shows
                // and what GetSummaryText expects.
                expression = ElledorExpressionPacker.PackExpression(expression, this.designerControl, false);
            }

            // An unknown or empty function selects the first service, or nothing if no service is
            // registered.
            this.comboBoxFunction.SelectedItem = this.comboBoxFunction.Items.Contains(function) ? function : this.comboBoxFunction.Items.FirstOrDefault();
            // A null or unknown band, such as one missing from saved state, falls back to the
            // empty entry.
            this.comboBoxDataBand.SelectedItem = bands.Contains(band) ? band : string.Empty;
            this.textBoxExpression.Text = expression ?? string.Empty;
        }
        #endregion

        #region Handlers
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            var parameters = (object[])e.Parameter;
            this.editorPage = (ElledorSystemTextEditorPage)parameters[0];
            this.designerControl = (ElledorDesignerControl)parameters[1];
            this.systemText = (ElledorText)parameters[2];

            this.Localize();
            this.Build();

            // Created after Build, so the helper starts on a filled box. OnNavigatedFrom stops and
            // drops it, so each visit gets a new helper.
            this.editorHelper = new ElledorTextEditorForEditableTextBox(this.designerControl, this.textBoxExpression, null, false);
            this.editorHelper.Start(ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjects, false);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            this.editorHelper.Stop();
            this.editorHelper = null;

            // Saved as function, band and expression, the order in which Build reads them back.
            this.editorPage.states[3] = new object[]
            {
                this.comboBoxFunction.SelectedItem, this.comboBoxDataBand.SelectedItem, this.textBoxExpression.Text
            };
        }
        #endregion

        #region Constructors
        public ElledorSummaryPage()
        {
            this.InitializeComponent();
        }
        #endregion
    }
}
