/*
 * Edits a char property of the selected objects through a one-character text box. The value is
 * read into defaultValue as a string, and a space is shown as empty text. The text box commits
 * only when it loses focus after an edit: it keeps the first character, shows it back, and writes
 * it to every object by reflection. A read-only instance gets no handlers, so its text is never
 * written back.
 */
#region Usings
using System.Reflection;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml;
using System;
using Windows.UI.Xaml.Controls;
#endregion
namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorCharProperty : ElledorProperty
    {
        #region Fields
        /// <summary>
        /// Set by any text change and cleared by UpdateProperty and on commit, so losing focus
        /// without an edit writes nothing.
        /// </summary>
        private bool isChanged;
        private ElledorTextBox textBox;
        private bool isReadOnly;
        private string defaultValue;
        #endregion

        #region ElledorProperty override
        protected override void SetNewValue(object value)
        {
            char newValue;
            // Empty text maps back to a space, mirroring CheckValue, which shows a space as empty;
            // the value argument is not used.
            if (string.IsNullOrEmpty(this.defaultValue))
            {
                newValue = ' ';
            }
            else
            {
                newValue = this.defaultValue.ToCharArray()[0];
            }
            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                property.SetValue(this.objs[index], newValue, null);
            }
            this.InvokeChangeValue();
        }

        private void CheckValue()
        {
            if (this.objs.Length > 1)
            {
                // With multiple selected objects there is no single character to show, so the box
                // starts empty.
                this.defaultValue = string.Empty;
            }
            else
            {
                Type type = this.objs[0].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                char value = (char)property.GetValue(this.objs[0], null);
                this.defaultValue = value == ' ' ? 
                    string.Empty : value.ToString();
            }
        }

        public override void UpdateProperty()
        {
            // Re-reads the objects and resets isChanged, so an edit flag left over from before the
            // refresh cannot trigger a commit.
            this.CheckValue();
            this.textBox.Text = this.defaultValue;
            this.isChanged = false;
        }

        private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            this.isChanged = true;
        }

        private void TextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            if (!this.isChanged) return;
            this.isChanged = false;
            // Keeps only the first character. For example, typing "abc" stores "a" and writes 'a';
            // clearing the box stores empty text and writes a space.
            this.defaultValue = this.textBox.Text.Length > 0 ? this.textBox.Text.Substring(0, 1) : string.Empty;
            this.textBox.Text = this.defaultValue;
            this.SetNewValue(null);
        }
        #endregion

        #region Constructor
        public ElledorCharProperty(
            IElledorPropertyGrid propertyGrid,
            object[] objs,
            string propertyName,
            bool updatePage,
            bool updateOnlyComponents,
            bool updatePropertyGrid,
            bool startEvent,
            bool isReadOnly)
            : base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
        {
            this.startEvent = startEvent;
            this.isReadOnly = isReadOnly;
            var elem = CreateGrid();

            this.CheckValue();
            this.textBox = new ElledorTextBox()
            {
                Text = defaultValue
            };
            this.textBox.SetValue(Grid.ColumnProperty, 1);
            if (isReadOnly)
            {
                this.textBox.IsReadOnly = true;
            }
            else
            {
                this.textBox.TextChanged += this.TextBoxTextChanged;
                this.textBox.LostFocus += this.TextBoxLostFocus;
            }
            elem.Children.Add(this.textBox);
        }
        #endregion
    }
}
