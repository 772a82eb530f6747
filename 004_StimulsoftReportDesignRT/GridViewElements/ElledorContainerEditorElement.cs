/*
 * Grid item that pairs a component with display text and an image, all fixed at construction; Name
 * and ImageSource expose them for binding.
 */
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Design.RT.GridViewElements
{
    internal sealed class ElledorContainerEditorElement
    {
        private readonly string text;

        private BitmapImage bi;

        public readonly ElledorComponent Comp;

        public ElledorContainerEditorElement(ElledorComponent comp, string text, BitmapImage bi)
        {
            this.Comp = comp;
            this.text = text;
            this.bi = bi;
        }

        public string Name
        {
            get
            {
                return this.text;
            }
        }

        public BitmapImage ImageSource
        {
			get
			{
                return bi;
			}
        }
    }
}
