/*
 * Dictionary-panel row for one system variable, shown in braces. It can be dragged into the text
 * editor but does not respond to clicks, and its icon is supplied by whoever creates it.
 */
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.GridViewElements.Dictionary
{
	internal sealed class ElledorSystemVariableElement : ElledorDictionaryElement
	{
        #region Properties
        public override bool AllowDragDropInTextEditor
        {
            get
            {
                return true;
            }
        }

		public override string Name
		{
			get
			{
				// The doubled braces are format escapes, so a variable named PageNumber is shown
				// as "{PageNumber}".
				return string.Format("{{{0}}}", Variable);
			}
		}		

		public override ElledorDictImageId ImageID
		{
			get
			{
				return imageId;
			}
		}

        public override BitmapImage ImageSource
        {
            get
            {
                return ElledorDictionaryImageStore.GetBitmapImage(imageId);
            }
        }

		public override bool AllowClick
		{
			get
			{
				return false;
			}
		}
        #endregion

        #region Fields
		/// <summary>
		/// Supplied by the caller rather than derived from the variable, so different system
		/// variables can carry different icons.
		/// </summary>
		private readonly ElledorDictImageId imageId;
        internal readonly string Variable;
		#endregion

		#region Constructors
        public ElledorSystemVariableElement(ElledorDictionaryPanelService dictionary, string variable, ElledorDictImageId imageId)
            : base(dictionary)
        {
            this.Variable = variable;
            this.imageId = imageId;
        }
        #endregion
    }
}
