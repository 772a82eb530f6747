#if !__MOBILE__
using System;
using System.Text;
using Stimulsoft.Report.CodeDom;

namespace Stimulsoft.Report.Design.RT.Functions
{
    internal sealed class ElledorFunction
    {
        /// <summary>
        /// Name of function group.
        /// </summary>
        public readonly string GroupFunctionName;
        /// <summary>
        /// Name of function.
        /// </summary>
        public readonly string FunctionName;
        /// <summary>
        /// Description of function.
        /// </summary>
        public readonly string Description;
        /// <summary>
        /// Type of service.
        /// </summary>
        public readonly Type TypeOfFunction;
        /// <summary>
        /// Type of returned value.
        /// </summary>
        public readonly Type ReturnType;
        /// <summary>
        /// Description of returned value.
        /// </summary>
        public readonly string ReturnDescription;
        /// <summary>
        /// Types of arguments.
        /// </summary>
        public readonly Type[] ArgumentTypes;
        /// <summary>
        /// Name of arguments.
        /// </summary>
        public readonly string[] ArgumentNames;
        /// <summary>
        /// Descriptions of arguments.
        /// </summary>
        public readonly string[] ArgumentDescriptions;
        /// <summary>
        /// Returns a string, that represents the current object.
        /// </summary>
        /// <returns>String, that represents the current object.</returns>
        public override string ToString()
        {
            return FunctionName;
        }

        /// <summary>
        /// Returns a string, that represents the arguments and the returned type of the function.
        /// </summary>
        /// <returns>String, that represents the arguments and the returned type of the function.</returns>
        public string GetFunctionString()
        {
            var sb = new StringBuilder();
            sb.Append(" (");
            if (ArgumentTypes != null)
            {
                for (int index = 0; index < ArgumentTypes.Length; index++)
                {
                    var arg = ArgumentTypes[index];
                    sb.Append(arg.IsArray ? ArgumentNames[index] : ConvertTypeToString(arg));
                    if (index != ArgumentTypes.Length - 1) sb.Append(", ");
                }
            }
            sb.Append(")");
            if (ReturnType != typeof (void))
            {
                sb.Append(" : " + ConvertTypeToString(ReturnType));
            }
            return sb.ToString();
        }

        public string ConvertTypeToString(Type type)
        {
            var str = ElledorCodeDomSerializator.ConvertTypeToString(type, ElledorReportLanguageType.CSharp);
            if (string.IsNullOrEmpty(str)) return type.ToString();
            return str;
        }

        /// <summary>
        /// Gets or sets a flag which indicates that full names must be used. System.Math.Abs for example.
        /// </summary>
        public bool UseFullPath = true;

        /// <summary>
        /// Creates a new object of type ElledorFunction.
        /// </summary>
        /// <param name="groupFunctionName">Name of function group.</param>
        /// <param name="functionName">Name of function.</param>
        /// <param name="description">Description of function.</param>
        /// <param name="typeOfFunction">Type of service.</param>
        /// <param name="returnType">Type of returned value."</param>
        /// <param name="returnDescription">Description of returned value.</param>
        /// <param name="argumentTypes">Types of arguments.</param>
        /// <param name="argumentNames">Name of arguments.</param>
        /// <param name="argumentDescriptions">Descriptions of arguments.</param>
        public ElledorFunction(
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
            this.Description = description;
            this.ReturnDescription = returnDescription;
            this.GroupFunctionName = groupFunctionName;
            this.FunctionName = functionName;
            this.TypeOfFunction = typeOfFunction;
            this.ReturnType = returnType;
            this.ArgumentTypes = argumentTypes;
            this.ArgumentNames = argumentNames;
            this.ArgumentDescriptions = argumentDescriptions;

            if (argumentNames != null && argumentTypes != null && argumentNames.Length != argumentTypes.Length)
                throw new ArgumentException("Length of array 'argumentNames' must be equal to length of array 'argumentTypes'!");
        }
    }
}
#endif
