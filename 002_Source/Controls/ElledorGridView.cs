using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The grid view of the controls. A view that has neither an ItemTemplate nor a DisplayMemberPath of its own shows
    /// its items by the theme's ElledorGridViewItemTemplate (each item's image and name).
    /// </summary>
    public class ElledorGridView : GridView
    {
        #region Methods
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (this.ItemTemplate == null && string.IsNullOrEmpty(this.DisplayMemberPath))
                this.ItemTemplate = (DataTemplate)Application.Current.Resources["ElledorGridViewItemTemplate"];
        }
        #endregion
    }
}
