/*
 * Field-level attribute that names the database column a field maps to and whether it is a key;
 * IsKey stays false unless the two-argument constructor sets it.
 */
using System;

namespace TaltaTor.Core.Data
{
	[AttributeUsage(System.AttributeTargets.Field)]  
	public class BFieldAttribute : Attribute
	{
		private readonly string _DbFieldName;
		private readonly bool _IsKey = false;

		public BFieldAttribute(string DbFieldName)
		{
			_DbFieldName = DbFieldName;
		}

		public BFieldAttribute(string DbFieldName, bool isKey) {
			_DbFieldName = DbFieldName;
			_IsKey = isKey;
		}

		public string DbFieldName
		{
			get { return _DbFieldName; }
		}

		public bool IsKey
		{
			get {return _IsKey; }
		}
	}
}
