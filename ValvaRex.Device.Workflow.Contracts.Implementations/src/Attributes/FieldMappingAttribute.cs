/*
 * Holds a field name for a property and, only when built with four arguments, three further
 * child-table names; it stores them and does nothing else.
 */
using System;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class FieldMappingAttribute : Attribute
	{
		public string FieldName { get; }

		public string? ForeignRelationChildTableName { get; }

		public string? ForeignRelationChildField { get; }

		public string? ChildTableMappedField { get; }

		public FieldMappingAttribute(string dbFieldName)
		{
			FieldName = dbFieldName;
		}

		/// <summary>
		/// The first argument fills FieldName, as in the one-argument form, where these three stay
		/// null.
		/// </summary>
		public FieldMappingAttribute(string foreignRelationReferenceField, string foreignRelationChildTableName, string foreignRelationChildField, string childTableMappedField)
		{
			FieldName = foreignRelationReferenceField;
			ForeignRelationChildTableName = foreignRelationChildTableName;
			ForeignRelationChildField = foreignRelationChildField;
			ChildTableMappedField = childTableMappedField;
		}
	}
}
