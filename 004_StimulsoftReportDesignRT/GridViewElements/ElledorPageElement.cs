/*
 * Wraps an ElledorPage for a grid view, giving a display name with the alias on its own line and a
 * toolbox icon.
 */
using Stimulsoft.Report.Components;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Design.RT.GridViewElements
{
	internal sealed class ElledorPageElement
	{
		public readonly ElledorPage Page;

		public ElledorPageElement(ElledorPage page)
		{
			Page = page;
		}

		/// <summary>
		/// For example, name "Page1" with alias "Intro" gives "Page1", a line break, then
		/// "[Intro]"; a null or empty alias gives just the name.
		/// </summary>
		public string Name => string.IsNullOrEmpty(Page.Alias) ? Page.Name : $"{Page.Name}\r\n[{Page.Alias}]";

		/// <summary>
		/// Each read builds a new BitmapImage.
		/// </summary>
		public BitmapImage ImageSource => new BitmapImage(new System.Uri("ms-appx:///Stimulsoft.Report.Design.RT/Images/Toolbox/ElledorPage.png"));
	}
}
