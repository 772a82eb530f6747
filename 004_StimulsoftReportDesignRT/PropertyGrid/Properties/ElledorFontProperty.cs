/*
 * Edits the Font property of the selected objects through a toggle button that shows the font's
 * text form and opens a font dialog. The dialog starts from defaultValue, which is read from the
 * first selected object. A confirmed close stores the chosen font, updates the button text and
 * calls SetNewValue. SetNewValue assigns the font to every object, refreshes the report and
 * notifies the property grid directly. Cancelling only unchecks the button.
 */
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.RT.PropertyGrid;
using System;
using System.Drawing;
using System.Reflection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorFontProperty : ElledorProperty
    {
        #region Fields
        /// <summary>
        /// Read only from the first object, so with a mixed selection the dialog and button start
        /// from that object's font.
        /// </summary>
        private Font defaultValue;
        private readonly ElledorEditorToggleButton fontButton;
        #endregion

        #region EventHandlers
        private void FontButtonChecked(object sender, RoutedEventArgs e)
        {
            var window = new ElledorFontDialogWindow()
            {
                FontValue = this.defaultValue
            };
            window.Closed += this.FontDialogWindowClosed;
            window.Show();
        }

        private void FontDialogWindowClosed(object sender, EventArgs e)
        {
            this.fontButton.IsChecked = false;
            var window = (ElledorFontDialogWindow)sender;
            if (!window.DialogResult) return;
            
            this.defaultValue = window.FontValue;
            this.fontButton.Content = this.defaultValue.ToString();
            this.SetNewValue(this.defaultValue);
        }
        #endregion

        #region Methods        
        protected override void SetNewValue(object value)
        {
            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                // Writes the cached defaultValue, which the closing handler sets just before
                // calling this method.
                pi.SetValue(this.objs[index], this.defaultValue, null);
            }
            this.UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid, false);
            // Notifies through propertyGrid.OnChangeValue rather than through InvokeChangeValue.
            this.propertyGrid.OnChangeValue();
        }

        private void SetDefaultValue()
        {
            Type type = this.objs[0].GetType();
            PropertyInfo pi = type.GetProperty(this.propertyName);
            this.defaultValue = (Font)pi.GetValue(this.objs[0], null);
        }
        #endregion

        #region Events
        public override void UpdateProperty()
        {
            this.SetDefaultValue();            
            this.fontButton.Content = this.defaultValue.ToString();
        }
        #endregion

        #region this
        public ElledorFontProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "Font", 
            false, true, false)
        {
            // Read before the button is built, because the button's initial content needs it.
            this.SetDefaultValue();
            var grid = this.CreateGrid();

            this.fontButton = new ElledorEditorToggleButton()
            {
                Content = this.defaultValue.ToString()
            };
            this.fontButton.Checked += this.FontButtonChecked;
            this.fontButton.SetValue(Grid.ColumnProperty, 1);
            grid.Children.Add(this.fontButton);
        }
        #endregion
    }
}
