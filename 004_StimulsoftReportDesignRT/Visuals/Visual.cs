/*
 * Defines Canvas-based visuals: an empty page content canvas and an abstract base that nests child
 * visuals and is moved by a translate transform.
 */
using System.Collections.Generic;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Design.RT.Visuals
{
	internal sealed class ElledorPageContentVisual : Canvas
	{
		public ElledorPageContentVisual()
		{
		}
	}

    internal abstract class ElledorVisual : Canvas
    {
        /// <summary>
        /// This transform is the visual's RenderTransform, so Left and Top move it without changing
        /// its layout position.
        /// </summary>
        protected readonly TranslateTransform Tt;

        #region Properties

        public double Left
        {
            set { Tt.X = value; }
        }

        public double Top
        {
            set { Tt.Y = value; }
        }

        #endregion

        public void ClearVisuals()
        {
            // Children are removed from the front one at a time until none remain.
            while (Children.Count > 0)
            {
                var vis = (ElledorVisual)Children[0];
                Children.Remove(vis);
            }
        }

        public void AddVisual(ElledorVisual visual)
        {
            Children.Add(visual);
        }

        public void DeleteVisual(ElledorVisual visual)
        {
            Children.Remove(visual);
        }



        protected ElledorVisual()
        {
            Tt = new TranslateTransform();
            RenderTransform = Tt;
            // New visuals start at 300 by 300.
            Width = 300;
            Height = 300;
        }
    }
}
