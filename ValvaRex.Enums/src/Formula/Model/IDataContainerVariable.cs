/*
 * Read-only view of one variable: its name and type codes, its value type as a nullable model enum
 * and as a .NET Type, its values by key type, and its keys.
 */
using System;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;
using System.Collections.Generic;

namespace ValvaRex.Enums.Formula.Model
{
	public interface IDataContainerVariable
	{
		string CdName { get; }
		string CdInputType { get; }
		string CdValueType { get; }
		ModelVariable.ValueTypes? ValueType { get; }
		Type ValueTypeNET { get; }
		Dictionary<ModelVariable.KeyTypes, Object> Values { get; }
		List<ModelVariable.VariableKey> Keys { get; }
	}
}
