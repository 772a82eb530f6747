// Stand-in for the report engine: registers the text formats that the designer lists.
using System.Runtime.CompilerServices;
using Stimulsoft.Base;
using Stimulsoft.Base.Services;

namespace Stimulsoft.Report.Components.TextFormats
{
    internal static class ElledorFormatServiceRegistration
    {
        [ModuleInitializer]
        internal static void Register()
        {
            foreach (var type in new[] { ElledorLoadServiceType.Text, ElledorLoadServiceType.CustomTextFormats })
            {
                ElledorConfig.AddService(type, new ElledorGeneralFormatService());
                ElledorConfig.AddService(type, new ElledorNumberFormatService());
                ElledorConfig.AddService(type, new ElledorCurrencyFormatService());
                ElledorConfig.AddService(type, new ElledorDateFormatService());
                ElledorConfig.AddService(type, new ElledorTimeFormatService());
                ElledorConfig.AddService(type, new ElledorPercentageFormatService());
                ElledorConfig.AddService(type, new ElledorBooleanFormatService());
                ElledorConfig.AddService(type, new ElledorCustomFormatService());
            }
        }
    }
}
