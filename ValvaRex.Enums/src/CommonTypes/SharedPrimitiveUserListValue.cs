/*
 * One row of a user list: its id and code, fifteen typed slots whose names match
 * UsersListsFieldsConstants, an enabled flag and creation and update audit fields.
 */
using System;

namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Valor de uma lista de utilizadores.
    /// </summary>
    public class SharedPrimitiveUserListValue
    {
        /// <summary>
        /// Código da lista pai (em que este valor esta inserido).
        /// </summary>
        public string CodeParent { get; set; }

        public Guid Id { get; set; }

        public string Code { get; set; }

        public string Text1 { get; set; }

        public string Text2 { get; set; }

        public string Text3 { get; set; }

        /// <summary>
        /// The slots are nullable so an unset field stays null instead of 0, false or
        /// DateTime.MinValue; Enabled, the user ids and the two timestamps are not nullable and
        /// take those defaults.
        /// </summary>
        public double? Numeric1 { get; set; }

        public double? Numeric2 { get; set; }

        public double? Numeric3 { get; set; }

        public int? Integer1 { get; set; }

        public int? Integer2 { get; set; }

        public int? Integer3 { get; set; }

        public bool? Bit1 { get; set; }

        public bool? Bit2 { get; set; }

        public bool? Bit3 { get; set; }

        public DateTime? Date1 { get; set; }

        public DateTime? Date2 { get; set; }

        public DateTime? Date3 { get; set; }

        public bool Enabled { get; set; }

        public long CreatedBy { get; set; }

        public DateTime Created { get; set; }

        public long UpdatedBy { get; set; }

        public DateTime Updated { get; set; }
    }
}
