/*
 * Moves values between string-keyed dictionaries and typed objects. ToDynamic copies the pairs
 * into an ExpandoObject. FromDynamic creates T with its parameterless constructor and fills each
 * writable public property from the matching key. Enums are converted from integers, Guid from
 * strings, and all other values with Convert.ChangeType.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace ValvaRex.Workflows.Utils
{
    public static class DictionaryExtensions
    {
        public static dynamic ToDynamic(this Dictionary<string, object> dictionary)
        {
            IDictionary<string, object> eo = new ExpandoObject();
            // Adding to the ExpandoObject's dictionary view creates one dynamic member per key.
            foreach (KeyValuePair<string, object> kvp in dictionary)
                eo.Add(kvp);
            return eo;
        }

        public static T FromDynamic<T>(this IDictionary<string, object> dictionary)
        {
            var props = typeof(T).GetProperties().Where(x => x.CanWrite);

            T t = Activator.CreateInstance<T>();

            foreach (var sourceProperty in props)
            {
                // Keys match property names case-insensitively. Two keys that differ only in case,
                // such as "Id" and "id", make SingleOrDefault throw InvalidOperationException.
                // Properties with no matching key keep their default value.
                var sourceKey = dictionary.Keys.SingleOrDefault(x => x.Equals(sourceProperty.Name, StringComparison.OrdinalIgnoreCase));
                if (string.IsNullOrEmpty(sourceKey))
                {
                    continue;
                }

                var value = dictionary[sourceKey];

                // Use custom enum parsing.
                if (sourceProperty.PropertyType.IsEnum)
                {
                    var message = "Value {0} not allowed for property {1}.";
                    var intValue = -1;
                    // Enum values must be integers defined in the enum. With members at 0 and 1,
                    // "1" becomes that member, while "5" or "Red" raise ArgumentException.
                    if (!int.TryParse(Convert.ToString(value), out intValue))
                    {
                        throw new ArgumentException(string.Format(message, Convert.ToString(value), sourceKey));
                    }
                    var enumName = Enum.GetName(sourceProperty.PropertyType, intValue);
                    if (enumName == null)
                    {
                        throw new ArgumentException(string.Format(message, Convert.ToString(value), sourceKey));
                    }
                    value = Enum.Parse(sourceProperty.PropertyType, Convert.ToString(value));
                }
                // Use custom conversion to guid
                else if (sourceProperty.PropertyType == typeof(Guid) || sourceProperty.PropertyType == typeof(Guid?))
                {
                    if (value is string && value != null)
                    {
                        value = new Guid((string)value);
                    }
                }

                object convertedValue = null;
                try
                {
                    if (value != null)
                    {
                        // For a generic property type such as int?, the value is converted to the
                        // first type argument, int. A null value is assigned as null without
                        // conversion.
                        if (sourceProperty.PropertyType.IsGenericType)
                        {
                            convertedValue = Convert.ChangeType(value, sourceProperty.PropertyType.GetGenericArguments()[0]);
                        }
                        else
                        {
                            convertedValue = Convert.ChangeType(value, sourceProperty.PropertyType);
                        }
                    }
                }
                catch (InvalidCastException e)
                {
                    // An InvalidCastException, for example from a value that is not IConvertible
                    // (such as a list) going into an int property, is reported as an
                    // ArgumentException naming the value and key.
                    throw new ArgumentException(string.Format("Unable to assign value {0} to property {1}. {2}", Convert.ToString(value), sourceKey, e.Message));
                }
                catch (Exception e)
                {
                    throw e;
                }

                sourceProperty.SetValue(t, convertedValue);
            }
            
            return t;
        }
    }
}
