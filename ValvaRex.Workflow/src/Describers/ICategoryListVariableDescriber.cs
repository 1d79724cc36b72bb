/*
 * Describes a category list variable: it inherits the user-list formulas and GUI mode, and adds
 * documents and additional-data visibility flags, a classification and a category filter group.
 */
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;

namespace ValvaRex.Workflow.Describers
{
    internal interface ICategoryListVariableDescriber :
        IAutoCompileVariableDescriber,
        IGuiModeSettableVariableDescriber
    {
        bool DocumentsVisible { get; }
        bool AdditionalDataVisible { get; }
        string Classification { get; }
        CategoryFilterGroup CategoryFilter { get; }
    }
}
