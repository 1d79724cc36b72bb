/*
 * Describes a product variable: user-list formulas and GUI mode from its bases, flags for showing
 * documents, additional data and categories, a product mode, a category filter group, and separate
 * settings for which product parameters are visible and which are editable.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using ValvaRex.Enums.Model.ModelVariable.Params;

namespace ValvaRex.Workflow.Describers
{
    internal interface IProductVariableDescriber :
        IAutoCompileVariableDescriber,
        IGuiModeSettableVariableDescriber
    {
        bool DocumentsVisible { get; }
        bool AdditionalDataVisible { get; }
        bool CategoriesVisible { get; }
        ProductModes Mode { get; }
        CategoryFilterGroup CategoryFilter { get; }
        ProductParamsVisibility ProductParamsVisibility { get; }
        ProductParamsEditability ProductParamsEditability { get; }
    }
}
