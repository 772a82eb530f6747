/*
 * Edits a string report variable with a text box and, when predefined key/label pairs exist, a
 * drop-down button appended after it. The pairs come from the presenter's data columns for the
 * variable name or from the variable's string dialog items. A selection is stored in oldValue and
 * copied into the text box. Value returns the typed text when user values are allowed or nothing
 * was selected, and the stored key otherwise.
 */
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

using Stimulsoft.Report.Dictionary;
using Stimulsoft.Controls.RT;
using Stimulsoft.Helper.RT.Helpers;

namespace Stimulsoft.Report.Viewer.RT.Parameters.Value
{
    internal sealed class ElledorValueStringItemControl : UserControl, IElledorValueItemControl
    {
        #region Fields
        /// <summary>
        /// Copied from DialogInfo.AllowUserValues; chooses between the typed text and the selected
        /// key in Value.
        /// </summary>
        private readonly bool allowUserValues;
        private ElledorDialogInfoValue oldValue;
        #endregion

        #region Properties
        /// <summary>
        /// The text is returned as is, so an empty box gives an empty string rather than null.
        /// </summary>
        public object Value { get { return oldValue == null || allowUserValues ? textBox.Text : oldValue.Key; } }

        public ElledorRequestFromUserType RequestFromUserType
        {
            get
            {
                return ElledorRequestFromUserType.StringValue;
            }
        }
        #endregion

        #region Methods
        private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
        {
            oldValue = e.NewValue as ElledorDialogInfoValue;
            // A null selection empties the text box; oldValue is then null, so Value returns that
            // empty text.
            if (e.NewValue == null)
            {
                this.textBox.Text = string.Empty;
            }
            else
            {
                // In typed mode the key is shown so Value returns it from the text; otherwise the
                // entry's own ToString is shown and Value returns oldValue.Key.
                this.textBox.Text = allowUserValues ? oldValue.Key.ToString() : oldValue.ToString();
            }
        }
        #endregion

        #region ElledorValueItemControl
        private StackPanel panelContent;
        private Controls.RT.Controls.ElledorTextBox textBox;

        private void InitializeComponent()
        {
            Margin = new Thickness(0, 2, 0, 2);

            panelContent = new StackPanel() { Orientation = Orientation.Horizontal };
            textBox = new Controls.RT.Controls.ElledorTextBox() { Width = 300 };

            panelContent.Children.Add(textBox);
                        
            this.Content = panelContent;
        }

        public ElledorValueStringItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
        {
            InitializeComponent();
            allowUserValues = variable.DialogInfo.AllowUserValues;			
            List<ElledorDialogInfoValue> items = new List<ElledorDialogInfoValue>();
            #region Process available keys
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null && viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                // Rows are [key, label] strings used without conversion. A present name whose
                // entry is of another type yields no items and skips the dialog info.
                var cols = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (cols != null)
                {
                    foreach (string[] col in cols)
                    {
                        ElledorDialogInfoValue info = new ElledorDialogInfoValue(col[0], col[1]);
                        items.Add(info);
                    }
                }
            }
            else
            {
                var dialogInfoItems = variable.DialogInfo.GetDialogInfoItems(typeof(string));
                for (int index = 0; index < dialogInfoItems.Count; index++)
                {
                    var item = dialogInfoItems[index] as ElledorStringDialogInfoItem;
                    if (item == null) continue;

                    ElledorDialogInfoValue info = new ElledorDialogInfoValue(item.Key, item.Value);
                    items.Add(info);
                }
            }
            #endregion

            if (items.Count > 0)
            {
                var control = new ElledorParameterDropDownItem() { ListValues = items };

                control.ListValues = items;
                // Appended rather than inserted, since the text box is the only child before it.
                panelContent.Children.Add(control.button);
                control.ItemChanged += new ElledorParameterInfoValueEventHandlers(DropDownButtonItemChanged);
            }

			textBox.IsReadOnly = !variable.DialogInfo.AllowUserValues;
            // An empty or null initial value leaves the text box empty.
            if (!string.IsNullOrEmpty(variable.Value))
            {
                textBox.Text = variable.Value;
            }
        }
        #endregion
    }
}
