// Stand-in for the report engine's helper library (Stimulsoft.Helper.RT): the input scopes of text boxes.
using Windows.UI.Xaml.Input;

namespace Stimulsoft.Helper.RT.Helpers
{
    public static class ElledorInputScopeHelpers
    {
        #region Properties
        /// <summary>
        /// Gets a new input scope for numbers (the touch keyboard shows digits).
        /// </summary>
        public static InputScope Number
        {
            get
            {
                var scope = new InputScope();
                scope.Names.Add(new InputScopeName(InputScopeNameValue.Number));
                return scope;
            }
        }
        #endregion
    }
}
