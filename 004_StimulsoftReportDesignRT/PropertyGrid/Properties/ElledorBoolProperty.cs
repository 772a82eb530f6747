/*
 * Edits a boolean property of one or more selected objects through a check box, and writes the new
 * state to each object by reflection on the named property. Checked and Unchecked both go to one
 * handler, which writes the value, refreshes the report and signals the change. UpdateProperty
 * reloads the box while the Lock flag is set, so the reload is not written back.
 */
#region Usings
using System.Reflection;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Controls.RT.Controls;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
#endregion
namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorBoolProperty : ElledorProperty
    {
        private readonly ElledorCheckBox checkBox;
        /// <summary>
        /// Set only while UpdateProperty assigns IsChecked, so the Checked/Unchecked handler can
        /// tell a reload from a user click.
        /// </summary>
        private bool Lock;

        #region ElledorProperty override
        /// <summary>
        /// Looks up the property by name on each object's own runtime type, so a mixed selection
        /// works as long as each object has a public property with that name. The report refresh
        /// and the change notice run once, after all objects are set.
        /// </summary>
        protected override void SetNewValue(object value)
        {
            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                property.SetValue(this.objs[index], value, null);
            }
            this.UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid);
            this.InvokeChangeValue();
        }

        /// <summary>
        /// The box shows the real value only for a single selection; with two or more objects it
        /// shows unchecked.
        /// </summary>
        private bool CheckValue()
        {
            if (this.objs.Length == 1)
            {
                Type type = this.objs[0].GetType();
                PropertyInfo property = type.GetProperty(this.propertyName);
                return (bool)property.GetValue(this.objs[0], null);
            }
            return false;
        }

        public override void UpdateProperty()
        {
            this.Lock = true;
            this.checkBox.IsChecked = this.CheckValue();
            this.Lock = false;
        }

        private void CheckBoxCheckedUnchecked(object sender, RoutedEventArgs e)
        {
            if (this.Lock) return;
            // An indeterminate (null) IsChecked is written as false.
            this.SetNewValue(checkBox.IsChecked.GetValueOrDefault());
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Creates new ElledorBoolProperty.
        /// </summary>
        /// <param name="propertyName">Property name for creation.</param>
        /// <param name="updatePage">Update report.</param>
        /// <param name="updateOnlyComponents">Reload only components.</param>
        /// <param name="startEvent">Start event.</param>
        public ElledorBoolProperty(
            IElledorPropertyGrid propertyGrid,
            object[] objs,
            string propertyName,
            bool updatePage,
            bool updateOnlyComponents,
            bool updatePropertyGrid,
            bool startEvent)
            : base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
        {
            this.startEvent = startEvent;
            var elem = CreateGrid();

            // IsChecked is set here, before the handlers are attached, so building the control
            // does not write the value back.
            this.checkBox = new ElledorCheckBox()
                {
                    IsChecked = this.CheckValue()
                };
            this.checkBox.SetValue(Grid.ColumnProperty, 1);
            this.checkBox.Checked += CheckBoxCheckedUnchecked;
            this.checkBox.Unchecked += CheckBoxCheckedUnchecked;

            elem.Children.Add(this.checkBox);

        }
        #endregion
    }
}
