// Stand-in for the report engine: the names of new components and pages: the name of their kind followed by the
// first number that no component or page of the report takes.
using System;

namespace Stimulsoft.Report.Components
{
    public static class ElledorNameCreation
    {
        #region Methods
        /// <summary>
        /// Returns the base of the name of a component of the given kind: its localized name without spaces.
        /// </summary>
        public static string GenerateName(ElledorReport report, string localizedName, Type type)
        {
            var name = string.IsNullOrEmpty(localizedName) ? type.Name.Replace("Elledor", string.Empty) : localizedName;
            return name.Replace(" ", string.Empty);
        }

        /// <summary>
        /// Returns the base of a name: the localized name, or the default name when there is none.
        /// </summary>
        public static string GenerateName(ElledorReport report, string localizedName, string defaultName)
        {
            return string.IsNullOrEmpty(localizedName) ? defaultName : localizedName.Replace(" ", string.Empty);
        }

        public static string GenerateName(ElledorComponent component)
        {
            return GenerateName(component.Report, component.LocalizedName, component.GetType());
        }

        /// <summary>
        /// Returns the base name followed by the first number from 1 that no component or page of the report takes.
        /// </summary>
        public static string CreateName(ElledorReport report, string baseName)
        {
            return CreateName(report, baseName, true, false, false);
        }

        /// <summary>
        /// Returns a name that no component or page of the report takes: the base name itself when it is free and
        /// no number is asked for, else the base name followed by the first free number from 1.
        /// </summary>
        public static string CreateName(ElledorReport report, string baseName, bool addNumber, bool removeIncorrectSymbols, bool forceAddNumber)
        {
            if (!addNumber && !forceAddNumber && !Exists(report, baseName)) return baseName;
            for (int index = 1; ; index++)
            {
                var name = baseName + index;
                if (!Exists(report, name)) return name;
            }
        }

        public static string CreatePageName(ElledorReport report, string baseName)
        {
            return CreateName(report, baseName);
        }

        private static bool Exists(ElledorReport report, string name)
        {
            if (report == null) return false;
            foreach (ElledorPage page in report.Pages)
            {
                if (page.Name == name) return true;
            }
            return report.GetComponentByName(name) != null;
        }
        #endregion
    }
}
