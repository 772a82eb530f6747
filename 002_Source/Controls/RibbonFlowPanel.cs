/*
 * Content host that slides its content in from the right and back out by animating the X offset of
 * its own translate transform. Show places the new content, offsets it by the control's Width and
 * animates to zero; Hide animates back out to its width and collapses the panel. ShowPanel and
 * HidePanel are raised with null sender and arguments when each move ends.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace Stimulsoft.Controls.RT.Controls
{
	public sealed class RibbonFlowPanel : ContentControl
	{
		public static readonly DependencyProperty ErrorMessageProperty = DependencyProperty.Register(
				"ErrorMessage", typeof(string), typeof(RibbonFlowPanel), new PropertyMetadata(""));

		/// <summary>
		/// Defaults to collapsed, so no error text shows until this is set.
		/// </summary>
		public static readonly DependencyProperty ErrorMessageVisibilityProperty = DependencyProperty.Register(
					"ErrorMessageVisibility", typeof(Visibility), typeof(RibbonFlowPanel), new PropertyMetadata(Visibility.Collapsed));

		readonly TranslateTransform tt;
		/// <summary>
		/// Set as soon as Show or Hide is called, before any animation has finished, so it reports
		/// the requested state.
		/// </summary>
		bool isOpen;
		
		public RibbonFlowPanel()
		{
			tt = new TranslateTransform();
			RenderTransform = tt;
		}

		public event EventHandler ShowPanel;
		public event EventHandler HidePanel;

		public bool IsOpen
		{
			get { return isOpen; }
		}

		public string ErrorMessage
		{
			get { return (string)GetValue(ErrorMessageProperty); }
			set { SetValue(ErrorMessageProperty, value); }
		}

		public Visibility ErrorMessageVisibility
		{
			get { return (Visibility)GetValue(ErrorMessageVisibilityProperty); }
			set { SetValue(ErrorMessageVisibilityProperty, value); }
		}

		public void Show(FrameworkElement control)
		{
			tt.X = control.Width;

			Content = control;
			Visibility = Windows.UI.Xaml.Visibility.Visible;
			
			var animation = new DoubleAnimation
			{
				To = 0,
				EasingFunction = new CircleEase { EasingMode = EasingMode.EaseOut },
				Duration = TimeSpan.FromMilliseconds(400),
				BeginTime = TimeSpan.Zero
			};

			Storyboard.SetTarget(animation, tt);
			Storyboard.SetTargetProperty(animation, "X");

			var sb = new Storyboard();
			sb.Children.Add(animation);

			// ShowPanel fires only after the slide-in ends.
			sb.Completed += (param0, param1) =>
			{
				if (ShowPanel != null)
					ShowPanel(null, null);
			};

			isOpen = true;
			sb.Begin();
		}

		public void Hide(bool useAnimation)
		{
			if (useAnimation)
			{
				// Before layout ActualWidth is 0, so a fixed 500 is used as the slide distance.
				var targetWidth = ActualWidth == 0 ? 500 : ActualWidth;

				var animation = new DoubleAnimation
				{
					To = targetWidth,
					EasingFunction = new CircleEase { EasingMode = EasingMode.EaseOut },
					Duration = TimeSpan.FromMilliseconds(400),
					BeginTime = TimeSpan.Zero
				};

				Storyboard.SetTarget(animation, tt);
				Storyboard.SetTargetProperty(animation, "X");

				var sb = new Storyboard();

				// Collapsing waits for the animation to end so the slide-out stays visible.
				sb.Completed += (param0, param1) =>
				{
					Visibility = Windows.UI.Xaml.Visibility.Collapsed;
					InvokeHidePanel();
				};

				sb.Children.Add(animation);
				sb.Begin();
			}
			else
			{
				Visibility = Windows.UI.Xaml.Visibility.Collapsed;
				InvokeHidePanel();
			};

			isOpen = false;
		}

		void InvokeHidePanel()
		{
			if (HidePanel != null)
				HidePanel(null, null);
		}
	}
}
