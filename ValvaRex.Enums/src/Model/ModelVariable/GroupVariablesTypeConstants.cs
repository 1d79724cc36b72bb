
namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Class that supports group variables type constants.
    /// </summary>
    [JavascriptExport]
    public class GroupVariablesTypeConstants
    {
        public const string Sys = "Sys";
        public const string Center = "Center";
        public const string User = "User";
        public const string Var = "Var";
        public const string UserList = "UserList";
    }
}
