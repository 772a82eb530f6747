// Stand-in for the report engine: the orders the designer puts the bands of a container in after a move.
using System.Collections.Generic;
using System.Linq;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorComponentsCollection
    {
        #region Methods
        /// <summary>
        /// Puts the bands in the order of their tops (the other components keep their places).
        /// </summary>
        public void SortBandsByTopPosition()
        {
            this.SortBands(this.OfType<ElledorBand>().OrderBy(b => b.Top).ToList());
        }

        /// <summary>
        /// Puts the bands in the order of their lefts (the other components keep their places).
        /// </summary>
        public void SortBandsByLeftPosition()
        {
            this.SortBands(this.OfType<ElledorBand>().OrderBy(b => b.Left).ToList());
        }

        private void SortBands(List<ElledorBand> bands)
        {
            int next = 0;
            for (int index = 0; index < this.Count; index++)
            {
                if (this[index] is ElledorBand) this.Items[index] = bands[next++];
            }
        }
        #endregion
    }
}
