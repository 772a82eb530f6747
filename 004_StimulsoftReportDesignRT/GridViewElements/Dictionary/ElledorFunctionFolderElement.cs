/*
 * Dictionary-panel row for a function folder, identified only by its name. Plain clicks are turned
 * off and the asynchronous click path is turned on, so activating it awaits the panel service
 * building that folder's contents.
 */
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;
using System.Threading.Tasks;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.GridViewElements.Dictionary
{
	internal sealed class ElledorFunctionFolderElement : ElledorDictionaryElement
	{
        #region Properties
        public override string Name
		{
			get
			{
				return folderName;
			}
		}
		
		public override ElledorDictImageId ImageID
		{
			get
			{
				return ElledorDictImageId.FunctionsBlue;
			}
		}

        public override BitmapImage ImageSource
        {
            get
            {
                return ElledorDictionaryImageStore.GetBitmapImage(ElledorDictImageId.FunctionsBlue);
            }
        }

		/// <summary>
		/// AllowClick is false while AllowClickAsync is true, so this row is meant to be activated
		/// through InvokeClickAsync rather than InvokeClick.
		/// </summary>
		public override bool AllowClick
		{
			get
			{
				return false;
			}
		}

        public override bool AllowClickAsync
        {
            get
            {
                return true;
            }
        }
		#endregion

		#region Methods
        /// <summary>
        /// Hands the folder name to the panel service and completes only when that build has
        /// finished.
        /// </summary>
        public async Task InvokeClickAsync()
        {
            await dictionary.BuildFunctionFolderAsync(folderName);
		}
		#endregion
        
        #region Fields
        /// <summary>
        /// Serves as both the caption and the key passed to BuildFunctionFolderAsync.
        /// </summary>
        private readonly string folderName;
		#endregion

		#region Constructors
        public ElledorFunctionFolderElement(ElledorDictionaryPanelService dictionary, string folderName)
            : base(dictionary)
        {
            this.folderName = folderName;
        }
        #endregion
    }
}
