namespace ValvaRex.Enums.Model.Formula
{
    /// <summary>
    /// Names that formulas use to read system, user and center values. Each carries its group
    /// prefix ("Sys.", "User.", "Center."), so the same field name can exist in two groups, such as
    /// Phone and Email.
    /// </summary>
    public class FormulaVariablesConstants
    {
        /// <summary>
        /// Contiene le variabili di sistema a cui è possibile accedere dalle formule
        /// </summary>
        public class SystemConstants
        {
            public const string CreationDate = "Sys.CreationDate";
            public const string CurrentDate = "Sys.CurrentDate";
            public const string IsPlannedTask = "Sys.IsPlannedTask";
        }

        /// <summary>
        /// Contiene le variabili dell'utente collegato a cui è possibile accedere dalle formule
        /// </summary>
        public class UserConstants
        {
            public const string FirstName = "User.FirstName";
            public const string LastName = "User.LastName";
            public const string Phone = "User.Phone";
            public const string Mobile = "User.Mobile";
            public const string Email = "User.Email";
        }
        /// <summary>
        /// Contiene le variabili del centro a cui è possibile accedere dalle formule
        /// </summary>
        public class CenterConstants
        {
            public const string Description = "Center.Description";
            public const string BusinessName = "Center.BusinessName";
            public const string Phone = "Center.Phone";
            public const string Fax = "Center.Fax";
            public const string Mobile = "Center.Mobile";
            public const string Email = "Center.Email";
            public const string WebSite = "Center.WebSite";
            public const string Tax = "Center.Tax";
            public const string Vat = "Center.Vat";
            public const string Address = "Center.Address";
            public const string Zip = "Center.Zip";
            public const string City = "Center.City";
            public const string Province = "Center.Province";
            public const string Country = "Center.Country";
        }
    }
}
