/*
 * Sealed RadioButton subclass that adds no members or behaviour.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Controls.RT.Controls
{
	public sealed class ElledorRadioButton : RadioButton
	{
		public ElledorRadioButton()
		{
		}
	}
}
