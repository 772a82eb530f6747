/*
 * Holds one range entry for a dialog parameter: a lower bound, an upper bound and an optional
 * label, formatted for display as label[from-to].
 */
using System;
using System.Linq;

namespace Stimulsoft.Report.Viewer.RT.Parameters.Range
{
    internal class ElledorDialogInfoRange
    {
        #region Fields

        public object From;
        public object To;
        public string Value;

        #endregion

        #region Methods

        public override string ToString()
        {
            // A null label becomes empty, so From 1, To 5 with no label prints as [1-5].
            var value = this.Value ?? string.Empty;
            return string.Format("{0}[{1}-{2}]", value, this.From.ToString(), this.To.ToString());
        }

        #endregion
        public ElledorDialogInfoRange()
        {

        }

        public ElledorDialogInfoRange(object from, object to, string value)
        {
            this.From = from;
            this.To = to;
            this.Value = value;
        }
    }
}
