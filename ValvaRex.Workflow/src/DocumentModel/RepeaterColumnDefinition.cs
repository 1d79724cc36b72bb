/*
 * Describes one column of a repeater: its display name, CLR data type, visibility, input type,
 * variable id, key type and a quick-serial-number link flag. Three chained constructors fill in
 * defaults, so the shortest one gives KeyTypes.Value and no link. Every instance is read-only once
 * built.
 */
using System;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
	
	public class RepeaterColumnDefinition
	{
		string _name;
		Type _dataType;
		Boolean _isVisible;
		ModelVariable.InputTypes _inputType;
		long _idVariable;
		ModelVariable.KeyTypes _keyType;
		bool _LinkedToQuickSerialNumber;

		public string Name { get { return _name; } }
		public Type DataType { get { return _dataType; } }
		public Boolean IsVisible { get { return _isVisible; } }
		public ModelVariable.InputTypes InputType { get { return _inputType; } }
		public long IdVariable { get { return _idVariable; } }
		public ModelVariable.KeyTypes KeyType { get { return _keyType; } }
		public Boolean IsLinkedToQuickSerialNumber { get { return _LinkedToQuickSerialNumber; } }

		/// <summary>
		/// A column of a single-value kind, read under the Value key.
		/// </summary>
		public RepeaterColumnDefinition(string name, ModelVariable.InputTypes inputType, Type dataType, Boolean isVisible, long idVariable)
			: this(name, inputType, dataType, isVisible, idVariable, ModelVariable.KeyTypes.Value)
		{
		}

		/// <summary>
		/// Sets no quick-serial-number link; the full constructor below does all the field
		/// assignment.
		/// </summary>
		public RepeaterColumnDefinition(string name, ModelVariable.InputTypes inputType, Type dataType, Boolean isVisible, long idVariable, ModelVariable.KeyTypes keyType)
			: this(name, inputType, dataType, isVisible, idVariable, keyType, false)
		{
		}

		/// <summary>
		/// Stores the arguments unchanged. A null name is kept here, but RepeaterRow uses Name as a
		/// dictionary key, and that throws on null.
		/// </summary>
		public RepeaterColumnDefinition(string name, ModelVariable.InputTypes inputType, Type dataType, Boolean isVisible, long idVariable, ModelVariable.KeyTypes keyType, Boolean linkedToQuickSerialNumber)
		{
			_name = name;
			_dataType = dataType;
			_isVisible = isVisible;
			_inputType = inputType;
			_idVariable = idVariable;
			_keyType = keyType;
			_LinkedToQuickSerialNumber = linkedToQuickSerialNumber;
		}
	}
}
