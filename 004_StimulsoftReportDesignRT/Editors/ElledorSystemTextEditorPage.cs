/*
 * Edits one report text component's content through four tabs (expression, data column, system
 * variables and summary), each shown as its own page inside the inner rootFrame. On navigation in,
 * the page reads the designer control and the text from the parameter array, saves the designer's
 * right panel state and locks the designer. Build then picks the first tab from the current text.
 * OK reads the result back from whichever page the frame holds and stores it with a matching type.
 * Leaving the page restores the saved panel state and unlocks the designer.
 */
namespace Stimulsoft.Report.Design.RT.Editors
{
    using System;
    using System.Runtime.InteropServices.WindowsRuntime;
    using Windows.Foundation;
    using Windows.Foundation.Collections;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Navigation;
    using Stimulsoft.Controls.RT.Controls;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Report.Design.RT.Editors.SystemTextEditor;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Base;
    using Stimulsoft.Base.Services;
    using Windows.UI.ViewManagement;
    using Stimulsoft.Report.Dictionary;
    using Stimulsoft.Report;

    internal sealed partial class ElledorSystemTextEditorPage : ElledorPageBase
    {
        #region ElledorEvents

        #region Handlers

        /// <summary>
        /// Shared by the four tab toggles, with the sender naming the checked one. Navigating
        /// replaces rootFrame.Content, which buttonOk_Click later casts to the page type of the
        /// checked tab.
        /// </summary>
        private void pages_Checked(object sender, RoutedEventArgs e)
        {
            // Every inner page gets the same array: this editor page, then the designer, then the
            // text being edited.
            var paramsPage = new object[] { this, designerControl, systemText };
            
            if (sender == this.pageExpression)
                this.rootFrame.Navigate(typeof(ElledorExpressionPage), paramsPage);

            else if (sender == this.pageDataColumn)
                this.rootFrame.Navigate(typeof(ElledorDataColumnPage), paramsPage);

            else if (sender == this.pageSystemVariables)
                this.rootFrame.Navigate(typeof(ElledorSystemVariablesPage), paramsPage);

            else if (sender == this.pageSummary)
                this.rootFrame.Navigate(typeof(ElledorSummaryPage), paramsPage);
        }


        /// <summary>
        /// The checked tab decides which page type rootFrame.Content is cast to. Expression is the
        /// fallback when none of the other three tabs is checked.
        /// </summary>
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // Only the data column page fills this, through ref. On every other tab NullValue is
            // reset to an empty string.
            string aliasName = string.Empty;

            if (this.pageSummary.IsChecked == true)
            {
                string exprText = ((ElledorSummaryPage)this.rootFrame.Content).GetSummaryText();
                // The summary text goes through ElledorExpressionPacker.UnPackExpression with the
                // designer before it is stored as the text.
                this.systemText.Text = ElledorExpressionPacker.UnPackExpression(exprText, this.designerControl, false);
                this.systemText.Type = ElledorSystemTextType.Totals;                
            }

            else if (this.pageDataColumn.IsChecked == true)
            {
                this.systemText.Text = ((ElledorDataColumnPage)this.rootFrame.Content).GetDataColumText(ref aliasName);
                this.systemText.Type = ElledorSystemTextType.DataColumn;
            }

            else if (this.pageSystemVariables.IsChecked == true)
            {
                this.systemText.Text = ((ElledorSystemVariablesPage)this.rootFrame.Content).GetSystemVariablesText();
                this.systemText.Type = ElledorSystemTextType.SystemVariables;
            }
            else
            {
                // This branch replaces only Value on the existing Text object, while the other
                // branches assign Text as a whole.
                this.systemText.Text.Value = ((ElledorExpressionPage)this.rootFrame.Content).GetExpressionText();
                this.systemText.Type = ElledorSystemTextType.Expression;
            }

            this.designerControl.TextAliasesHash.Clear();
            this.systemText.NullValue = aliasName;

            this.GoBack();
        }

        private void backButton_Click(System.Object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            this.GoBack();
        }
        #endregion
        #endregion

        #region Internal
        /// <summary>
        /// Allocated with four empty slots. It is internal, so other code in the assembly can reach
        /// it.
        /// </summary>
        internal object[] states = new object[4];
        #endregion

        #region Fields
        private ElledorDesignerControl designerControl;
        private ElledorText systemText;
        /// <summary>
        /// Captured in OnNavigatedTo and handed back in OnNavigatedFrom, so the right panel returns
        /// to how it was before the editor opened.
        /// </summary>
        private ElledorDesignerRightPanelState lastDesignerPanelState;
        /// <summary>
        /// Created only in the constructor, and only outside design mode.
        /// </summary>
        private readonly ElledorPageHeader headerControl;
        #endregion

        #region Properties
        #endregion

        #region Methods
        /// <summary>
        /// Fills the header title, the OK button's accessible name and the captions of the four
        /// tabs.
        /// </summary>
        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("FormTitles", "TextEditorForm", true);

            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok", 0));

