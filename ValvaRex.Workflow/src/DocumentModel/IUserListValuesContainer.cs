/*
 * One row of a user list, identified by the list code and the values code, with an alias and the
 * change action that produced it, which is null when the row did not come from an update. Each of
 * the fifteen data columns (three bit, date, integer, numeric and text) and IsEnabled is wrapped
 * in an IUserListColumnValue, so every value travels with its name, mandatory flag, assignment
 * rule and variable binding. Bit columns are plain bool, while date, integer and numeric columns
 * are nullable.
 */
using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Enums.Formula.Model;
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IUserListValuesContainer
    {
        IUserListValuesContainer Clone();
        /// <summary>
        /// Takes a replacement for every column in bit, date, integer, double and text order, then
        /// the enabled flag; the bits are plain bool to match Bit1 to Bit3.
        /// </summary>
        IUserListValuesContainer Clone(bool newBit1, bool newBit2, bool newBit3, DateTime? newDate1, DateTime? newDate2, DateTime? newDate3, int? newInt1, int? newInt2, int? newInt3, double? newDouble1, double? newDouble2, double? newDouble3, string newText1, string newText2, string newText3, bool newIsEnabled);

        /// <summary>
        /// Converts the row into the formula layer's data container type.
        /// </summary>
        DataContainerUserListVariables GetDataContainer();

        string UserListCode { get; }
        string UserListValuesCode { get; }
        string Alias { get; }

        /// <summary>
        /// Può essere null se il valore non arriva da un aggiornamento.
        ///
        /// Ad esempio, un valore arrivato con Insert o GetUserLists non riempi questo campo.
        /// </summary>
        InstanceUsersListChangeAction? ChangeAction { get; }

        IUserListColumnValue<bool> Bit1 { get; }
        IUserListColumnValue<bool> Bit2 { get; }
        IUserListColumnValue<bool> Bit3 { get; }

        IUserListColumnValue<DateTime?> Date1 { get; }
        IUserListColumnValue<DateTime?> Date2 { get; }
        IUserListColumnValue<DateTime?> Date3 { get; }

        IUserListColumnValue<int?> Integer1 { get; }
        IUserListColumnValue<int?> Integer2 { get; }
        IUserListColumnValue<int?> Integer3 { get; }

        IUserListColumnValue<double?> Numeric1 { get; }
        IUserListColumnValue<double?> Numeric2 { get; }
        IUserListColumnValue<double?> Numeric3 { get; }

        IUserListColumnValue<string> Text1 { get; }
        IUserListColumnValue<string> Text2 { get; }
        IUserListColumnValue<string> Text3 { get; }

        IUserListColumnValue<bool> IsEnabled { get; }
    }
}
