/*
 * Describes a named variable through three code strings given at construction. ValueType and
 * ValueTypeNET parse the value-type code on every read. On first access it builds its key list
 * from the input-type code and a value map with one null entry per key, then caches both for the
 * object's lifetime.
 */
using System;
using System.Collections.Generic;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Formula.Model
{
  public class DataContainerVariable
  {
    private List<VariableKey> _keys;
    private Dictionary<KeyTypes, object> _Values;

    public DataContainerVariable(string cdName, string cdInputType, string cdValueType)
    {
      this.CdName = cdName;
      this.CdInputType = cdInputType;
      this.CdValueType = cdValueType;
    }

    public string CdInputType { get; private set; }

    public string CdName { get; private set; }

    public string CdValueType { get; private set; }

    public ValueTypes? ValueType
    {
      get
      {
        return this.CdValueType.AsValvaRexValue<ValueTypes>();
      }
    }

    public Type ValueTypeNET
    {
      get
      {
        // ValueTypeNET is null whenever the value-type code yields no ValueTypes value.
        if (this.ValueType.HasValue)
          return this.ValueType.Value.GetValueTypeNET();
        return null;
      }
    }

    public List<VariableKey> Keys
    {
      get
      {
        // The list is built only once; no member of the class changes CdInputType afterwards, so
        // the cached list stays in step with it.
        if (this._keys == null)
          this._keys = ModelVariablesKeyTypes.GetModelVariableListOfKey(this.CdInputType.AsValvaRexValueOrDefault<InputTypes>());
        return this._keys;
      }
    }

    public Dictionary<KeyTypes, object> Values
    {
      get
      {
        if (this._Values == null)
        {
          this._Values = new Dictionary<KeyTypes, object>();
          // Dictionary.Add throws if two keys share a KeyTypes value.
          foreach (VariableKey key in this.Keys)
            this._Values.Add(key.Key, null);
        }
        return this._Values;
      }
    }
  }
}
