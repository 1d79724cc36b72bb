/*
 * Read-only search-result row for a user list. It holds the list and item codes, then three slots
 * each of text, double, int, DateTime and bool values. The constructor takes them in the order
 * they are declared, so dates come before bits.
 */
using System;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class UserListSearcherItem : IUserListSearcherItem
    {
        /// <summary>
        /// These are codes, not the UiList Guid that UserListValuesProperties carries; nothing here
        /// links the two.
        /// </summary>
        public string UserListCode { get; }
        public string UserListItemCode { get; }
        public string Text1 { get; }
        public string Text2 { get; }
        public string Text3 { get; }
        public double Numeric1 { get; }
        public double Numeric2 { get; }
        public double Numeric3 { get; }
        public int Integer1 { get; }
        public int Integer2 { get; }
        public int Integer3 { get; }
        public DateTime Date1 { get; }
        public DateTime Date2 { get; }
        public DateTime Date3 { get; }
        public bool Bit1 { get; }
        public bool Bit2 { get; }
        public bool Bit3 { get; }

        /// <summary>
        /// UserListValuesProperties takes the same fifteen value slots but puts bits before dates,
        /// so arguments cannot be copied across by position.
        /// </summary>
        public UserListSearcherItem(string userListCode, string userListItemCode, string text1, string text2, string text3, double numeric1, double numeric2, double numeric3, int integer1, int integer2, int integer3, DateTime date1, DateTime date2, DateTime date3, bool bit1, bool bit2, bool bit3)
        {
            UserListCode = userListCode;
            UserListItemCode = userListItemCode;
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
    }
}
