/*
 * Draws a cross-tab component on the design surface as a placeholder: a translucent green
 * rectangle with the component name centered on it. A single TranslateTransform, set as the grid's
 * RenderTransform, carries the position. UpdatePosition only moves it, UpdateClientRectangle moves
 * and resizes it, and UpdateContent rebuilds the children from the component's paint rectangle.
 */
#region Using directives

using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Windows.UI;
using Windows.UI.Xaml.Input;

using Stimulsoft.Controls;
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Base;
using Stimulsoft.Report.CrossTab;
using Stimulsoft.Base.Localization;
#endregion

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
    internal sealed class ElledorCrossTabVisual : Grid, IElledorDesignerVisualComponent
    {
        #region Fields
        private TextBlock labelName;        
        private Rectangle rectangle;

        /// <summary>
        /// Assigned once in the constructor, so changing its X and Y moves the visual without
        /// touching layout.
        /// </summary>
        private readonly TranslateTransform tt = new TranslateTransform();
        #endregion

        #region IElledorDesignerVisualComponent
        private readonly ElledorComponent comp;
        public ElledorComponent Component
        {
            get
            {
                return this.comp;
            }
        }


        public void UpdateHighlightState()
        {
        }


        public void UpdatePosition()
        {
            // The component must be an ElledorCrossTab; any other type makes this cast throw.
            ElledorCrossTab crossTab = (ElledorCrossTab)this.comp;
            RectangleD rect = ElledorRoundHelper.GetPaintRectangle(crossTab, crossTab.Border.IsDefault);

            this.tt.X = rect.X;
            this.tt.Y = rect.Y;
        }

        public void UpdateClientRectangle()
        {
            ElledorCrossTab crossTab = (ElledorCrossTab)this.comp;
            RectangleD rect = ElledorRoundHelper.GetPaintRectangle(crossTab, crossTab.Border.IsDefault);

            this.tt.X = rect.X;
            this.tt.Y = rect.Y;

            this.Width = rect.Width;
            this.Height = rect.Height;
        }
        #endregion
        
        #region Methods
        public void UpdateContent(bool clear)
        {
            ElledorCrossTab crossTab = (ElledorCrossTab)this.comp;

            // With clear false, new children are added beside any existing ones; the constructor
            // passes false because the grid starts empty.
            if (clear) this.Children.Clear();

            this.labelName = new TextBlock();
            this.rectangle = new Rectangle();

            // The rectangle is added first so the name, added later, is drawn above it.
            this.Children.Add(this.rectangle);
            this.Children.Add(this.labelName);
            
            // Unlike the position methods, this passes false instead of the border's IsDefault
            // value.
            RectangleD rect = ElledorRoundHelper.GetPaintRectangle(crossTab, false);

            this.tt.X = rect.X;
            this.tt.Y = rect.Y;

            this.Width = rect.Width;
            this.Height = rect.Height;

            // An alpha of 100 out of 255 makes the fill about 39 percent opaque.
            this.rectangle.Fill = new SolidColorBrush(Windows.UI.Color.FromArgb(100, 153, 235, 27));
            this.rectangle.Stroke = Brushes.Black;
            this.rectangle.StrokeThickness = 1;

            this.labelName.Text = this.comp.Name;
            this.labelName.FontSize = 16;
            this.labelName.Foreground = new SolidColorBrush(Windows.UI.Colors.Gray);
            this.labelName.VerticalAlignment = VerticalAlignment.Center;
            this.labelName.HorizontalAlignment = HorizontalAlignment.Center;

            ElledorBorderHelper.SetNoBorder(this);
            // Runs after the children are added, so the conditions image is placed over the
            // rectangle and label.
            ElledorPaintVisualComponentHelper.DrawConditionsImage(this, this.comp.Conditions, false);
        }
        #endregion

        #region Constructors
        public ElledorCrossTabVisual(ElledorComponent comp)
        {
            this.comp = comp;
            this.RenderTransform = this.tt;
            this.UpdateContent(false);
        }
        #endregion
    }

}
