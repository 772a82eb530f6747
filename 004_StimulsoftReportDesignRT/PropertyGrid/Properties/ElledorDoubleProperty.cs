/*
 * Edits a double property of the selected objects through a numeric text box, with options to
 * reject negative numbers and to refresh the selection after a change. CheckValue reads every
 * selected object and returns NaN when they disagree. In that case UpdateProperty keeps the
 * previous defaultValue instead of showing NaN. Edits are committed on focus loss: the text is
 * parsed, checked against the sign rule and handed to SetNewValue. SetNewValue skips equal values,
 * writes to each object by reflection, refreshes the report and raises the change event. Invalid
 * or disallowed input shows the error marker and leaves the model unchanged.
 */
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Report.Design.RT.PropertyGrid;
using Stimulsoft.Report.RT.PropertyGrid;
using System;
using System.Reflection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorDoubleProperty : ElledorProperty
    {
        #region Fields
        private readonly ElledorTextBox textBox;
        private bool isChanged;
        private double defaultValue;
        /// <summary>
        /// When false, a parsed value below zero counts as an input error; zero itself is allowed.
        /// </summary>
        private readonly bool canBeNegative;
        /// <summary>
        /// Forwarded as the fourth UpdateReport argument, where the other editors pass false.
        /// </summary>
        private readonly bool updateSelection;
        #endregion

        #region Methods.Set
        protected override void SetNewValue(object value)
        {
            var v = (double)value;
            // The comparison is exact, so a re-entered equal value returns before any write or
            // report refresh.
            if (this.defaultValue == v) return;
            this.defaultValue = v;

            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                pi.SetValue(this.objs[index], this.defaultValue, null);
            }
            this.UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid, this.updateSelection);
            this.InvokeChangeValue();
        }
        #endregion

        #region Methods
        private double CheckValue()
        {
            Type type = this.objs[0].GetType();
            PropertyInfo pi = type.GetProperty(this.propertyName);
            var value = (double)pi.GetValue(this.objs[0], null);

            // The loop starts at index 0, so the first object is compared with itself. The first
            // mismatch, for example 10 against 12, turns the result into NaN and stops the scan.
            if (this.objs.Length > 1)
            {
                for (int index = 0; index < this.objs.Length; index++)
                {
                    type = this.objs[index].GetType();
                    pi = type.GetProperty(this.propertyName);
                    var v = (double)pi.GetValue(this.objs[index], null);
                    if (v != value)
                    {
                        value = Double.NaN;
                        break;
                    }
                }
            }
            return value;
        }
        #endregion

        #region Events
        public override void UpdateProperty()
        {
            var value = this.CheckValue();
            // For mixed values the box keeps the last known defaultValue, which is 0 when the
            // editor is first built.
            if (!Double.IsNaN(value))
            {
                this.defaultValue = value;
            }
            this.textBox.Text = this.defaultValue.ToString();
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
            
            bool isError = false;
            double value;
            if (Double.TryParse(this.textBox.Text, out value))
            {
                if (this.canBeNegative)
                {
                    this.SetNewValue(value);
                }
                else
                {
                    // With canBeNegative false, "-3" parses but fails this check and shows the
                    // error, while "0" is accepted.
                    if (value >= 0)
                        this.SetNewValue(value);
                    else
                        isError = true;
                }                
            }
            else
            {
                isError = true;
            }

            if (isError)
            {
                this.textBox.ShowError = Visibility.Visible;
                ElledorPropertyGridHelper.ShowError();
                return;
            }
            this.textBox.ShowError = Visibility.Collapsed;
        }
        #endregion

        #region this
        public ElledorDoubleProperty(
            IElledorPropertyGrid propertyGrid,
            object[] objs,
            string propertyName,
            
            bool updatePage,
            bool updateOnlyComponents,
            bool updatePropertyGrid,

            bool canBeNegative,
            bool updateSelection,
            bool startEvent)
            : base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
        {
            this.startEvent = startEvent;
            this.canBeNegative = canBeNegative;
            this.updateSelection = updateSelection;
            var grid = this.CreateGrid();
            this.textBox = new ElledorTextBox()
            {
                InputScope = ElledorInputScopeHelpers.Number
            };
            this.textBox.SetValue(Grid.ColumnProperty, 1);
            // Runs before TextChanged is attached, so filling the initial text cannot mark the box
            // as edited.
            this.UpdateProperty();
            this.textBox.TextChanged += this.TextBoxTextChanged;
            this.textBox.LostFocus += this.TextBoxLostFocus;
            grid.Children.Add(this.textBox);
        }
        #endregion
    }
}
