/*
 * Property-grid row that edits a string property on one or more objects through an editable text
 * box. defaultValue holds the text last read or committed. CheckValue loads it by reflection,
 * giving empty text for several objects or a null value. SetNewValue ignores its argument, writes
 * defaultValue to the named property of every object and raises the change. Typing only sets
 * isChanged, and the text is committed when the box loses focus. The optional edit button opens a
 * text editor window over the whole dictionary, and its OK result is committed the same way. When
 * canBeEmpty is false, empty input shows an error instead of being stored.
 */
using System;
using Stimulsoft.Base;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.RT.PropertyGrid;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using System.Reflection;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal class ElledorStringProperty : ElledorProperty
	{
		/// <summary>
		/// Set by TextChanged and consumed by LostFocus, so focus leaving an untouched box writes
		/// nothing.
		/// </summary>
		private bool isChanged;
		private readonly bool canBeEmpty;
		private string defaultValue;

		private readonly ElledorEditableTextBox textBox;

		private void TextBoxEditorButtonClick(object sender, EventArgs e)
		{
            // The editor starts from the committed value held in defaultValue.
            var editor = new ElledorTextEditorWindow((ElledorDesignerControl)this.propertyGrid.DesignerControl, this.defaultValue, ElledorDictionaryPanelService.DictBuildType.All, false);
            editor.Closed += TextEditorWindowClosed;
            editor.Show();
		}

        private void TextEditorWindowClosed(object sender, System.EventArgs e)
        {
            var editor = (ElledorTextEditorWindow)sender;
            if (!editor.DialogResult) return;
            // An empty result from the editor shows the error and leaves both the box and the
            // stored value as they were.
            if (!canBeEmpty && editor.Expression.Length == 0)
            {
                ElledorPropertyGridHelper.ShowError();
            }
            else
            {
                this.defaultValue = editor.Expression;
                textBox.Text = this.defaultValue;
                // The editor's text has just been committed, so any pending typed change is
                // discarded.
                isChanged = false;
                this.SetNewValue(null);
            }
        }


		private void TextBoxTextChanged(object sender, Windows.UI.Xaml.Controls.TextChangedEventArgs e)
		{
			isChanged = true;
		}

		private void TextBoxLostFocus(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			if (!isChanged) return;
			// Cleared before the checks, so a second focus loss with no typing in between returns
			// early.
			isChanged = false;

			if (!canBeEmpty && textBox.Text.Length == 0)
			{
				ElledorPropertyGridHelper.ShowError();
				// Reverts to the last committed text. For example, with canBeEmpty false and a
				// stored value of Name, deleting all the text and leaving the box restores Name.
				textBox.Text = defaultValue;
				isChanged = false;
			}
			else
			{
				this.defaultValue = textBox.Text.ToString();
				this.SetNewValue(null);
			}
		}
        protected override void SetNewValue(object value)
        {
            // Every selected object receives the same string, even when they held different values
            // before.
            for (int index = 0; index < this.objs.Length; index++)
            {
                var classType = this.objs[index].GetType();
                PropertyInfo info = classType.GetProperty(this.propertyName);
                info.SetValue(this.objs[index], this.defaultValue, null);
            }
            InvokeChangeValue();
        }
		private void CheckValue()
		{
			if (objs.Length > 1)
			{
				defaultValue = string.Empty;
			}
			else
			{
				System.Type classType = objs[0].GetType();
			    PropertyInfo info = classType.GetProperty(propertyName);

				string obj = (string)info.GetValue(objs[0], null);
				defaultValue = obj;
                // A null property value is shown and kept as empty text.
                if (defaultValue == null) defaultValue = string.Empty;
			}
		}

        public override void UpdateProperty()
        {
            CheckValue();
            textBox.Text = defaultValue;
            isChanged = false;
        }

		public ElledorStringProperty(Stimulsoft.Report.RT.PropertyGrid.IElledorPropertyGrid propertyGrid,
			Object[] objs,
			string propertyName,
			bool updatePage,
			bool updateOnlyComponents,
			bool updatePropertyGrid,
			bool isTextEditor,
			bool canBeEmpty,
			bool startEvent,
			bool isReadOnly)
			: base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
		{
			this.canBeEmpty = canBeEmpty;
			this.startEvent = startEvent;

			var grid = CreateGrid();
            textBox = new ElledorEditableTextBox();  
			
			Grid.SetColumn(textBox, 1);
			
			// Runs before the TextChanged handler is attached, so filling the box here does not
			// mark it changed.
			UpdateProperty();
			
			if (isReadOnly)
			{
			    textBox.IsReadOnly = true;
			}
			else
			{
				textBox.LostFocus += TextBoxLostFocus;
				textBox.TextChanged += TextBoxTextChanged;
			}
			
			grid.Children.Add(textBox);
			
			// Without a text editor the edit button is hidden; otherwise the button opens the text
			// editor window.
			if (!isTextEditor)
			{
                textBox.ShowEditButton = Windows.UI.Xaml.Visibility.Collapsed;
			}
				else textBox.EditorButtonClick += TextBoxEditorButtonClick;
		}
	}
}
