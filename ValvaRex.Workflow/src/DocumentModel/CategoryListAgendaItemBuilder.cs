/*
 * Turns a recorded category-list event into an agenda item, or makes an empty one for a given
 * index. The constructor accepts only a describer whose input type is drop-down or radio and whose
 * value type is Text. CreateAsync takes the event's text value as the category code and looks up
 * the full category. The lookup goes to the repository with the describer's classification and the
 * center id passed to the constructor. That category supplies the item's value.
 */
using Conditions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class CategoryListAgendaItemBuilder : ICategoryListAgendaItemBuilder
    {
        #region Fields
        private readonly ICategoryListVariableDescriber _VariableDescriber;
        private readonly ICategoryRepository _CategoryRepository;
        /// <summary>
        /// Center id passed to every category lookup, so the same code can resolve to different
        /// categories for different centers.
        /// </summary>
        private readonly long _IdCenter;
        #endregion

        public CategoryListAgendaItemBuilder(ICategoryListVariableDescriber variableDescriber, ICategoryRepository categoryRepository, long idCenter)
        {
            Condition.Requires(variableDescriber, "variableDescriber")
                .IsNotNull();
            Condition.Requires(categoryRepository, "categoryRepository")
                .IsNotNull();
            // Each failed Evaluate throws ArgumentException with its message, so a builder never
            // exists for a describer of the wrong kind.
            Condition.WithExceptionOnFailure<System.ArgumentException>().Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.CategoryDropDownList || variableDescriber.InputType == ModelVariable.InputTypes.CategoryRadio,
                    "Wrong variable describer. Must be a 'Category List' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text,
                    "Wrong variable describer. Must be a 'Text' value type.");
            _VariableDescriber = variableDescriber;
            _CategoryRepository = categoryRepository;
            _IdCenter = idCenter;
        }

        #region ICategoryListAgendaItemBuilder Members
        public async Task<IAgendaItem> CreateAsync(IEnumerable<IEventObject> eventObjects)
        {
            // Count() walks the whole sequence; zero or several events both throw
            // ArgumentException, and a null sequence fails Requires.
            Condition.WithExceptionOnFailure<System.ArgumentException>().Requires(eventObjects, "eventObjects")
                .Evaluate(eventObjects.Count() == 1);

            var eventObject = eventObjects.First();
            // The event must be coded like the describer, drop-down or radio with a Text value, or
            // ArgumentException is thrown.
            Condition.WithExceptionOnFailure<System.ArgumentException>().Requires(eventObject, "eventObject")
                .Evaluate(eventObject.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.CategoryDropDownList
                    || eventObject.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>() == ModelVariable.InputTypes.CategoryRadio)
                .Evaluate(eventObject.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text);

            var listCategoryVariableDescriber = _VariableDescriber;

            // The repository call is synchronous; Task.Run moves it to the thread pool so the
            // caller can await it.
            var category = await Task.Run(() =>
                _CategoryRepository.GetCategory(listCategoryVariableDescriber.Classification, eventObject.TxValue, _IdCenter));
            // The value is made from the code, description and classification of the category the
            // repository returned.
            var agendaItemValue = new CategoryListAgendaItemValue(category.CdCategory, category.TxDescription, category.CdClassification);

            return new CategoryListAgendaItem(_VariableDescriber, eventObject.PrIndex, eventObject.IsFixedValue, agendaItemValue);
        }
        /// <summary>
        /// Empty placeholder at the given index: it has no value and is not marked fixed.
        /// </summary>
        public Task<IAgendaItem> CreateAsync(int index)
        {
            IAgendaItem item = new CategoryListAgendaItem(_VariableDescriber, index, false);
            return Task.FromResult(item);
        }
        #endregion
    }
}
