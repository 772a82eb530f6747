/*
 * Shows a check box component in the designer as a Grid positioned by a TranslateTransform.
 * UpdateContent sets size and background and asks ElledorCheckBoxHelper to build the check mark
 * into a TextBlock. It then centers the mark, applies the border, adds the mark and finally the
 * conditions icon. UpdatePosition only moves the Grid, and UpdateClientRectangle moves and resizes
 * it.
 */
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Notifications;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.Helpers;
using ElledorCheckBox = Stimulsoft.Report.Components.ElledorCheckBox;

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
	internal sealed class ElledorCheckBoxVisual : Grid, IElledorDesignerVisualComponent
	{
		#region DependencyProperties
		private readonly ElledorComponent comp;
		
		public ElledorComponent Component
		{
			get
			{
				return comp;
			}
		}

		#endregion

		#region Fields
		private readonly TranslateTransform tt = new TranslateTransform();
		#endregion

        #region Methods
        /// <summary>
        /// Rebuilt on every UpdateContent call; it holds the check mark from the latest drawing.
        /// </summary>
        private TextBlock addCheck;

		public void UpdateHighlightState()
		{
		}

		public void UpdatePosition()
		{
			var checkBox = comp as ElledorCheckBox;

			RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(checkBox,
				checkBox.Border.IsDefault);
			tt.X = newRectangle.X;
			tt.Y = newRectangle.Y;
		}

		public void UpdateClientRectangle()
		{
			var checkBox = comp as ElledorCheckBox;

			RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(checkBox,
				checkBox.Border.IsDefault);
			tt.X = newRectangle.X;
			tt.Y = newRectangle.Y;

			this.Width = newRectangle.Width;
			this.Height = newRectangle.Height;
		}

		public void UpdateContent(bool clear)
		{
			var checkBox = comp as ElledorCheckBox;
			if (clear) Children.Clear();
			// A fresh TextBlock is made on each call, so a mark already in Children from an
			// earlier call is not reused.
			addCheck = new TextBlock();

			RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(checkBox,
				checkBox.Border.IsDefault);
			tt.X = newRectangle.X;
			tt.Y = newRectangle.Y;

			this.Width = newRectangle.Width;
			this.Height = newRectangle.Height;

            // A transparent solid brush becomes white at alpha 150, so the box stays visible on
            // the page.
            if (checkBox.Brush is ElledorSolidBrush && ((ElledorSolidBrush)checkBox.Brush).Color == Colors.Transparent)
                Background = new SolidColorBrush(Color.FromArgb(150, 255, 255, 255));
            else
                Background = checkBox.Brush.ToWinRTBrush();

			// The TextBlock is passed by ref, so the helper may hand back a different instance;
			// the alignment set below applies to whatever it returns.
			ElledorCheckBoxHelper.DrawCheckStyle(checkBox, newRectangle, 
				ref addCheck, true);
			
			addCheck.VerticalAlignment = VerticalAlignment.Center;
			addCheck.HorizontalAlignment = HorizontalAlignment.Center;

			if (checkBox.Border.Side != ElledorBorderSides.None)
			{
				ElledorBorderHelper.SetBorder(checkBox.Border, this, newRectangle, false);
			}
			else
			{
			    ElledorBorderHelper.SetNoBorder(this);
			}

			// The mark is added after the border is set up, so it is the last child before the
			// conditions icon.
			Children.Add(addCheck);

			ElledorPaintVisualComponentHelper.DrawConditionsImage(this, comp.Conditions, false);
		}
		#endregion
		
        #region ctor
		public ElledorCheckBoxVisual(ElledorComponent comp)
		{
			this.comp = comp;
			// The transform is installed first, and UpdateContent(false) then runs with no
			// children to clear.
			this.RenderTransform = tt;
			
            this.UpdateContent(false);
		}
        #endregion
	}
}
