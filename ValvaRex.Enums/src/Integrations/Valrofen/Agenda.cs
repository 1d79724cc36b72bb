/*
 * Plain data shapes for agenda users in the Valrofen integration: AgendaUser holds identity and
 * description fields, and AuthAgendaUser adds the user's roles and categories. The constant
 * classes hold role, category and classification code strings, each marked with EnumGenerate.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class AgendaUser
    {
        public long Id { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Description { get; set; }
    }

    public class AuthAgendaUser
    {
        public long Id { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Roles and Categories stay null unless assigned, so code that enumerates them must handle
        /// null.
        /// </summary>
        public IEnumerable<AgendaUserRole> Roles { get; set; }
        public IEnumerable<AgendaUserCategory> Categories { get; set; }
    }

    public class AgendaUserRole
    {
        public long IdUser { get; set; }
        public string RoleCode { get; set; }
    }

    public class AgendaUserCategory
    {
        public string Code { get; set; }
        public string Classification { get; set; }
    }

    [EnumGenerate]
    public class RolesConstants
    {
        /// <summary>
        /// The Description keeps the [lang]...[/lang] wrapping as part of its text.
        /// </summary>
        [DisplayAttribute(Description = "[lang]Valrofen back office[/lang]")]
        public const string ValrofenBackOffice = "VALROFEN";
        [DisplayAttribute(Description = "[lang]External enterprise back office[/lang]")]
        public const string ExternalEnterpriseBackOffice = "EXTERNAL";
    }

    [EnumGenerate]
    public class CategoriesConstants
    {
        /// <summary>
        /// This class and the one below each hold a single code, with no Display description.
        /// </summary>
        public const string EnterpriseBackOffice = "DI";
    }

    [EnumGenerate]
    public class ClassificationsConstants
    {
        public const string UserType = "TIPO_UTENTE";
    }
}
