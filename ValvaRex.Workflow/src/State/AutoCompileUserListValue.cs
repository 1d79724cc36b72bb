/*
 * Immutable pair of a user-list item code and the variable describer it is auto-compiled into. It
 * is handed to AddAutoCompile when a repeater row is opened for that item.
 */
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.State
{
    internal class AutoCompileUserListValue
    {
        #region Properties
        
        public string UserListItemCode { get; }

        public IVariableDescriber VariableDescriber { get; }
        #endregion

        #region Constructors

        public AutoCompileUserListValue(string value, IVariableDescriber variable)
        {
            UserListItemCode = value;
            VariableDescriber = variable;
        }
        #endregion
    }
}
