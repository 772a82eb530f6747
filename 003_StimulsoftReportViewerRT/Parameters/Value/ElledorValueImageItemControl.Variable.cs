/*
 * Builds the image editor of a report variable. It turns the image values offered by the
 * variable's dialog info into a drop-down, lets the user open and remove images only when own
 * values are allowed, and keeps the variable's value as a string for the Loaded handler.
 */
namespace Stimulsoft.Report.Viewer.RT.Parameters.Value
{
    using System.Collections.Generic;
    using Windows.UI.Xaml;
    using Stimulsoft.Base.RT.Extensions;
    using Stimulsoft.Report.Dictionary;

    internal sealed partial class ElledorValueImageItemControl
    {
        #region Constructor
        /// <summary>
        /// Shows the variable's image (kept as a string, loaded when the control loads) and its offered images.
        /// </summary>
        public ElledorValueImageItemControl(ElledorVariable variable)
        {
            this.InitializeComponent();
            this.Loaded += this.ElledorValueImageItemControlLoaded;

            var values = new List<ElledorDialogInfoValue>();
            // The items are asked for as strings, and each one becomes a key and value pair of the
            // drop-down.
            foreach (ElledorDialogInfoItem item in variable.DialogInfo.GetDialogInfoItems(typeof(string)))
            {
                values.Add(new ElledorDialogInfoValue(item.KeyObject, item.Value));
            }

            // With no items, no drop-down is added and the panel keeps only its own children.
            if (values.Count > 0)
            {
                var button = new ElledorParameterDropDownItem { ListValues = values, IsImageValue = true };
                // The insert needs at least three children already in the panel, or it throws.
                this.panelContent.Children.Insert(3, button.button);
                button.ItemChanged += this.DropDownButtonItemChanged;
            }

            this.btOpen.IsEnabled = this.btRemove.IsEnabled = variable.DialogInfo.AllowUserValues;
            this.checkBoxNotAssigned.Visibility = variable.DialogInfo.AllowUserValues.ToVisibility();

            this.imageStr = variable.ValueObject as string;
            // A null image marks the variable as not assigned only when the check box is shown,
            // which is only when user values are allowed.
            if (this.imageStr == null && this.checkBoxNotAssigned.Visibility == Visibility.Visible)
                this.checkBoxNotAssigned.IsChecked = true;
        }
        #endregion
    }
}
