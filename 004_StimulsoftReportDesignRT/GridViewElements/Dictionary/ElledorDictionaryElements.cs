/*
 * Declares dictionary panel entries. An abstract base keeps the panel service and sets the name,
 * image and click contract. A format element wraps one format service; it can be dragged into text
 * editors but not clicked. A formats group element can be clicked, and its click asks the panel
 * service to build the format list.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Base;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Design.RT.GridViewElements.Dictionary
{
    /// <summary>
    /// Base defaults: no dictionary object, no actual value, no drag into text editors, no async
    /// click, and a click that does nothing.
    /// </summary>
    internal abstract class ElledorDictionaryElement
    {
        #region Fields
        /// <summary>
        /// Panel service passed at construction; subclasses call it when clicked, as
        /// ElledorFormatsElement does.
        /// </summary>
        protected internal readonly ElledorDictionaryPanelService dictionary;
        #endregion

        #region Properties
        public abstract ElledorDictImageId ImageID { get; }

        public abstract string Name { get; }        

        public abstract bool AllowClick { get; }

        public abstract BitmapImage ImageSource { get; }

        public virtual object DictionaryObject => null;

        public virtual bool AllowDragDropInTextEditor => false;

        public virtual object ActualValue => null;
        #endregion

        protected ElledorDictionaryElement(ElledorDictionaryPanelService dictionary)
        {
            this.dictionary = dictionary;
        }

        #region Properties.MDataElement
        public virtual bool AllowClickAsync => false;
        #endregion

        #region Methods.MDataElement
        public virtual void InvokeClick()
        {
        }
        #endregion
    }

    internal sealed class ElledorFormatElement :
        ElledorDictionaryElement
    {
        #region Fields
        internal readonly ElledorFormatService Format;
        #endregion

        #region Properties.Override
        /// <summary>
        /// Format entries can be dropped into text editors.
        /// </summary>
        public override bool AllowDragDropInTextEditor => true;

        public override string Name => this.Format.ServiceName;

        public override ElledorDictImageId ImageID => this.Format.ImageId;
		
        public override BitmapImage ImageSource
        {
			get
			{
                // The image is looked up in the store by the format's image id on every read.
                return ElledorDictionaryImageStore.GetBitmapImage(this.Format.ImageId);
			}
        }	
		
        public override bool AllowClick => false;
        #endregion

        public ElledorFormatElement(ElledorDictionaryPanelService dictionary, ElledorFormatService format) : base(dictionary)
        {
            this.Format = format;
        }
    }

    internal sealed class ElledorFormatsElement :
        ElledorDictionaryElement
    {
        public ElledorFormatsElement(ElledorDictionaryPanelService dictionary) : base(dictionary)
        {
        }	

        #region Properties.Override
        public override string Name => ElledorLocalization.Get("PropertyMain", "Format");

        public override ElledorDictImageId ImageID => ElledorDictImageId.ImageFormats;

        public override BitmapImage ImageSource
        {
            get
            {
                return ElledorDictionaryImageStore.GetBitmapImage(ElledorDictImageId.ImageFormats);
            }
        }
        /// <summary>
        /// The group entry is clickable, unlike single formats.
        /// </summary>
        public override bool AllowClick => true;
        #endregion

        #region Methods.Override
        public override void InvokeClick()
        {
            // Clicking the group asks the panel service to list the formats.
            this.dictionary.BuildFormats();
        }
        #endregion
    }
}
