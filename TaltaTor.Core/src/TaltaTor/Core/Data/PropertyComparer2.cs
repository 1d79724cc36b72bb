/*
 * Compares two objects of the same type by a comma-separated list of public field or property
 * names, each optionally followed by asc or desc, for sorts that take an IComparer. Compare walks
 * the keys in order and returns the first non-zero result from CompareField, which reads the
 * member by reflection and orders values through IComparable.
 */
using System;
using System.Collections;
using System.Reflection;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.VB;

namespace TaltaTor.Core.Data
{
	//Class: PropertyComparer2
	public class PropertyComparer2 : IComparer
	{
		//fields to sort on
		private string m_SortString;

		//Constructor; set the string which holds the sort fields
		public PropertyComparer2(string SortString)
		{
			m_SortString = SortString;
		}

		public int Compare(object x, object y) //interface implementation
		{
			string strFld;
			int intComp;

			if (m_SortString == null)
				throw new GenericException("PropertyComparer2.Compare: SortString is null", "$000 000 000 082");

			// The sort string is parsed again on every call; for "Name desc, Age" the keys are
			// Name descending, then Age ascending.
			m_SortString = m_SortString.Trim();

			var strFields = m_SortString.Split(Convert.ToChar(","), StringSplitOptions.None);

			for (int i = 0; i <= (strFields.Length - 1); i++)
			{
				strFld = strFields[i].Trim();

				// The text after the last space is the direction; any word other than asc or desc,
				// compared case-insensitively, throws.
				int pos = strFld.LastIndexOf(" ");

				var strPropName = default(string);
				var bolRevSort = default(bool);

				if (pos == -1)
				{
					strPropName = strFld;
					bolRevSort = false;
				}
				else
				{
					strPropName = strFld.Substring(0, pos);
					var strRevSort = strFld.Substring(pos + 1).Trim().ToLower();

					if (strRevSort == "desc")
						bolRevSort = true;
					else if (strRevSort == "asc")
						bolRevSort = false;
					else
						throw new GenericException("Invalid SortString: " + m_SortString, "$000 000 000 083");
				}
				intComp = CompareField(x, y, strPropName, bolRevSort);

				if (intComp != 0)
					return intComp;
			}
			return 0;
		}

		//Method: Compare two properties that may be different types
		//reverseOrder = True if Desired to Compare in reverse order
		private int CompareField(object x, object y, string propName, bool reverseOrder)
		{
			//- 1 if we desire to reverse the order
			int intReverse = Convert.ToInt32(reverseOrder ? -1 : 1);
			//same as opposite of  intReverse
			int intOReverse =  -intReverse;

			// Null objects sort before non-null ones in ascending order and after them in
			// descending order; null member values below follow the same rule.
			if ((x == null) & (y == null))
			{
				return 0;
			}
			else if ((x == null) & (y != null))
			{
				return intOReverse;
			}
			else if ((x != null) & (y == null))
			{
				return intReverse;
			}
			else if (x == y)
			{
				return 0;
			}
			else if (x.GetType() != y.GetType())
			{
				throw new GenericException("Unable to comapre " + x.GetType().ToString() + " and " + y.GetType().ToString(), "$000 000 000 084");
			}

			object oProp1F;
			object oProp2F;
			FieldInfo tmpField;

			oProp1F = null;
			oProp2F = null;

			// A public instance field with this name is used in preference to a property of the
			// same name.
			tmpField = x.GetType().GetField(propName, BindingFlags.GetField | BindingFlags.Public | BindingFlags.Instance);

			if ((tmpField) != null)
			{
				oProp1F = tmpField.GetValue(x);
				oProp2F = tmpField.GetValue(y);
			}
			else
			{
				var myProp1 = x.GetType().GetProperty(propName);

				if (myProp1 == null)
					throw new GenericException("Property " + propName + " not found", "$000 000 000 085");

				oProp1F = myProp1.GetValue(x, null);
				oProp2F = myProp1.GetValue(y, null);
			}

			// Values that StrictOnConvert.Equals reports as equal give 0 before any null or
			// ordering check.
			if (StrictOnConvert.Equals(oProp1F, oProp2F))
			{
				return 0;
			}

			if ((oProp1F == null))
			{
				return intOReverse;
			}
			else if ((oProp2F == null))
			{
				return intReverse;
			}

			if (oProp1F is IComparable)
			{
				// The CompareTo sign is reduced to ±1 and flipped for descending: x.Age 30 and
				// y.Age 20 with desc gives -1, putting x first.
				if (((IComparable)oProp1F).CompareTo(oProp2F) < 0)
				{
					return intOReverse;
				}
				else if (((IComparable)oProp1F).CompareTo(oProp2F) > 0)
				{
					return intReverse;
				}
				return 0;
			}
			// This is reached when the value does not implement IComparable.
			throw new NotSupportedException("Error during comparison");


		} //end Method CompareField
    }
}
