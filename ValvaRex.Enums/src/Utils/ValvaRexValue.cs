/*
 * Attribute storing one string per enum member; GetValvaRexValues collects those strings in member
 * order and leaves out members that lack one.
 */
using System;
using System.Collections.Generic;

namespace ValvaRex.Enums.Utils
{
    public class ValvaRexValue : Attribute
    {
        private string _value;
        public ValvaRexValue(string value)
        {
            this._value = value;
        }

        public string Value { get { return this._value; } }

        public static IEnumerable<string> GetValvaRexValues<TEnum>() where TEnum : struct
        {
            return EnumUtils.GetValues<TEnum, ValvaRexValue>(result => result.Value);
        }
    }
}
