using System;
using System.Linq;
using System.Reflection;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.ShapeTypes;
using ElledorCheckBox = Stimulsoft.Controls.RT.Controls.ElledorCheckBox;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Controls
{
    #region PropertyGridPopup
    /// <summary>
    /// A popup under the editor button of a property: it unchecks the button when it closes.
    /// </summary>
    internal sealed class PropertyGridPopup
    {
        #region Fields
        private readonly Popup popup = new Popup { IsLightDismissEnabled = true };
        private readonly StackPanel panel = new StackPanel { MinWidth = 200 };
        private ElledorEditorToggleButton button;
        private Action closed;
        #endregion

        #region Properties
        public UIElementCollection Items
        {
            get
            {
                return this.panel.Children;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Opens the popup under the button; closed runs when it closes.
        /// </summary>
        public void Show(ElledorEditorToggleButton button, Action closed)
        {
            this.button = button;
            this.closed = closed;
            var point = button.TransformToVisual(null).TransformPoint(new Point(0, button.ActualHeight));
            this.popup.HorizontalOffset = point.X;
            this.popup.VerticalOffset = point.Y;
            this.popup.IsOpen = true;
        }

        public void Close()
        {
            this.popup.IsOpen = false;
        }
        #endregion

        #region Handlers
        private void PopupClosed(object sender, object e)
        {
            this.button.IsChecked = false;
            if (this.closed != null) this.closed();
        }
        #endregion

        #region Constructor
        public PropertyGridPopup()
        {
            this.popup.Child = new Border
            {
                Child = this.panel,
                Padding = new Thickness(6),
                BorderThickness = new Thickness(1),
                BorderBrush = new Windows.UI.Xaml.Media.SolidColorBrush(Windows.UI.Colors.Gray),
                Background = new Windows.UI.Xaml.Media.SolidColorBrush(Windows.UI.Colors.White)
            };
            this.popup.Closed += this.PopupClosed;
        }
        #endregion
    }
    #endregion

    #region PropertyGridFlagsPopup
    /// <summary>
    /// Edits a flags value in a popup: a check box per single flag; the checked flags are written when it closes.
    /// </summary>
    internal static class PropertyGridFlagsPopup
    {
        #region Methods
        public static void Show(ref PropertyGridPopup popup, ElledorEditorToggleButton button, Enum value, Action<object> setNewValue)
        {
            if (popup == null) popup = new PropertyGridPopup();
            var items = popup.Items;
            items.Clear();

            var type = value.GetType();
            long current = Convert.ToInt64(value);
            foreach (Enum flag in Enum.GetValues(type))
            {
                long bits = Convert.ToInt64(flag);
                if (bits == 0 || (bits & (bits - 1)) != 0) continue;

                items.Add(new ElledorCheckBox
                {
                    Content = ElledorLocalization.GetEnumValue(type.Name + flag) ?? flag.ToString(),
                    IsChecked = (current & bits) == bits,
                    Tag = bits
                });
            }

            popup.Show(button, () =>
            {
                long newValue = items.OfType<ElledorCheckBox>().Where(check => check.IsChecked == true).Sum(check => (long)check.Tag);
                if (newValue != current) setNewValue(Enum.ToObject(type, newValue));
            });
        }
        #endregion
    }
    #endregion

    #region ElledorShiftModeControl
    /// <summary>
    /// The popup that edits the ShiftMode flags of components.
    /// </summary>
    internal static class ElledorShiftModeControl
    {
        private static PropertyGridPopup popup;

        public static void Show(ElledorEditorToggleButton button, ElledorShiftMode value, Action<object> setNewValue)
        {
            PropertyGridFlagsPopup.Show(ref popup, button, value, setNewValue);
        }

        internal static void Collect()
        {
            popup = null;
        }
    }
    #endregion

    #region ElledorRestrictionsControl
    /// <summary>
    /// The popup that edits the Restrictions flags of components.
    /// </summary>
    internal static class ElledorRestrictionsControl
    {
        private static PropertyGridPopup popup;

        public static void Show(ElledorEditorToggleButton button, ElledorRestrictions value, Action<object> setNewValue)
        {
            PropertyGridFlagsPopup.Show(ref popup, button, value, setNewValue);
        }

        internal static void Collect()
        {
            popup = null;
        }
    }
    #endregion

    #region ElledorShapeTypeControl
    /// <summary>
    /// The popup that lists the shape types the engine knows; choosing one writes a new shape type of that kind.
    /// </summary>
    internal static class ElledorShapeTypeControl
    {
        private static PropertyGridPopup popup;

        public static void Show(ElledorEditorToggleButton button, string serviceId, Action<object> setNewValue)
        {
            if (popup == null) popup = new PropertyGridPopup();
            popup.Items.Clear();

            var types = typeof(ElledorShapeTypeService).GetTypeInfo().Assembly.DefinedTypes
                .Where(type => !type.IsAbstract && typeof(ElledorShapeTypeService).GetTypeInfo().IsAssignableFrom(type));
            foreach (var type in types)
            {
                var shapeType = (ElledorShapeTypeService)Activator.CreateInstance(type.AsType());
                var item = new RadioButton { Content = shapeType.ServiceId, IsChecked = shapeType.ServiceId == serviceId, Tag = shapeType };
                item.Checked += (sender, e) =>
                {
                    setNewValue(((RadioButton)sender).Tag);
                    popup.Close();
                };
                popup.Items.Add(item);
            }

            popup.Show(button, null);
        }

        internal static void Collect()
        {
            popup = null;
        }
    }
    #endregion
}
