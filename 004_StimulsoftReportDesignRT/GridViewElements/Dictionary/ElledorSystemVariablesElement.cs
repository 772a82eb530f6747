/*
 * Root node of the dictionary panel's system-variables branch. It shows a localized caption and
 * icon, and clicking it asks the panel service to build the system-variable list.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.GridViewElements.Dictionary
{
	internal sealed class ElledorSystemVariablesElement : ElledorDictionaryElement
	{
        #region Properties
        public override string Name
		{
			get
			{
				// Looked up under the PropertyMain section, key SystemVariables.
				return ElledorLocalization.Get("PropertyMain", "SystemVariables", true);
			}
		}

		public override ElledorDictImageId ImageID
		{
			get
			{
				return ElledorDictImageId.SystemVariables;
			}
		}

        public override BitmapImage ImageSource
        {
            get
            {
                return ElledorDictionaryImageStore.GetBitmapImage(ElledorDictImageId.SystemVariables);
            }
        }

		public override bool AllowClick
		{
			get
			{
				return true;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Delegates all work to the panel service; the row holds no state of its own.
		/// </summary>
		public override void InvokeClick()
		{
			dictionary.BuildSystemVariables();
		}
        #endregion

		#region Constructors
	    public ElledorSystemVariablesElement(ElledorDictionaryPanelService dictionary)
            : base(dictionary)
        {
        }
        #endregion
    }
}
