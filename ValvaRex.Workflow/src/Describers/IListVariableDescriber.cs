/*
 * Describes a list variable identified by a list code, with user-list formulas, GUI mode, flags
 * for showing documents, additional data and categories, and a category filter group.
 */
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;

namespace ValvaRex.Workflow.Describers
{
    internal interface IListVariableDescriber :
        IAutoCompileVariableDescriber,
        IGuiModeSettableVariableDescriber
    {
        bool DocumentsVisible { get; }
        bool AdditionalDataVisible { get; }
        bool CategoriesVisible { get; }
        CategoryFilterGroup CategoryFilter { get; }
        string ListCode { get; }
    }
}
