/*
 * Grid view whose generated item containers are ElledorGridViewItem instances rather than the
 * default GridViewItem.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace Stimulsoft.Controls.RT.Controls
{
	internal class ElledorDateTimeGridView : GridView
	{
		protected override DependencyObject GetContainerForItemOverride()
		{
			return new ElledorGridViewItem();
		}
	}
}
