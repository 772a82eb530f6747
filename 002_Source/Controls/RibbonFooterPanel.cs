using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
	/// <summary>
	/// Sealed ContentControl subclass that adds no members or behaviour.
	/// </summary>
	public sealed class RibbonFooterPanel : ContentControl
	{
		public RibbonFooterPanel()
		{
		}
	}
}
