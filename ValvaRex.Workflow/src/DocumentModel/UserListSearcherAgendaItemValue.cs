using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// User list searcher value preset by the agenda: the plain value under the agenda type.
    /// </summary>
    internal class UserListSearcherAgendaItemValue : UserListSearcherItemValue, IUserListSearcherAgendaItemValue
    {
        public UserListSearcherAgendaItemValue() : base()
        {
        }

        public UserListSearcherAgendaItemValue(string userListCode, string userListItemCode, string text1, string text2, string text3, double? numeric1, double? numeric2, double? numeric3, int? integer1, int? integer2, int? integer3, DateTime? date1, DateTime? date2, DateTime? date3, bool? bi1, bool? bit2, bool? bit3, bool? availableItems) : base(userListCode, userListItemCode, text1, text2, text3, numeric1, numeric2, numeric3, integer1, integer2, integer3, date1, date2, date3, bi1, bit2, bit3, availableItems)
        {
        }

        /// <summary>
        /// The value never changes after construction, so a member-wise copy is a full copy that
        /// keeps the agenda type.
        /// </summary>
        public override IItemValue Clone()
        {
            return (IItemValue)MemberwiseClone();
        }
    }
}
