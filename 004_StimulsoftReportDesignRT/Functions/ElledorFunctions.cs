#if !__MOBILE__
using System;
using System.Collections.Generic;

namespace Stimulsoft.Report.Design.RT.Functions
{
    internal static class ElledorFunctions
    {
        internal static Dictionary<string, List<ElledorFunction>> functions = new Dictionary<string, List<ElledorFunction>>();

        public static List<ElledorFunction> GetFunctionsByCategory(string category)
        {
            return functions[category];
        }

        internal static ElledorFunction AddFunction(
            string category,
            string groupFunctionName,
            string functionName,
            string description,
            Type typeOfFunction,
            Type returnType,
            string returnDescription,
            Type[] argumentTypes,
            string[] argumentNames,
            string[] argumentDescriptions)
        {
            // If function group name is not defined, then group name is function name
            if (string.IsNullOrEmpty(groupFunctionName)) groupFunctionName = functionName;

            var func = new ElledorFunction(groupFunctionName, functionName, description, typeOfFunction, returnType, returnDescription, argumentTypes, argumentNames, argumentDescriptions);

            List<ElledorFunction> list;
            if (functions.ContainsKey(category)) list = functions[category];
            else
            {
                list = new List<ElledorFunction>();
                functions[category] = list;
            }

            list.Add(func);

            return func;
        }
    }
}
#endif
