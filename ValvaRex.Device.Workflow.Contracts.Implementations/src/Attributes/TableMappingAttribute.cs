/*
 * Attaches a single table name to a class; the attribute only stores the string.
 */
using System;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Attributes
{
	[AttributeUsage(AttributeTargets.Class)]
	public class TableMappingAttribute : Attribute
	{
		public string TableName { get; }

		public TableMappingAttribute(string tableName)
		{
			TableName = tableName;
		}
	}
}
