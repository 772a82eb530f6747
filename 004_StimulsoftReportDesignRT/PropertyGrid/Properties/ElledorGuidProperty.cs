/*
 * Edits a Guid property of the selected objects through a text box, or only displays it when built
 * read-only. The value is kept as text in defaultValue. UpdateProperty shows the single object's
 * Guid string, or an empty box when several objects are selected. On focus loss after an edit, the
 * text is copied to defaultValue and SetNewValue validates it. Malformed text shows the error
 * marker and writes nothing; otherwise the parsed Guid goes to every object and the change event
 * fires. No report refresh is requested here.
 */
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.RT.PropertyGrid;
using System;
using System.Reflection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorGuidProperty : ElledorProperty
    {
        #region Fields
        private ElledorTextBox textBox;
        /// <summary>
        /// Holds text rather than a Guid, so input can be kept here before it is validated.
        /// </summary>
        private string defaultValue;
        private bool isChanged;
        #endregion

        #region Methods.Set
        protected override void SetNewValue(object value)
        {
            Guid newValue;
            // Null or empty text also passes this check: it clears the error marker, and the
            // newValue from the failed parse is written to the objects.
            if (!Guid.TryParse(this.defaultValue, out newValue) && !String.IsNullOrEmpty(this.defaultValue))
            {
                this.textBox.ShowError = Visibility.Visible;
                ElledorPropertyGridHelper.ShowError();
                return;
            }
            this.textBox.ShowError = Visibility.Collapsed;

            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                pi.SetValue(this.objs[index], newValue, null);
            }
            this.InvokeChangeValue();
        }
        #endregion

        #region Methods
        private void CheckValue()
        {
            if (this.objs.Length > 1)
            {
                this.defaultValue = String.Empty;
            }
            else
            {
                Type type = this.objs[0].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                // Guid.ToString with no format gives the hyphenated 8-4-4-4-12 hex-digit form.
                this.defaultValue = ((Guid)pi.GetValue(this.objs[0], null)).ToString();
            }
        }
        #endregion

        #region Events
        public override void UpdateProperty()
        {
            this.CheckValue();
            this.textBox.Text = this.defaultValue;
            this.isChanged = false;
        }

        private void TextBoxTextChanged(object sender, Windows.UI.Xaml.Controls.TextChangedEventArgs e)
        {
            this.isChanged = true;
        }

        private void TextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            if (!this.isChanged) return;
            this.isChanged = false;
            // The argument is ignored; the text reaches SetNewValue through defaultValue.
            this.defaultValue = this.textBox.Text;
            this.SetNewValue(null);
        }
        #endregion

        #region this
        public ElledorGuidProperty(IElledorPropertyGrid propertyGrid, object[] objs, string propertyName,
            bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid,
            bool startEvent, bool isReadOnly)
            : base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
        {
            this.startEvent = startEvent;
            var grid = this.CreateGrid();

            this.textBox = new ElledorTextBox();
            this.textBox.SetValue(Grid.ColumnProperty, 1);
            this.UpdateProperty();
            // A read-only box gets no handlers, so nothing from it can reach SetNewValue.
            if (isReadOnly)
            {
                this.textBox.IsReadOnly = true;
            }
            else
            {
                this.textBox.TextChanged += this.TextBoxTextChanged;
                this.textBox.LostFocus += this.TextBoxLostFocus;
            }
            grid.Children.Add(this.textBox);
        }
        #endregion
    }
}
