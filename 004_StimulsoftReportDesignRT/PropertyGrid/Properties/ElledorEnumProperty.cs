/*
 * Edits an enum property of the selected objects through a combo box that ElledorEnumHelper fills
 * from the property's runtime enum type. Choosing an item writes the item's Tag to every selected
 * object by reflection and refreshes the report; no change event is raised here. UpdateProperty
 * reselects the item from the first object's value, and the Lock flag keeps that programmatic
 * selection from being written back.
 */
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Helpers;
using Stimulsoft.Report.RT.PropertyGrid;
using System;
using System.Reflection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorEnumProperty : ElledorProperty
    {
        #region Fields
        /// <summary>
        /// True while UpdateProperty moves the selection, so ComboBoxSelectionChanged ignores the
        /// event it causes.
        /// </summary>
        private bool Lock;
        private readonly ElledorComboBox comboBox;
        #endregion

        #region Events
        private void ComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.Lock) return;
            var item = (ElledorComboBoxItem)this.comboBox.SelectedItem;
            this.SetNewValue(item.Tag);
        }
        #endregion

        #region Methods
        protected override void SetNewValue(object value)
        {
            for (int index = 0; index < this.objs.Length; index++)
            {
                Type type = this.objs[index].GetType();
                PropertyInfo pi = type.GetProperty(this.propertyName);
                pi.SetValue(this.objs[index], value, null);
            }
            this.UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid, false);
        }
        #endregion

        #region Events
        public override void UpdateProperty()
        {
            this.Lock = true;
            PropertyInfo pi = this.objs[0].GetType().GetProperty(this.propertyName);
            // The enum value is unboxed as int and used directly as the item index, so the items
            // must follow the enum's numeric order from 0. For example, value 2 selects the third
            // item.
            var value = (int)pi.GetValue(this.objs[0], null);
            this.comboBox.SelectedIndex = value;
            this.Lock = false;
        }
        #endregion

        #region this
        public ElledorEnumProperty(IElledorPropertyGrid propertyGrid, object[] objs, string propertyName,
            bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid)
            : base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
        {
            var grid = this.CreateGrid();

            this.comboBox = new ElledorComboBox();
            this.comboBox.SetValue(Grid.ColumnProperty, 1);
            PropertyInfo pi = this.objs[0].GetType().GetProperty(this.propertyName);
            object value = pi.GetValue(this.objs[0], null);
            // The type is taken before value is replaced, so the helper still gets the enum type
            // for a multiple selection.
            Type type = value.GetType();
            // With several objects, -1 is passed as the current value instead of the first
            // object's value.
            if (this.objs.Length > 1) value = -1;
            ElledorEnumHelper.FillValues(this.comboBox, type, value);
            this.comboBox.SelectionChanged += this.ComboBoxSelectionChanged;
            grid.Children.Add(this.comboBox);
        }
        #endregion
    }
}
