/*
 * Shows a popup editor where the user picks which border sides (left, top, right, bottom, all or
 * none) a condition applies to, with a sample border previewing the choice. Show builds one shared
 * control and a light-dismiss Popup on its first call, then loads the given side value into the
 * toggle buttons and preview, sizes the control and opens it beside the parent toggle button.
 * Clicks on the side buttons keep All and None in step and recompute currentSide. OK passes it to
 * the stored callback and closes; Cancel only closes. Collect drops the shared instance so the
 * next Show rebuilds it.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Design.RT.Editors
{
	internal sealed partial class ElledorConditionBorderSidesEditorControl : UserControl
	{
		#region Properties
		/// <summary>
		/// Shared instance reused by every Show until Collect clears it.
		/// </summary>
		private static ElledorConditionBorderSidesEditorControl DefaultConditionBorderSidesEditorControl;
		private static Popup popupWindow;
		/// <summary>
		/// Receives the chosen sides, and is called only from the OK handler.
		/// </summary>
		private CloseDelegate closeMethod;
		/// <summary>
		/// Working selection: set by each Show, then changed by the button clicks.
		/// </summary>
		ElledorConditionBorderSides currentSide;
		#endregion

		internal delegate void CloseDelegate(ElledorConditionBorderSides newSide);

		private ElledorConditionBorderSidesEditorControl()
		{
			this.InitializeComponent();
			this.Localize();
		}

		#region Methods
		private void Localize()
		{
            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
		}

		public static void Collect()
		{
			if (DefaultConditionBorderSidesEditorControl != null)
			{
				// LocalizationChanged is reached through the type name, so its handler list would
				// keep the dropped instance alive and keep calling Localize on it.
				ElledorLocalization.LocalizationChanged -= DefaultConditionBorderSidesEditorControl.ThisLocalizationChanged;

                DefaultConditionBorderSidesEditorControl = null;
				// Cleared along with the control, because the popup's Child is the old instance
				// and the next Show must create both again.
				popupWindow = null;
			}
		}

        public static void Show(ElledorEditorToggleButton parent, ElledorConditionBorderSides side, CloseDelegate method)
		{

			// Handlers are attached only when the instance is created, so repeated Show calls do
			// not add duplicate subscriptions.
			if (DefaultConditionBorderSidesEditorControl == null)
			{
				DefaultConditionBorderSidesEditorControl = new ElledorConditionBorderSidesEditorControl();

				popupWindow = new Popup
				                  {
                                          ChildTransitions = new TransitionCollection
				                                                 {
				                                                     new EntranceThemeTransition()
				                                                 },
				                                                 IsLightDismissEnabled = true,
                                                                 Child = DefaultConditionBorderSidesEditorControl
				                  };

				popupWindow.Closed += DefaultConditionBorderSidesEditorControl.PopupWindowClosed;

				ElledorLocalization.LocalizationChanged += DefaultConditionBorderSidesEditorControl.ThisLocalizationChanged;
			}

			DefaultConditionBorderSidesEditorControl.currentSide = side;
			DefaultConditionBorderSidesEditorControl.closeMethod = method;
			// Kept so that PopupWindowClosed can uncheck the button that opened the popup.
			DefaultConditionBorderSidesEditorControl.currentBorderButton = parent;
			DefaultConditionBorderSidesEditorControl.ApplyNewButtonState();
			DefaultConditionBorderSidesEditorControl.UpdateBorder();
            var rect = ElledorGlobalHelper.GetElementRect(parent);
            // Sets a minimum width: a 200-wide parent gives 280, while a 350-wide parent gives
            // 350.
            double width = rect.Width > 280 ? rect.Width : 280;
            DefaultConditionBorderSidesEditorControl.Width = width;

			ElledorPopupHelper.ShowPopup(popupWindow, parent, DefaultConditionBorderSidesEditorControl);
			popupWindow.IsOpen = true;
		}
        ElledorEditorToggleButton currentBorderButton;
		private void ApplyNewButtonState()
		{
            // All and None compare the whole value, so Left|Top checks neither of them; the side
            // buttons below each test a single flag.
            buttonAll.IsChecked = currentSide == ElledorConditionBorderSides.All;
            buttonNone.IsChecked = currentSide == ElledorConditionBorderSides.None;
		    buttonLeft.IsChecked = (currentSide & ElledorConditionBorderSides.Left) != ElledorConditionBorderSides.None;
            buttonTop.IsChecked = (currentSide & ElledorConditionBorderSides.Top) != ElledorConditionBorderSides.None;
            buttonRight.IsChecked = (currentSide & ElledorConditionBorderSides.Right) != ElledorConditionBorderSides.None;
            buttonBottom.IsChecked = (currentSide & ElledorConditionBorderSides.Bottom) != ElledorConditionBorderSides.None;
		}

	    private void UpdateBorder()
	    {
	        // Each selected flag becomes a 1-pixel edge, so Left|Bottom gives Thickness(1,0,0,1).
	        var left = (currentSide & ElledorConditionBorderSides.Left) != ElledorConditionBorderSides.None ? 1 : 0;
	        var top = (currentSide & ElledorConditionBorderSides.Top) != ElledorConditionBorderSides.None ? 1 : 0;
	        var right = (currentSide & ElledorConditionBorderSides.Right) != ElledorConditionBorderSides.None ? 1 : 0;
            var bottom = (currentSide & ElledorConditionBorderSides.Bottom) != ElledorConditionBorderSides.None ? 1 : 0;
            borderSample.BorderThickness = new Thickness(left, top, right, bottom);
	    }
	    
	    /// <summary>
	    /// All and None take priority over the individual sides, so this depends on CheckSides
	    /// having synced them first.
	    /// </summary>
	    private void SetBorderSide()
	    {
	        if (buttonAll.IsChecked == true)
	        {
	            currentSide = ElledorConditionBorderSides.All;
	        }
	        else if (buttonNone.IsChecked == true)
	        {
	            currentSide = ElledorConditionBorderSides.None;
	        }
	        else
	        {
                // Builds the value only from the checked side buttons, starting from None.
                var newSide = ElledorConditionBorderSides.None;
                if (buttonLeft.IsChecked == true) newSide ^= ElledorConditionBorderSides.Left;
                if (buttonTop.IsChecked == true) newSide ^= ElledorConditionBorderSides.Top;
                if (buttonRight.IsChecked == true) newSide ^= ElledorConditionBorderSides.Right;
                if (buttonBottom.IsChecked == true) newSide ^= ElledorConditionBorderSides.Bottom;
                currentSide = newSide;
	        }
	    }

		/// <summary>
		/// All becomes checked only when all four sides are checked, and None only when all four
		/// are unchecked. A mixed selection leaves both unchecked.
		/// </summary>
		private void CheckSides()
		{
			if (buttonLeft.IsChecked == true && buttonTop.IsChecked == true && buttonRight.IsChecked == true && buttonBottom.IsChecked == true)
				buttonAll.IsChecked = true;
			else
				buttonAll.IsChecked = false;

			if (buttonLeft.IsChecked == false && buttonTop.IsChecked == false && buttonRight.IsChecked == false && buttonBottom.IsChecked == false)
				buttonNone.IsChecked = true;
			else
				buttonNone.IsChecked = false;
		}
		#endregion

		#region Handlers.Events
		private void ThisLocalizationChanged(object sender, EventArgs e)
		{
			this.Localize();
		}
		

		private void ButtonAllClick(object sender, RoutedEventArgs e)
		{
			// A null IsChecked counts as checked here. Clicking All off leaves the sides and
			// currentSide unchanged.
			if (buttonAll.IsChecked != false)
			{
				buttonLeft.IsChecked = true;
				buttonTop.IsChecked = true;
				buttonRight.IsChecked = true;
				buttonBottom.IsChecked = true;
				buttonNone.IsChecked = false;
			    currentSide = ElledorConditionBorderSides.All;
				UpdateBorder();
			}
		}

		/// <summary>
		/// Shared handler for the four side buttons. CheckSides must run before SetBorderSide, or a
		/// stale All or None state would override the side flags.
		/// </summary>
		private void ButtonLTRBClick(object sender, RoutedEventArgs e)
		{
			this.CheckSides();
			SetBorderSide();
			UpdateBorder();
		}

		private void ButtonNoneClick(object sender, RoutedEventArgs e)
		{
			if (buttonNone.IsChecked != false)
			{
				buttonLeft.IsChecked = false;
				buttonTop.IsChecked = false;
				buttonRight.IsChecked = false;
				buttonBottom.IsChecked = false;
				buttonAll.IsChecked = false;
			    currentSide = ElledorConditionBorderSides.None;
				UpdateBorder();
			}
		}
		
		private void PopupWindowClosed(object sender, object e)
		{
			  // Runs whether the popup closes through OK, Cancel or light dismiss.
			  currentBorderButton.IsChecked = false;
		}

		private void ButtonOKClick(object sender, RoutedEventArgs e)
		{
            // The callback runs before closing. Cancel and light dismiss skip it, so the caller's
            // value stays as it was.
            closeMethod(currentSide);
			popupWindow.IsOpen = false;
		}

		private void ButtonCancelClick(object sender, RoutedEventArgs e)
		{
			popupWindow.IsOpen = false;
		}
		#endregion
	}
}
