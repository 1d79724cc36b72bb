/*
 * Item value for a user-list searcher: the list code and the item code, then three columns each of
 * text, nullable numeric, integer, date and bit values, which mirror the column layout of
 * IUserListValuesContainer. HasValue is the only plain bool, while AvailableItems is nullable.
 * Equality is declared against both its own kind and the agenda searcher value.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IUserListSearcherItemValue : IItemValue, IEquatable<IUserListSearcherItemValue>, IEquatable<IUserListSearcherAgendaItemValue>
    {
        string UserListCode { get; }

        string UserListItemCode { get; }

        string Text1 { get; }

        string Text2 { get; }

        string Text3 { get; }

        double? Numeric1 { get; }

        double? Numeric2 { get; }

        double? Numeric3 { get; }

        int? Integer1 { get; }

        int? Integer2 { get; }

        int? Integer3 { get; }

        DateTime? Date1 { get; }

        DateTime? Date2 { get; }

        DateTime? Date3 { get; }

        bool? Bit1 { get; }

        bool? Bit2 { get; }

        bool? Bit3 { get; }

        bool? AvailableItems { get; }

        bool HasValue { get; }
    }
}
