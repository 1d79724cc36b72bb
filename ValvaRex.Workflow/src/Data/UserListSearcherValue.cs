/*
 * Holds an immutable set of sixteen optional search values: a code, then three each of text,
 * double, int, date and bool. ToDictionary turns only the non-null values into a map keyed by the
 * UserListSearcherFields enum, so callers get just the filled fields. Equality compares all
 * sixteen values, and the == and != operators go through the same typed Equals, so every way of
 * comparing gives the same answer.
 */
using System;
using System.Collections.Generic;

namespace ValvaRex.Workflow.Data {
	/// <summary>
	/// The properties have getters only, so they are fixed once a constructor returns; this is what
	/// lets instances be compared and hashed by value.
	/// </summary>
	public class UserListSearcherValue : IEquatable<UserListSearcherValue> {
		public string Code { get; }
		public string Text1 { get; }
		public string Text2 { get; }
		public string Text3 { get; }

		public double? Numeric1 { get; }
		public double? Numeric2 { get; }
		public double? Numeric3 { get; }

		public int? Integer1 { get; }
		public int? Integer2 { get; }
		public int? Integer3 { get; }

		public DateTime? Date1 { get; }
		public DateTime? Date2 { get; }
		public DateTime? Date3 { get; }

		public bool? Bit1 { get; }
		public bool? Bit2 { get; }
		public bool? Bit3 { get; }

		/// <summary>
		/// Arguments are stored as given, with no checks; a null means the field is not filled and
		/// is left out of ToDictionary.
		/// </summary>
		public UserListSearcherValue(string code, string text1, string text2, string text3, double? numeric1, double? numeric2, double? numeric3, int? integer1, int? integer2, int? integer3, DateTime? date1, DateTime? date2, DateTime? date3, bool? bit1, bool? bit2, bool? bit3) {
			Code = code;
			Text1 = text1;
			Text2 = text2;
			Text3 = text3;
			Numeric1 = numeric1;
			Numeric2 = numeric2;
			Numeric3 = numeric3;
			Integer1 = integer1;
			Integer2 = integer2;
			Integer3 = integer3;
			Date1 = date1;
			Date2 = date2;
			Date3 = date3;
			Bit1 = bit1;
			Bit2 = bit2;
			Bit3 = bit3;
		}

		/// <summary>
		/// Leaves every property null, and since none can be set later, such an instance always
		/// yields an empty map and equals any other all-null instance.
		/// </summary>
		public UserListSearcherValue() {
		}

		/// <summary>
		/// Each key is added at most once, so Add cannot throw on a duplicate. A nullable that
		/// holds a value is boxed as its underlying type, so Numeric1 = 2.5 is stored as a boxed
		/// double 2.5, not as a nullable.
		/// </summary>
		public IDictionary<Enums.Model.ModelVariable.UserListSearcherFields, object> ToDictionary() {
			var retVal = new Dictionary<Enums.Model.ModelVariable.UserListSearcherFields, object>();
			if(Code != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Code, Code);
			}
			if(Text1 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Text1, Text1);
			}
			if(Text2 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Text2, Text2);
			}
			if(Text3 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Text3, Text3);
			}
			if(Numeric1 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Numeric1, Numeric1);
			}
			if(Numeric2 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Numeric2, Numeric2);
			}
			if(Numeric3 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Numeric3, Numeric3);
			}
			if(Integer1 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Integer1, Integer1);
			}
			if(Integer2 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Integer2, Integer2);
			}
			if(Integer3 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Integer3, Integer3);
			}
			if(Date1 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Date1, Date1);
			}
			if(Date2 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Date2, Date2);
			}
			if(Date3 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Date3, Date3);
			}
			if(Bit1 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Bit1, Bit1);
			}
			if(Bit2 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Bit2, Bit2);
			}
			if(Bit3 != null) {
				retVal.Add(Enums.Model.ModelVariable.UserListSearcherFields.Bit3, Bit3);
			}
			return retVal;
		}
		#region Equals + Hashcode

		/// <summary>
		/// Strings compare by ordinal content, and nullable values are equal when both are null or
		/// both hold equal values. DateTime equality looks only at ticks, so two dates with the
		/// same ticks but a different Kind count as equal.
		/// </summary>
		public bool Equals(UserListSearcherValue other) {
			if(other == null) {
				return false;
			}

			return this.Code == other.Code
				&& this.Text1 == other.Text1
				&& this.Text2 == other.Text2
				&& this.Text3 == other.Text3

				&& this.Numeric1 == other.Numeric1
				&& this.Numeric2 == other.Numeric2
				&& this.Numeric3 == other.Numeric3

				&& this.Integer1 == other.Integer1
				&& this.Integer2 == other.Integer2
				&& this.Integer3 == other.Integer3

				&& this.Date1 == other.Date1
				&& this.Date2 == other.Date2
				&& this.Date3 == other.Date3

				&& this.Bit1 == other.Bit1
				&& this.Bit2 == other.Bit2
				&& this.Bit3 == other.Bit3;
		}

		/// <summary>
		/// Any object that is not this type becomes null through the as cast and so compares
		/// unequal.
		/// </summary>
		public override bool Equals(object obj) {
			return this.Equals(obj as UserListSearcherValue);
		}

		/// <summary>
		/// Unchecked lets the running hash wrap on overflow instead of throwing in a checked build.
		/// Multiplication binds tighter than XOR, so each step is (hash * 298) ^ fieldHash.
		/// </summary>
		public override int GetHashCode() {
			unchecked {
				int hash = this.Code?.GetHashCode() ?? 0;
				hash = (hash * 298 ^ this.Text1?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Text2?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Text3?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Numeric1?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Numeric2?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Numeric3?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Integer1?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Integer2?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Integer3?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Date1?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Date2?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Date3?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Bit1?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Bit2?.GetHashCode()) ?? 0;
				hash = (hash * 298 ^ this.Bit3?.GetHashCode()) ?? 0;

				return hash;
			}
		}

		/// <summary>
		/// Casting to object forces plain reference null checks; writing a == null directly would
		/// call this operator again and recurse without end.
		/// </summary>
		public static bool operator ==(UserListSearcherValue a, UserListSearcherValue b) {
			// If both are null, return true.
			if(((object) a == null) && ((object) b == null)) {
				return true;
			}

			// If one is null, but not both, return false.
			if(((object) a == null) || ((object) b == null)) {
				return false;
			}

			return a.Equals(b);
		}

		/// <summary>
		/// Defined through == so the two operators can never disagree.
		/// </summary>
		public static bool operator !=(UserListSearcherValue left, UserListSearcherValue right) {
			return !(left == right);
		}
		#endregion
	}
}
