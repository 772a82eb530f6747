/*
 * Dictionary-panel row for one report function. Its caption joins the function's name with its
 * function string, and it can be dragged into the text editor but does not respond to clicks.
 */
using System.Collections.Generic;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Functions;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.ImageStore;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.GridViewElements.Dictionary
{
	internal sealed class ElledorFunctionElement : ElledorDictionaryElement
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
                // The two strings are joined with no separator, so any parentheses or argument
                // list must come from GetFunctionString.
                return Func.FunctionName + Func.GetFunctionString();
			}
		}

		public override ElledorDictImageId ImageID
		{
			get
			{
				return ElledorDictImageId.Function;
			}
		}

        public override BitmapImage ImageSource
        {
            get
            {
                return ElledorDictionaryImageStore.GetBitmapImage(ElledorDictImageId.Function);
            }
        }

		/// <summary>
		/// A click does nothing; the row is only used for dragging.
		/// </summary>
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
        /// The function this row represents; it is fixed at construction.
        /// </summary>
        internal readonly ElledorFunction Func;
        #endregion

		#region Constructors
        public ElledorFunctionElement(ElledorDictionaryPanelService dictionary, ElledorFunction func)
            : base(dictionary)
        {
            this.Func = func;
        }
		#endregion
	}
}
