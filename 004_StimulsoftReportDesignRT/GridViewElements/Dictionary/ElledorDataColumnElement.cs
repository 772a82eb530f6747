/*
 * Dictionary-panel row for one data column. It can be dragged into the text editor but does not
 * respond to clicks, its icon is chosen from the column through the panel service, and it can
 * raise property-change notifications on request.
 */
using System.ComponentModel;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.ImageStore;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Design.RT.GridViewElements.Dictionary
{
	internal sealed class ElledorDataColumnElement : ElledorDictionaryElement, INotifyPropertyChanged
	{
        #region Properties
        public override bool AllowDragDropInTextEditor
        {
            get
            {
                return true;
            }
        }

		public override object DictionaryObject
		{
			get
			{
				return Column;
			}
		}
		
		public override string Name
		{
			get
			{
				// The caption is whatever the column's ToString returns.
				return Column.ToString();
			}
		}
		
		public override ElledorDictImageId ImageID
		{
			get
			{
				// The panel service picks the image ID from the column. ImageSource repeats this
				// lookup, so both properties agree as long as the column does not change between
				// the two reads.
				return ElledorDictionaryPanelService.GetImageIdFromColumn(Column);
			}
		}

        public override BitmapImage ImageSource
        {
            get
            {
                return ElledorDictionaryImageStore.GetBitmapImage(ElledorDictionaryPanelService.GetImageIdFromColumn(Column));
            }
        }

		public override bool AllowClick
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Both this property and DictionaryObject return the wrapped column.
		/// </summary>
		public override object ActualValue
		{
			get
			{
				return Column;
			}
		}

        public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Methods
        /// <summary>
        /// Raises PropertyChanged with the given property name; nothing happens when no handler is
        /// attached.
        /// </summary>
        public void InvokePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
		#endregion

        #region Fields
        internal readonly ElledorDataColumn Column;
        #endregion

		#region Constructors
	    public ElledorDataColumnElement(
            ElledorDictionaryPanelService dictionary, 
            ElledorDataColumn column)
            : base(dictionary)
        {
            this.Column = column;
        }
        #endregion
    }
}
