using System;
using System.ComponentModel;
using System.Text;
using System.Reflection;

namespace Stimulsoft.Base.Localization
{
	/// <summary>
	/// Enum converter Stimulsoft
	/// </summary>
    public class ElledorEnumConverter : TypeConverter
    {
		/// <summary>
		/// Type of enum
		/// </summary>
		private Type type = null;

		/// <summary>
		/// Creates a new instance of the class
		/// </summary>
		/// <param name="type">Type of enum</param>
		public ElledorEnumConverter(Type type)
        {
            this.type = type;
		}

		/// <summary>
		/// Converts the value from a string to an a enum
		/// </summary>
		/// <param name="value">The string value for conversion</param>
		/// <returns>Enum</returns>
		public override object ConvertFrom(object value)
		{
			if (value is string)
			{
				try
				{
					// Without a comma the string names one member, and the match ignores case.
					if (((string)value).IndexOf(',') == -1)
					{
						return Enum.Parse(type, (string)value, true);
					}
					else
					{
						// A comma marks a flags combination, and each name's value is ORed in. For
						// example, "Left, Top" gives Left|Top.
						long val = 0;

						string[] values = ((string)value).Split(',');
						foreach (string st in values)
						{
							// An unknown or empty name, such as the middle of "A,,B", throws and
							// ends in the catch below.
							val |= Convert.ToInt64(Enum.Parse(type, st, true));
						}
						return Enum.ToObject(type, val);
					}
				}
				catch
				{
					// Every parse failure surfaces as this one message key, and the inner
					// exception is not kept.
					throw new Exception("ConvertInvalidPrimitive");
				}
			}			
			return base.ConvertFrom(value);
		}

		/// <summary>
		/// Converts a value from an enum to a string
		/// </summary>
		/// <param name="value">The Enum value for conversion</param>
		/// <returns>String</returns>
		public override object ConvertTo(object value)
		{
			if (value != null)
			{
				#region Errors
				// Error: The value is not flag enum and does not correspond to the list of the enum
				if (!type.GetTypeInfo().IsDefined(typeof(FlagsAttribute), false) && !Enum.IsDefined(type, value)) throw new Exception("EnumConverterInvalidValue");
				#endregion

				string result = value.ToString();
				string resValue;

				// Enum.ToString joins flag names with ", ", so a comma means a combination.
				if (result.IndexOf(',') == -1)
				{
					// The resource key is the enum type name plus the member name, e.g. AlignLeft.
					// The raw name is returned when no translation exists.
					resValue = ElledorLocalization.Get("PropertyEnum", type.Name + result, false);
					if (resValue == null) return result;
					else return resValue;
				}
				else
				{					
					string[] values = result.Split(',');
					StringBuilder newResult = new StringBuilder();

                    string st;
                    string space;
                    foreach (string value1 in values)
                    {
                        st = value1;
                        // The separator goes only between items, never before the first.
                        space = newResult.Length != 0 ? ", " : string.Empty;

                        // Trim drops the space that ToString leaves after each comma.
                        resValue = ElledorLocalization.Get("PropertyEnum", type.Name + st.Trim(), false);
                        if (resValue != null)
                        {
                            newResult.Append(space);
                            newResult.Append(resValue);
                        }
                        else
                        {
                            newResult.Append(space);
                            newResult.Append(st.Trim());
                        }
                    }

                    return newResult.ToString();
				}
			}
			return base.ConvertTo(value);
		}
    }
}
