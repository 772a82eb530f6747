// Stand-in for the report engine: names made valid for components, variables and columns.
using System.Text;

namespace Stimulsoft.Report
{
    public static class ElledorNameValidator
    {
        #region Methods
        /// <summary>
        /// Returns a valid name: each character that is not a letter, a digit or '_' becomes '_', and a name that is
        /// empty or starts with a digit gets a '_' first.
        /// </summary>
        public static string CorrectName(string name)
        {
            var sb = new StringBuilder();
            foreach (char c in name ?? string.Empty)
                sb.Append(char.IsLetterOrDigit(c) || c == '_' ? c : '_');
            if (sb.Length == 0 || char.IsDigit(sb[0])) sb.Insert(0, '_');
            return sb.ToString();
        }

        /// <summary>
        /// Makes the name that a builder holds valid.
        /// </summary>
        public static void CorrectName(ref StringBuilder name)
        {
            name = new StringBuilder(CorrectName(name.ToString()));
        }
        #endregion
    }
}
