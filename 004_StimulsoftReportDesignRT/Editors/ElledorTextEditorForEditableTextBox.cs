/*
 * Lets a dictionary element be dropped or picked into a designer text field, where it is turned
 * into expression text. Start wires a Drop handler, disables the app bar and shows the dictionary
 * panel. Stop undoes each of these. A drop and the panel's OK or cancel button both lead to
 * CheckDictElementAfterDragDrop, which builds the text and passes it to DragMethod or writes it
 * into a text box. Stop depends on showLockControl and on the handlers Start attached, so it must
 * follow Start on the same instance.
 */
using System;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Design.RT.Dictionary;
using Stimulsoft.Report.Dictionary;
using System.Runtime.InteropServices.WindowsRuntime;
using Stimulsoft.Report.Design.RT.Functions;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

#region ElledorTextEditorForEditableTextBox
namespace Stimulsoft.Report.Design.RT.Editors
{
    /// <summary>
    /// Each instance serves one target control, so the handlers that Stop removes with -= are the
    /// ones this instance added with +=.
    /// </summary>
    internal sealed class ElledorTextEditorForEditableTextBox
    {
        #region Fields
        private readonly ElledorDesignerControl designerControl;
        private readonly ElledorEditableTextBox textBox;
        private readonly FrameworkElement controlElement;
        private readonly ElledorAppBar topAppBar;
        private readonly bool isExpression;
        private bool showLockControl;
        /// <summary>
        /// Remembered from Start. Business objects are accepted only when it equals
        /// OnlyDataSourcesAndBusinessObjectsWithoutDataColumns.
        /// </summary>
        private ElledorDictionaryPanelService.DictBuildType _buildType;
        /// <summary>
        /// Set by the caller before Start. It feeds column paths, and is handed to the dictionary
        /// panel only in locked mode.
        /// </summary>
        internal object SpecifiedDataSourceAndBusinessObject;

        /// <summary> Метод, необходимый для перетаскивания текстов в другие редакторы. Если делегат установлен в NULL, текст перетаскивается непосредственно в объект-владелец. </summary>
        public ElledorTextEditorDragTextDelegate DragMethod = null;
        #endregion

        #region Methods
        /// <summary>
        /// Creates the helper for an expression field of a page (no app bar to lock).
        /// </summary>
        public ElledorTextEditorForEditableTextBox(ElledorDesignerControl designerControl, object control)
            : this(designerControl, control, null, true)
        {
        }

        public ElledorTextEditorForEditableTextBox(ElledorDesignerControl designerControl, object control, ElledorAppBar topAppBar, bool isExpression)
        {
            this.designerControl = designerControl;
            // If control is not an ElledorEditableTextBox, textBox is null and controlElement
            // becomes the drop target, so control must then be a FrameworkElement.
            this.textBox = control as ElledorEditableTextBox;
            this.controlElement = control as FrameworkElement;
            this.topAppBar = topAppBar;
            this.isExpression = isExpression;
        }

        /// <summary>
        /// Метод, необходимый для инициализации режимов перетаскивания. Показывает словарь, блокирует TopAppBar,
        /// а при showLock блокирует элементы дизайнера.
        /// </summary>
        /// <param name="buildType">Тип словаря.</param>
        public void Start(ElledorDictionaryPanelService.DictBuildType buildType, bool showLock = false, string message = null)
        {
            this.showLockControl = showLock;
            this._buildType = buildType;

            if (this.topAppBar != null)
            {
                this.topAppBar.IsOpen = false;
                this.topAppBar.IsEnabled = false;
            }

            if (this.textBox != null)
            {
                // An editable box does not take the drop itself. The shared locked text box does,
                // and it is seeded with the current text so editing starts from it.
                this.designerControl.specialLockedControl.textBoxValue.Drop += this.TextBoxDrop;
                this.designerControl.specialLockedControl.textBoxValue.Text = this.textBox.Text;
            }
            else
            {
                this.controlElement.AllowDrop = true;
                this.controlElement.Drop += this.TextBoxDrop;            
            }

            if (showLock)
            {
                // Assigned before the panel is shown, so the panel is built with it.
                this.designerControl.DictionaryPanelService.SpecifiedDataSourceAndBusinessObject = this.SpecifiedDataSourceAndBusinessObject;
                this.designerControl.ShowDictionaryFlowPanel(buildType, Visibility.Visible);
                this.designerControl.LockSpecialDesignerControl(message);
                // Subscribed only in locked mode. Stop unsubscribes under the same showLockControl
                // condition.
                this.designerControl.DictionaryPanelService.AdditionalButtonClick += this.DictionaryAdditionalButtonClick;
            }
            else
            {
                this.designerControl.ShowDictionaryFlowPanel(buildType, Visibility.Collapsed);
            }
        }

