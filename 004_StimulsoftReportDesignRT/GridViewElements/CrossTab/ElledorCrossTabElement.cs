/*
 * Holds one cross-tab list entry: its display text, the report component it stands for and a
 * dictionary image id. Name returns the text, and ImageSource asks the dictionary image store for
 * a bitmap by that id each time it is read.
 */
using Stimulsoft.Base;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Design.RT.GridViewElements.CrossTab
{
    internal sealed class ElledorCrossTabElement
    {
        public readonly string text;
        public ElledorComponent comp;
        public readonly ElledorDictImageId ImageId;

        public ElledorCrossTabElement(string text, ElledorComponent comp, ElledorDictImageId imageId)
        {
            this.text = text;
            this.comp = comp;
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
