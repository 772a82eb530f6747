/*
 * Grid item used by the system text editor pages. Text and image id are fixed at construction;
 * Name returns the text and ImageSource looks up the image id in the dictionary image store. The
 * tag field is free for callers.
 */
using Stimulsoft.Base;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Design.RT.GridViewElements
{
    internal sealed class ElledorSystemTextEditorElement
    {
        public readonly string text;
        public readonly ElledorDictImageId ImageId;
        public object tag;

        public ElledorSystemTextEditorElement(string text, ElledorDictImageId imageId)
        {
            this.text = text;
            this.ImageId = imageId;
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
                return ElledorDictionaryImageStore.GetBitmapImage(this.ImageId);
			}
        }
    }
}
