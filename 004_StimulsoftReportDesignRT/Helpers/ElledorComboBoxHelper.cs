/*
 * Extension method that selects the first combo item equal to the given string. With no match the
 * selection stays unchanged, and an item that is not a string throws on the cast.
 */
using Stimulsoft.Controls.RT.Controls;

namespace Stimulsoft.Report.Design.RT.Helpers
{
    internal static class ElledorComboBoxHelper
    {
        public static void SetSelectedStringItem(this ElledorComboBox comboBox, string value)
        {
            for (int index = 0; index < comboBox.Items.Count; index++)
            {
                string item = (string)comboBox.Items[index];
                if (item == value)
                {
                    comboBox.SelectedIndex = index;
                    break;
                }
            }
        }
    }
}
