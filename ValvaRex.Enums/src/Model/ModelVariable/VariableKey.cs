/*
 * Constructors fix the stored strings and enums, and the private setters are only used there. The
 * enum views parse the strings on first read and cache them in nullable fields. The .NET type is
 * looked up anew on every read. Equality and hashing both use only Key.
 */
using System;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    public class VariableKey
    {
        public VariableKey(string InputType, VariableKeyType KeyType, KeyTypes Key)
        {
            this.InputType = InputType;
            this.KeyType = KeyType;
            this.Key = Key;
        }

        public VariableKey(string InputType, VariableKeyType KeyType, KeyTypes Key, string ValueType)
        {
            this.InputType = InputType;
            this.KeyType = KeyType;
            this.Key = Key;
            this.ValueType = ValueType;
        }

        public VariableKeyType KeyType { get; private set; }

        public KeyTypes Key { get; private set; }

        public string InputType { get; private set; }

        private InputTypes? inputTypeEnum;

        public InputTypes InputTypeEnum
        {
            get
            {
                if (!inputTypeEnum.HasValue)
                {
                    // Parsing runs only while the nullable cache is empty; InputType never changes
                    // after construction, so the cached value cannot go stale.
                    inputTypeEnum = InputType.AsValvaRexValueOrDefault<InputTypes>();
                }

                return inputTypeEnum.Value;
            }
        }

        public string ValueType { get; private set; }

        private ValueTypes? valueTypeEnum;

        public ValueTypes ValueTypeEnum
        {
            get
            {
                if (!valueTypeEnum.HasValue)
                {
                    valueTypeEnum = ValueType.AsValvaRexValueOrDefault<ValueTypes>();
                }

                return valueTypeEnum.Value;
            }
        }

        public Type ValueTypeNET
        {
            get
            {
                // The first constructor leaves ValueType null, which yields null here without
                // calling the utility.
                if (ValueType != null)
                {
                    return ValueTypesUtils.GetValueTypeNET(ValueType);
                }

                return null;
            }
        }

        public static bool operator != (VariableKey a, VariableKey b) => !(a==b); 
        
        public static bool operator ==(VariableKey a, VariableKey b)
        {
            if (object.ReferenceEquals(a, b))
            {
                return true;
            }

            // Casting to object compares against null without re-entering this operator, which
            // would recurse.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }

        public override bool Equals(object obj)
        {
            // InputType, KeyType and ValueType are ignored, so keys differing only in those are
            // equal; GetHashCode hashes Key alone to stay consistent.
            return obj is VariableKey key && key.Key == Key;
        }

        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }
    }
}
