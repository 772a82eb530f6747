/*
 * Sealed Button subclass that adds no members or behaviour of its own; its constructor is empty
 * and sets nothing.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.ViewManagement;
using Windows.System;
using Windows.UI.Xaml.Media.Animation;

namespace Stimulsoft.Controls.RT.Controls
{
	public sealed class ElledorWindowNavigationRightButton : Button
	{
		public ElledorWindowNavigationRightButton()
		{
		}
	}
}
