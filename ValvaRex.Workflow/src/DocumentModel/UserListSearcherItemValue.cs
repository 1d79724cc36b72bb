/*
 * Holds one picked entry from a searchable user list as read-only slots that are set once by
 * either constructor. Clone, the equality members and GetHashCode all walk the same eighteen
 * values in the same order. A slot added later has to be added to each of them, or equal values
 * could hash differently or copies could drop data. HasValue answers a narrower question than
 * equality: it ignores the list code and the availability flag.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{

  /// <summary>
  /// Equality is value-based across both interfaces, so an agenda value and a plain one compare by
  /// the same eighteen slots.
  /// </summary>
  internal class UserListSearcherItemValue : IUserListSearcherItemValue, IItemValue, IEquatable<IUserListSearcherItemValue>, IEquatable<IUserListSearcherAgendaItemValue>
  {
    /// <summary>
    /// Every member is get-only or backed by a readonly field, so an instance never changes after
    /// construction and copies can share the string references.
    /// </summary>
    public string UserListCode { get; }

    public string UserListItemCode { get; }

    public string Text1 { get; }

    public string Text2 { get; }

    public string Text3 { get; }

    public double? Numeric1 {
      get { return numeric1; }
    }

    readonly double? numeric1;

    public double? Numeric2 {
      get { return numeric2; }
    }

    readonly double? numeric2;

    public double? Numeric3 {
      get { return numeric3; }
    }

    readonly double? numeric3;

    public int? Integer1 {
      get { return integer1; }
    }

    readonly int? integer1;

    public int? Integer2 {
      get { return integer2; }
    }

    readonly int? integer2;

    public int? Integer3 {
      get { return integer3; }
    }

    readonly int? integer3;

    public DateTime? Date1 {
      get { return date1; }
    }

    readonly DateTime? date1;

    public DateTime? Date2 {
      get { return date2; }
    }

    readonly DateTime? date2;

    public DateTime? Date3 {
      get { return date3; }
    }

    readonly DateTime? date3;

    public bool? Bit1 {
      get { return bit1; }
    }

    readonly bool? bit1;

    public bool? Bit2 {
      get { return bit2; }
    }

    readonly bool? bit2;

    public bool? Bit3 {
      get { return bit3; }
    }

    readonly bool? bit3;

    public bool? AvailableItems {
      get { return availableItems; }
    }

    readonly bool? availableItems;

    /// <summary>
    /// Produces the all-null empty value, which Clone returns for an entry that holds nothing.
    /// </summary>
    public UserListSearcherItemValue()
    {
      UserListCode = null;
      UserListItemCode = null;
      Text1 = null;
      Text2 = null;
      Text3 = null;
      numeric1 = null;
      numeric2 = null;
      numeric3 = null;
      integer1 = null;
      integer2 = null;
      integer3 = null;
      date1 = null;
      date2 = null;
      date3 = null;
      bit1 = null;
      bit2 = null;
      bit3 = null;
      availableItems = null;
    }

    /// <summary>
    /// Takes every slot by position in the order text, numeric, integer, date, yes/no, then
    /// availability. Several neighbouring parameters share a nullable type, so swapped arguments
    /// still compile.
    /// </summary>
    public UserListSearcherItemValue(
        string userListCode,
        string userListItemCode,
        string text1,
        string text2,
        string text3,
        double? numeric1,
        double? numeric2,
        double? numeric3,
        int? integer1,
        int? integer2,
        int? integer3,
        DateTime? date1,
        DateTime? date2,
        DateTime? date3,
        bool? bit1,
        bool? bit2,
        bool? bit3,
        bool? availableItems)
    {
      UserListCode = userListCode;
      UserListItemCode = userListItemCode;
      Text1 = text1;
      Text2 = text2;
      Text3 = text3;
      this.numeric1 = numeric1;
      this.numeric2 = numeric2;
      this.numeric3 = numeric3;
      this.integer1 = integer1;
      this.integer2 = integer2;
      this.integer3 = integer3;
      this.date1 = date1;
      this.date2 = date2;
      this.date3 = date3;
      this.bit1 = bit1;
      this.bit2 = bit2;
      this.bit3 = bit3;
      this.availableItems = availableItems;
    }

    public virtual IItemValue Clone()
    {
      // When every slot is null, AvailableItems included, a fresh default instance is returned.
      // Any other combination is copied slot for slot.
      if (UserListCode == null &&
        UserListItemCode == null &&
        Text1 == null &&
        Text2 == null &&
        Text3 == null &&
        !Numeric1.HasValue &&
        !Numeric2.HasValue &&
        !Numeric3.HasValue &&
        !Integer1.HasValue &&
        !Integer2.HasValue &&
        !Integer3.HasValue &&
        !Date1.HasValue &&
        !Date2.HasValue &&
        !Date3.HasValue &&
        !Bit1.HasValue &&
        !Bit2.HasValue &&
        !Bit3.HasValue &&
        !AvailableItems.HasValue)
      {
        return new UserListSearcherItemValue();
      }

      return new UserListSearcherItemValue(
        UserListCode,
        UserListItemCode,
        Text1,
        Text2,
        Text3,
        Numeric1,
        Numeric2,
        Numeric3,
        Integer1,
        Integer2,
        Integer3,
        Date1,
        Date2,
        Date3,
        Bit1,
        Bit2,
        Bit3,
        AvailableItems
      );
    }

    /// <summary>
    /// An object that is not an IUserListSearcherItemValue becomes null through as, so the typed
    /// overload returns false.
    /// </summary>
    public override bool Equals(object other)
    {
      return Equals(other as IUserListSearcherItemValue);
    }

    public override int GetHashCode()
    {
      // Folds the slots left to right, multiplying the running value by 78 and XORing in the next
      // hash, with null slots adding 0. For two slots a and b this gives (hash(a) * 78) ^ hash(b).
      // Overflow wraps in the default unchecked context. The slots are the same ones Equals
      // checks, so equal values hash alike.
      return
        ((((((((((((
        ((((((((((((((
        ((((((((UserListCode?.GetHashCode() ?? 0) * 78) ^
        (UserListItemCode?.GetHashCode() ?? 0)) * 78) ^
        (Text1?.GetHashCode() ?? 0)) * 78) ^
        (Text2?.GetHashCode() ?? 0)) * 78) ^
        (Text3?.GetHashCode() ?? 0)) * 78) ^
        (Numeric1?.GetHashCode() ?? 0)) * 78) ^
        (Numeric2?.GetHashCode() ?? 0)) * 78) ^
        (Numeric3?.GetHashCode() ?? 0)) * 78) ^
        (Integer1?.GetHashCode() ?? 0)) * 78) ^
        (Integer2?.GetHashCode() ?? 0)) * 78) ^
        (Integer3?.GetHashCode() ?? 0)) * 78) ^
        (Date1?.GetHashCode() ?? 0)) * 78) ^
        (Date2?.GetHashCode() ?? 0)) * 78) ^
        (Date3?.GetHashCode() ?? 0)) * 78) ^
        (Bit1?.GetHashCode() ?? 0)) * 78) ^
        (Bit2?.GetHashCode() ?? 0)) * 78) ^
        (Bit3?.GetHashCode() ?? 0)) * 78) ^
        (AvailableItems?.GetHashCode() ?? 0);
    }

    public bool Equals(IUserListSearcherItemValue other)
    {
      // A null argument returns false before any member of it is read.
      if (other == null)
      {
        return false;
      }

      // Strings compare by content and nullable slots with lifted ==, so two nulls match but null
      // against any value does not. Every slot must match for the result to be true.
      return UserListCode == other.UserListCode &&
        UserListItemCode == other.UserListItemCode &&
        Text1 == other.Text1 &&
        Text2 == other.Text2 &&
        Text3 == other.Text3 &&
        Numeric1 == other.Numeric1 &&
        Numeric2 == other.Numeric2 &&
        Numeric3 == other.Numeric3 &&
        Integer1 == other.Integer1 &&
        Integer2 == other.Integer2 &&
        Integer3 == other.Integer3 &&
        Date1 == other.Date1 &&
        Date2 == other.Date2 &&
        Date3 == other.Date3 &&
        Bit1 == other.Bit1 &&
        Bit2 == other.Bit2 &&
        Bit3 == other.Bit3 &&
        AvailableItems == other.AvailableItems;
    }

    public bool Equals(IUserListSearcherAgendaItemValue other)
    {
      // Sends the agenda comparison into the same slot-by-slot check.
      return Equals((IUserListSearcherItemValue)other);
    }

    public static bool operator ==(UserListSearcherItemValue a, IUserListSearcherItemValue b)
    {
      // Because b is typed as an interface, b == null is a plain reference check and does not call
      // this operator again. Two nulls are equal, and a null left side against a non-null right
      // side is not.
      return (ReferenceEquals(a, null) && b == null) || (!ReferenceEquals(a, null) && a.Equals(b));
    }

    public static bool operator !=(UserListSearcherItemValue a, IUserListSearcherItemValue b)
    {
      // Defined as the negation of ==, so the two operators always give opposite answers.
      return !(a == b);
    }

    public static bool operator ==(UserListSearcherItemValue a, IUserListSearcherAgendaItemValue b)
    {
      return (ReferenceEquals(a, null) && b == null) || (!ReferenceEquals(a, null) && a.Equals(b));
    }

    public static bool operator !=(UserListSearcherItemValue a, IUserListSearcherAgendaItemValue b)
    {
      return !(a == b);
    }

    public bool HasValue
    {
      get
      {
        // True when anything besides the list code and the availability flag is filled. Empty
        // strings count as unfilled, so a value with only UserListCode set reports false.
        return !string.IsNullOrEmpty(UserListItemCode) ||
          !string.IsNullOrEmpty(Text1) ||
          !string.IsNullOrEmpty(Text2) ||
          !string.IsNullOrEmpty(Text3) ||
          Numeric1.HasValue ||
          Numeric2.HasValue ||
          Numeric3.HasValue ||
          Integer1.HasValue ||
          Integer2.HasValue ||
          Integer3.HasValue ||
          Date1.HasValue ||
          Date2.HasValue ||
          Date3.HasValue ||
          Bit1.HasValue ||
          Bit2.HasValue ||
          Bit3.HasValue;
      }
    }

  }

}
