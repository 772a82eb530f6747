/*
 * Shows, in a read-only text box, whether the selected object's image property named "Key" is set.
 * UpdateProperty re-reads the value through CheckValue and chooses one of two bracketed localized
 * labels, "NotAssigned" or "Image", so the box never shows the picture itself. SetNewValue writes
 * the cached defaultValue back to every selected object and raises the change event.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.RT.PropertyGrid;
using System;
using System.Reflection;
using System.Drawing;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorDialogInfoImageProperty : ElledorProperty
    {
        #region Fields
        private readonly ElledorTextBox textBox;
        private BitmapImage defaultValue;
        #endregion

        #region EventHandlers
        private void rbOpenEditor_Click(object sender, RoutedEventArgs e)
        {            
        }
        #endregion

        #region Methods.Set
        protected override void SetNewValue(object value)
        {
            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                pi.SetValue(this.objs[index], this.defaultValue, null);
            }
           
            this.InvokeChangeValue();
        }
        #endregion

        #region Methods
        private void CheckValue()
        {
            // Only a single selection is read. With several objects, defaultValue keeps its
            // earlier content, which at construction is null, so the label reads as not assigned.
            if (this.objs.Length == 1)
            {
                Type type = this.objs[0].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                // The as cast yields null when the value is not a BitmapImage, which also gives
                // the not-assigned label.
                this.defaultValue = pi.GetValue(this.objs[0], null) as BitmapImage;
            }
        }
        #endregion

        #region Events
        public override void UpdateProperty()
        {
            this.CheckValue();
            this.textBox.Text = this.defaultValue == null
                ? "[" + ElledorLocalization.Get("Report", "NotAssigned", true) + "]"
                : "[" + ElledorLocalization.Get("PropertyMain", "Image", true) + "]";
        }
        #endregion

        #region Constructor
        public ElledorDialogInfoImageProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "Key")
        {
            var grid = this.CreateGrid();
            this.textBox = new ElledorTextBox
            {
                IsReadOnly = true
            };
            this.textBox.SetValue(Grid.ColumnProperty, 1);
            grid.Children.Add(this.textBox);
            // Called here because nothing else fills the initial text of this editor.
            this.UpdateProperty();
        }
        #endregion
    }
}
