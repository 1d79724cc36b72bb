/*
 * Describes a customer variable with the user-list formulas and GUI mode, plus flags for showing
 * documents, additional data, categories and details, and a category filter group.
 */
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;

namespace ValvaRex.Workflow.Describers
{
    internal interface ICustomerVariableDescriber :
        IAutoCompileVariableDescriber,
        IGuiModeSettableVariableDescriber
    {
        bool DocumentsVisible { get; }
        bool AdditionalDataVisible { get; }
        bool CategoriesVisible { get; }
        bool DetailsVisible { get; }
        CategoryFilterGroup CategoryFilter { get; }
    }
}
