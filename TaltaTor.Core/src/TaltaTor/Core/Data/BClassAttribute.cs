/*
 * Class-level attribute that records the database table a class maps to and an optional default
 * format, both set only by the constructors and exposed read-only.
 */
using System;

namespace TaltaTor.Core.Data
{
	[AttributeUsage(System.AttributeTargets.Class)]  
	public class BClassAttribute : Attribute
	{
		private string _DbTableName;
		private string _DefaultFormat;

		public BClassAttribute(string DbTableName)
		{
			_DbTableName = DbTableName;
		}

		public BClassAttribute(string DbTableName, string DefaultFormat) {
			_DbTableName = DbTableName;
			_DefaultFormat = DefaultFormat;
		}

		public string DbTableName
		{
			get { return _DbTableName; }
		}

		public string DefaultFormat
		{
			get { return _DefaultFormat; }
		}

	}
}
