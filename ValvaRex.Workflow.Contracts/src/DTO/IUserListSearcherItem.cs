/*
 * Read-only row returned by a user list search: the list code, the item code, and three slots each
 * of text, double, int, DateTime and bool values.
 */
using System;

namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IUserListSearcherItem
    {
        /// <summary>
        /// GetFirstUserListItem in IUserListSearcherItemRepository returns a row of this shape.
        /// </summary>
        string UserListCode { get; }

        string UserListItemCode { get; }

        string Text1 { get; }

        string Text2 { get; }

        string Text3 { get; }

        double Numeric1 { get; }
        double Numeric2 { get; }
        double Numeric3 { get; }

        int Integer1 { get; }

        int Integer2 { get; }

        int Integer3 { get; }

        DateTime Date1 { get; }

        DateTime Date2 { get; }

        DateTime Date3 { get; }

        bool Bit1 { get; }

        bool Bit2 { get; }

        bool Bit3 { get; }
    }
}
