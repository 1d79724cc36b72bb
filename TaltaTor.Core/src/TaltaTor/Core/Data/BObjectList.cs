/*
 * Helpers that fill lists or single BObject instances from query results, creating one instance
 * per row and letting it read its own columns. The sql-based methods query App.Instance.Db under
 * one shared static lock, so they run one at a time, and close the reader in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;

namespace TaltaTor.Core.Data
{
	public static class BObjectList
	{
		#region oVariables

		private static readonly object Lock = new object();

		#endregion

		public static void LoadFromDb<T>(this List<T> curr, DbDataReader r, Func<DbDataReader, Type> getTypeFunction = null)
			where T: BObject
		{

			// Existing items are discarded, and the reader is left open for the caller to close.
			curr.Clear();

			while (r.Read())
			{
				T item = default(T);

				if (getTypeFunction != null)
				{
					Type itemType = getTypeFunction(r);
					// The returned type must be T or derive from it, otherwise this cast throws;
					// this lets one query yield mixed subclasses.
					item = (T)Activator.CreateInstance(itemType);
				}
				else
				{
					item = Activator.CreateInstance<T>();
				}

				item.LoadFromDb(r);

				curr.Add(item);
			}
		}

		public static void LoadFromDb<T>(this List<T> curr, string sql) where T: BObject
		{
			lock (Lock)
			{
				DbDataReader r = App.Instance.Db.QueryReader(sql);

				try
				{
					LoadFromDb(curr, r);
				}
				finally
				{
					r.Close();
				}
			}
		}

		public static List<T> FromDb<T>(string sql, Func<DbDataReader, Type> getTypeFunction = null) where T: BObject
		{
			lock (Lock)
			{
				List<T> lst = new List<T>();
				// With SequentialAccess, each item's LoadFromDb has to read its columns in column
				// order.
				DbDataReader r = App.Instance.Db.QueryReader(sql, CommandBehavior.SequentialAccess);

				try
				{
					LoadFromDb<T>(lst, r, getTypeFunction);
				}
				finally
				{
					r.Close();
				}

				return lst;
			}
		}

		public static T ObjectFromDb<T>(string sql) where T: BObject
		{

			lock (Lock)
			{
				T res = default(T); // Nothing
				DbDataReader r = App.Instance.Db.QueryReader(sql, CommandBehavior.SingleRow);

				try
				{
					// When no row comes back, res stays default, so callers get null for a query
					// that matches nothing.
					if (r.Read())
					{
						res = (T)Activator.CreateInstance(typeof(T));
						res.LoadFromDb(r);
					}
				}
				finally
				{
					r.Close();
				}

				return res;
			}
		}

		public static bool IsNullValue(object v)
		{
			// Numbers and dates count as empty when they equal their type's MinValue, and a Guid
			// when it is Guid.Empty; bool is never empty and unlisted types throw.
			if (v is DBNull || v == null)
			{
				return true;
			}
			else if (v is string)
			{
				return string.IsNullOrEmpty(Convert.ToString(v));  // v == ""
			}
			else if (v is int)
			{
				return Convert.ToInt32(v) == int.MinValue;
			}
			else if (v is long)
			{
				return (long) v == long.MinValue;
			}
			else if (v is float)
			{
				return Convert.ToSingle(v) == float.MinValue;
			}
			else if (v is double)
			{
				return Convert.ToDouble(v) == double.MinValue;
			}
			else if (v is decimal)
			{
				return Convert.ToDecimal(v) == decimal.MinValue;
			}
			else if (v is bool)
			{
				return false;
			}
			else if (v is DateTime)
			{
				return (DateTime) v == DateTime.MinValue;
			}
			else if (v is Guid)
			{
				return ((Guid) v).Equals(Guid.Empty);
			}
			else if (v is byte[])
			{
				return v == null;
			}
			else if (v == null)
			{
				return true;
			}
			throw new GenericException("Invalid type in IsNullValue: " + v.GetType().Name, "$000 000 000 079");
		}
	}
}