        /// <summary> Проверяет dictEl, форматирует его и вставляет в поле control.Вызов можно произвести на событие Drop в словаре и по кнопке Ok. </summary>
        /// <param name="dictEl"> Элемент словаря. </param>
        /// <param name="add"> Допустимо ли добавить переменную к любмому уже существующему тексту или она принудительно заменить все содержимое поля. </param>
        private void CheckDictElementAfterDragDrop(ElledorDictionaryElement dictEl, bool add)
        {
            string text;

            var dataColumnElement = dictEl as ElledorDataColumnElement;
            if (dataColumnElement != null)
            {
                text = ElledorDataBuilder.GetColumnPathFromNode(this.designerControl.DictionaryPanelService.UndoElements, dataColumnElement.Column, SpecifiedDataSourceAndBusinessObject, false);
            }

            else
            {
                var varElement = dictEl as ElledorVariableElement;
                if (varElement != null)
                {
                    text = ElledorVariable.GetExpressionString(varElement.Variable);
                }

                else
                {
                    var functionElement = dictEl as ElledorFunctionElement;
                    if (functionElement != null)
                    {
                        var func = functionElement.Func;
                        // The comma count is the argument count minus one. For example, three
                        // argument names give "Name(,,)", while null or empty names give "Name()".
                        text = $"{func.FunctionName}({(func.ArgumentNames == null || func.ArgumentNames.Length == 0 ? string.Empty : new string(',', func.ArgumentNames.Length - 1))})";
                    }

                    else
                    {
                        var systemVarElement = dictEl as ElledorSystemVariableElement;
                        if (systemVarElement != null)
                        {
                            text = systemVarElement.Variable;
                        }

                        else
                        {
                            var formatElement = dictEl as ElledorFormatElement;
                            if (formatElement != null)
                            {
                                // IDENT is written literally as the value placeholder.
                                text = $"Format(\"{formatElement.Format.NativeFormatString}\", IDENT)";
                            }

                            else
                            {
                                // A business object under any other build type, an unknown element
                                // type, or a null element inserts nothing.
                                var businessElement = dictEl as ElledorBusinessObjectElement;
                                if (businessElement != null && _buildType == ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjectsWithoutDataColumns)
                                {
                                    text = businessElement.BusinessObject.GetFullName();
                                }
                                else return;
                            }
                        }
                    }
                }
            }

            // When set, DragMethod receives the dictionary object, the text and the image id, and
            // no braces are added.
            if (this.DragMethod != null)
            {
                this.DragMethod(dictEl.DictionaryObject, text, dictEl.ImageID);
            }

            else
            {
                // In locked mode the text goes into the shared box. Otherwise the target must be a
                // TextBox for the write to work.
                var control = this.showLockControl ? this.designerControl.specialLockedControl.textBoxValue : this.controlElement as TextBox;

                if (this.isExpression)
                {
                    // Expression fields wrap the text in braces, so a path Orders.Id becomes
                    // {Orders.Id}. add is true for drops, which append, and false for the OK
                    // button, which replaces.
                    text = "{" + text + "}";

                    if (add) control.Text += text;
                    else control.Text = text;
                }
                else
                {
                    // Non-expression fields always replace their content, without braces.
                    control.Text = text;
                }
            }
        }

        /// <summary>
        /// Only reached in locked mode, because Start subscribes it only when showLock is true.
        /// </summary>
        private void DictionaryAdditionalButtonClick(object sender, bool isButtonOK)
        {
            if (this.textBox != null)
            {
                // Copies the shared box back before Stop, so typed edits survive a cancel as well.
                this.textBox.Text = this.designerControl.specialLockedControl.textBoxValue.Text;
            }
            // Stop runs before the OK check. It clears the panel's data source but not this
            // helper's own field, which CheckDictElementAfterDragDrop still reads.
            this.Stop();
            if (!isButtonOK) return;
            // With no selection, dictEl is null and CheckDictElementAfterDragDrop returns without
            // inserting.
            var dictEl =
                (ElledorDictionaryElement) this.designerControl.DictionaryPanelService.dictGridView.SelectedItem;
            CheckDictElementAfterDragDrop(dictEl, false);
            // A second copy is needed, because the insertion above was written into the shared box
            // after the first copy.
            if (this.textBox != null) this.textBox.Text = this.designerControl.specialLockedControl.textBoxValue.Text;
            // Raised only after OK, with a null sender and null arguments.
            if (this.EditingComplete != null) this.EditingComplete(null, null);
        }

        /// <summary>
        /// Can also be called directly by the owner to end editing without inserting anything.
        /// </summary>
        public void Stop()
        {
            if (this.textBox != null)
            {
                this.designerControl.specialLockedControl.textBoxValue.Drop -= this.TextBoxDrop;
            }

            else
            {
                this.controlElement.AllowDrop = false;
                this.controlElement.Drop -= this.TextBoxDrop;
            }

            if (this.topAppBar != null)
            {
                this.topAppBar.IsEnabled = true;
                this.topAppBar.IsOpen = true;
            }

            // The panel is cleared and hidden whether or not locked mode was used.
            this.designerControl.DictionaryPanelService.SpecifiedDataSourceAndBusinessObject = null;
            this.designerControl.HideRootFlowPanel();

            if (this.showLockControl)
            {
                this.designerControl.DictionaryPanelService.AdditionalButtonClick -= this.DictionaryAdditionalButtonClick;
                this.designerControl.UnlockSpecialDesignerControl();
            }
        }

        /// <summary>
        /// The drag data carries the element's index in the service's elements list under the
        /// "DictDragElement" key. Drops in any other format are ignored.
        /// </summary>
        private async void TextBoxDrop(object sender, DragEventArgs e)
        {
            var data = e.Data.GetView();
            if (!data.Contains("DictDragElement")) return;
            // Set before the await, while the event is still being handled synchronously.
            e.Handled = true;
            int index = (int)await data.GetDataAsync("DictDragElement");
            ElledorDictionaryElement dictEl = this.designerControl.DictionaryPanelService.elements[index];
            // Drops always append, unlike the OK button.
            CheckDictElementAfterDragDrop(dictEl, true);
        }
        #endregion

        #region EditingComplete event
        public event System.EventHandler EditingComplete;
        #endregion
    }
}
#endregion