            this.pageExpression.Content = ElledorLocalization.Get("FormSystemTextEditor", "pageExpression", true);
            this.pageDataColumn.Content = ElledorLocalization.GetEx("FormSystemTextEditor", "LabelDataColumn", 8);
            this.pageSystemVariables.Content = ElledorLocalization.Get("FormSystemTextEditor", "pageSystemVariable", true);
            this.pageSummary.Content = ElledorLocalization.Get("FormSystemTextEditor", "pageSummary", true);
        }        

        /// <summary>
        /// The parameter must be an object array with the designer at index 0 and the text at index
        /// 1. Build runs last because checking a tab fires pages_Checked, which needs both fields
        /// already set.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            var pars = (object[])e.Parameter;
            this.designerControl = (ElledorDesignerControl)pars[0];
            this.systemText = (ElledorText)pars[1];

            this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();
            this.designerControl.LockDesignerControl();

            this.Localize();
            this.Build();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            this.designerControl.LoadRightPanelState(this.lastDesignerPanelState);
            this.designerControl.UnlockDesignerControl();
        }

        /// <summary>
        /// Disables the app bar, all four tabs, the inner frame and the header's back button.
        /// UnblockPage enables the same set again.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.bottomAppBar.IsEnabled = false;

            this.pageExpression.IsEnabled = false;
            this.pageDataColumn.IsEnabled = false;
            this.pageSystemVariables.IsEnabled = false;
            this.pageSummary.IsEnabled = false;
            this.rootFrame.IsEnabled = false;

            this.headerControl.BackButton.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.bottomAppBar.IsEnabled = true;

            this.pageExpression.IsEnabled = true;
            this.pageDataColumn.IsEnabled = true;
            this.pageSystemVariables.IsEnabled = true;
            this.pageSummary.IsEnabled = true;
            this.rootFrame.IsEnabled = true;

            this.headerControl.BackButton.IsEnabled = true;
        }

        protected override void GoBack()
        {
            this.designerControl.GoBack();
        }

        /// <summary>
        /// Picks the first tab in three stages: a recognised aggregate call selects summary, an
        /// exact system variable selects system variables, and otherwise the stored type decides.
        /// Checking the tab fires pages_Checked, which navigates the frame.
        /// </summary>
        private void Build()
        {
			var text = this.systemText.Text.Value;
            var type = this.systemText.Type;
			
            // Only untyped or Totals text whose trimmed form is wrapped in braces is probed as an
            // aggregate call.
            if ((type == ElledorSystemTextType.None || type == ElledorSystemTextType.Totals) && text.Trim().StartsWith("{") && text.Trim().EndsWith("}"))
			{
				int startPos = text.IndexOf('(');
				int endPos = text.LastIndexOf(')');
				
				// This needs the last ')' to come after the first '('. For "{Sum(x)}", '(' is at 4
				// and ')' is at 6, so the difference is 2.
				if (endPos - startPos > 0)
				{
					var start = text.IndexOf("{", StringComparison.Ordinal);
					
					if (start != -1)
					{
						var end = text.IndexOf("(", start, StringComparison.Ordinal);
						// At least one character must sit between '{' and '('. "{(x)}" gives 0
						// here and is skipped.
						if (end - start - 1 > 0)
						{
							var functionName = text.Substring(start + 1, end - start - 1);
							
							var services = ElledorConfig.GetServices(ElledorLoadServiceType.AggregateFunction);
							foreach (ElledorAggregateFunctionService service in services)
							{
                                var funcName = functionName;
                                var success = false;
                                // The suffixes are stripped as If, then Running, then If again, so
                                // both orders reduce to the base name. "SumRunningIf" becomes
                                // "SumRunning" and then "Sum". "SumIfRunning" becomes "SumIf" and
                                // then "Sum".
                                if (funcName.EndsWith("If", StringComparison.Ordinal)) funcName = funcName.Substring(0, funcName.Length - 2);
                                if (funcName.EndsWith("Running", StringComparison.Ordinal)) funcName = funcName.Substring(0, funcName.Length - 7);
                                if (funcName.EndsWith("If", StringComparison.Ordinal)) funcName = funcName.Substring(0, funcName.Length - 2);

                                if (service.ServiceName == funcName) success = true;
                                // The "c" and "col" prefixes also match. For example,
                                // "cSumRunning" is stripped to "cSum", which equals "c" + "Sum".
                                if ("c" + service.ServiceName == funcName) success = true;
                                if ("col" + service.ServiceName == funcName) success = true;
                                
                                if (success)
                                {
                                    this.pageSummary.IsChecked = true;
                                    return;
                                }
							}
						}
					}
				}
			}
			
			string[] systemVars = ElledorSystemVariablesHelper.GetSystemVariables();
		    foreach (string systemVar in systemVars)
            {
				// The comparison is exact and case-sensitive against the untrimmed text, so
				// "{Line} " with a trailing space does not match.
				if ("{" + systemVar + "}" != text) continue;

                this.pageSystemVariables.IsChecked = true;
				return;
            }

            // DataColumn, Expression and None types all fall through to the expression tab here.
            if (type == ElledorSystemTextType.SystemVariables)
                this.pageSystemVariables.IsChecked = true;

            else if (type == ElledorSystemTextType.Totals)
                this.pageSummary.IsChecked = true;

            else 
                this.pageExpression.IsChecked = true;
		}
        #endregion

        #region Constructors
        /// <summary>
        /// The header is built only at run time. It is inserted at index 0, so it becomes the first
        /// child of rootGrid.
        /// </summary>
        public ElledorSystemTextEditorPage()
        {
            this.InitializeComponent();

            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += backButton_Click;
            this.rootGrid.Children.Insert(0, this.headerControl);
        }
        #endregion
    }
}
