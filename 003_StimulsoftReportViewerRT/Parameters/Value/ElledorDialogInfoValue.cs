/*
 * Pairs a key with an optional display label for a dialog parameter's value list.
 */
using System;

namespace Stimulsoft.Report.Viewer.RT.Parameters.Value
{
    class ElledorDialogInfoValue
    {

        #region Fields
        
        public object Key;
        public string Value;

        #endregion

        #region Methods

        public override string ToString()
        {
            // Falls back to the key's text when the label is null or empty, so key 3 with label ""
            // shows as 3.
            return String.IsNullOrEmpty(this.Value) ? this.Key.ToString() : this.Value;
        }

        #endregion
        public ElledorDialogInfoValue()
        {

        }

        public ElledorDialogInfoValue(object key, string value)
        {
            this.Key = key;
            this.Value = value;
        }
    }
}
