/*
 * Presents one workflow variable as a choice among categories that the category repository loads
 * once, at construction, using the describer's filter and classification, the user and the center.
 * The loaded records serve two purposes: a code-to-description map for display, and the source of
 * the description and classification written into the stored item value. SetCategoryCode writes
 * through SetValue into the shared category item. A Value change raised by that item calls
 * SetCategoryCode again, and its equality check stops the repeat once the code matches. Initialize
 * must run after construction to copy the stored value in, and Validate applies the mandatory rule
 * and any fixed agenda value.
 */
using Conditions;
using static Conditions.Condition;
using System.ComponentModel;
using ValvaRex.Workflow.Exceptions;
using System.Threading.Tasks;
using System.Linq;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.StateModel;
using System.Runtime.CompilerServices;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Contracts.Repositories;
using System.Collections.Generic;
using ValvaRex.Enums.Formula.Model;

namespace ValvaRex.Workflow.ViewModels
{
    class CategoryListViewModel : WorkflowViewModel, ICategoryListViewModel
    {
        /// <summary>
        /// Selected code, where null or empty means no category; it can differ from the code stored
        /// in the item when SetValue falls back to the first category.
        /// </summary>
        private string _CurrentCategoryCode;
        /// <summary>
        /// Display map of code to description; it holds an extra empty-string entry only when the
        /// variable is not mandatory.
        /// </summary>
        private readonly Dictionary<string, string> _CategoryCodeDescriptionList;
        /// <summary>
        /// Categories loaded once in the constructor and sorted by code; every later lookup of
        /// description, classification or UiCategory reads this list, and this class never reloads
        /// it.
        /// </summary>
        private readonly List<ICategory> _CurrentElementsDTO;
        private readonly ICategoryListItem _CategoryListItem;
        private readonly ICategoryListAgendaItem _AgendaCategoryListItem;
        private readonly ICategoryRepository _CategoryRepository;
        private readonly long _IdCenter;
        private readonly long _IdUser;
        /// <summary>
        /// Variable state handed to the repository so the category filter can be evaluated against
        /// current values.
        /// </summary>
        private readonly DataContainer _DataContainerForCategoryFilterEvaluation;

        /// <summary>
        /// Inizializza un'istanza della classe <see cref="CategoryListViewModel"/>.
        /// </summary>
        /// <param name="enablingStateItem">Lo stato di abilitazione</param>
        /// <param name="categoryListItem">Lo stato della lista di categorie</param>
        /// <param name="agendaCategoryListItem">L'elemento di agenda della lista di categorie</param>
        /// <param name="categoryRepository">Il repository di categorie</param>
        /// <param name="idUser">Id dell'utente</param>
        /// <param name="idCenter">Id del centro di lavoro</param>
        /// <param name="dataContainerForCategoryFilterEvaluation">Il container di stato delle variabili</param>
        public CategoryListViewModel(IEnablingStateItem enablingStateItem,
            ICategoryListItem categoryListItem,
            ICategoryListAgendaItem agendaCategoryListItem,
            ICategoryRepository categoryRepository,
            long idUser,
            long idCenter,
            DataContainer dataContainerForCategoryFilterEvaluation)
            : base(categoryListItem.VariableDescriber, enablingStateItem)
        {
            Requires<ICategoryListItem>(categoryListItem, nameof(categoryListItem)).IsNotNull();
            Requires<ICategoryListAgendaItem>(agendaCategoryListItem, nameof(agendaCategoryListItem)).IsNotNull();
            Requires<ICategoryRepository>(categoryRepository, nameof(categoryRepository)).IsNotNull();
            Requires<DataContainer>(dataContainerForCategoryFilterEvaluation, nameof(dataContainerForCategoryFilterEvaluation)).IsNotNull();

            _CategoryListItem = categoryListItem;
            _AgendaCategoryListItem = agendaCategoryListItem;
            _CategoryRepository = categoryRepository;
            _IdUser = idUser;
            _IdCenter = idCenter;
            _DataContainerForCategoryFilterEvaluation = dataContainerForCategoryFilterEvaluation;

            // The describer must be a category-list describer; any other type makes this null, and
            // the next member access throws a NullReferenceException.
            var describer = categoryListItem.VariableDescriber as Describers.ICategoryListVariableDescriber;
            _CategoryCodeDescriptionList = new Dictionary<string, string>();

            // Sorting by code fixes the order of the map built below and makes the first record
            // the fallback category chosen by SetValue.
            _CurrentElementsDTO = _CategoryRepository.GetCategories(describer.CategoryFilter,
                _DataContainerForCategoryFilterEvaluation,
                describer.Classification,
                _IdUser,
                _IdCenter).OrderBy(x => x.CdCategory).ToList();

            InitializeGuidModeProperty(describer.GuiMode, agendaCategoryListItem);

            // Dictionary.Add throws an ArgumentException if the repository returns two categories
            // with the same code.
            foreach (var categoryDTO in _CurrentElementsDTO)
            {
                _CategoryCodeDescriptionList.Add(categoryDTO.CdCategory, categoryDTO.TxDescription);
            }

            // An optional variable gets an empty entry so that no category can be chosen;
            // re-sorting by key puts the empty string ahead of every code, because the default
            // string comparer orders it first.
            if (!IsMandatory)
            {
                _CategoryCodeDescriptionList.Add(string.Empty, string.Empty);
                _CategoryCodeDescriptionList = _CategoryCodeDescriptionList.OrderBy(x => x.Key).ToDictionary(x => x.Key, x => x.Value);
            }

            // The handlers are hooked only after the lists are ready, so any change raised by
            // either item can be handled; each assignment replaces whatever handler was set
            // before.
            _CategoryListItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;
        }

        /// <summary>
        /// Inizializza il vw
        /// </summary>
        public override async Task Initialize()
        {
            // Copies the stored value in only while the field is enabled; a disabled field keeps a
            // null current code.
            await InitializeField(_CategoryListItem.Value);
            await Task.FromResult(0);
        }

        /// <summary>
        /// Ottiene il codice della categoria corrente.
        /// </summary>
        public string CurrentCategoryCode => _CurrentCategoryCode;

        /// <summary>
        /// Ottiene il valore corrente dell'ui della categoria
        /// </summary>
        public System.Guid? CurrentUiCategory
        {
            get
            {
                // Returns null both when nothing is selected and when the current code is not
                // among the loaded categories.
                if (string.IsNullOrEmpty(_CurrentCategoryCode))
                    return null;
                else
                    return _CurrentElementsDTO.FirstOrDefault(c => c.CdCategory == _CurrentCategoryCode)?.UiCategory;
            }
        }

        /// <summary>
        /// Imposta il codice della categoria; solleva l'eccezione se il campo non è abilitato
        /// </summary>
        /// <param name="categoryCode">Il codice della categoria</param>
        public async Task SetCategoryCode(string categoryCode)
        {
            // A disabled field can still be cleared with null, but any other value, including an
            // empty string, throws.
            if (!IsEnabled && (categoryCode != null))
                throw new System.InvalidOperationException();
            // Nothing is written or notified when the code is unchanged, which also stops the
            // repeated call coming back from the item's Value change.
            if (categoryCode != _CurrentCategoryCode)
            {
                await SetValue(categoryCode);
                await NotifyPropertyChanged(nameof(CurrentCategoryCode));

                // Other view models are re-evaluated only when the describer is marked as a
                // recomputing enabler.
                if ((_CategoryListItem.VariableDescriber as Describers.ICategoryListVariableDescriber).IsRecomputingEnabler)
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
            }
        }

        /// <summary>
        /// Ottiene le categorie disponibili.
        /// </summary>
        public IReadOnlyDictionary<string, string> CategoryCodeDescriptionList => _CategoryCodeDescriptionList;

        /// <summary>
        /// Ottiene la classificazione in cui cercare le categorie.
        /// </summary>
        public string Classification => (_CategoryListItem.VariableDescriber as Describers.ICategoryListVariableDescriber).Classification;
        
        /// <summary>
        /// Ottiene il flag che indica se la lista espansa
        /// </summary>
        public bool IsExpandedList => _CategoryListItem.VariableDescriber.InputType == Enums.Model.ModelVariable.InputTypes.CategoryRadio;

        /// <summary>
        /// Ottiene il flag che indica se la il tasto dei dati aggiuntivi deve essere visibile.
        /// </summary>
        public bool IsAdditionalDataVisible => (_CategoryListItem.VariableDescriber as Describers.ICategoryListVariableDescriber).AdditionalDataVisible;

        /// <summary>
        /// Ottiene il flag che indica se occorre visualizzare il tasto delle categorie.
        /// </summary>
        public bool IsCategoriesVisible => false;

        /// <summary>
        /// Ottiene il flag che indica se occorre visualizzare il tasto dei documenti.
        /// </summary>
        public bool IsDocumentsVisible => (_CategoryListItem.VariableDescriber as Describers.ICategoryListVariableDescriber).DocumentsVisible;

        /// <summary>
        /// Ottiene il flag che indica se occorre visualizzare il tasto dei dettagli.
        /// </summary>
        public bool IsDetailsVisible => false;

        /// <summary>
        /// Ottiene il flag che indica se il valore è fisso.
        /// </summary>
        public bool IsFixedPlanning => _AgendaCategoryListItem.IsFixedValue;

        /// <summary>
        /// Restituisce una copia dello stato corrente.
        /// </summary>
        /// <returns>Una copia dello stato corrente</returns>
        public override IItem GetCurrentItem()
        {
            return _CategoryListItem.Clone();
        }

        /// <summary>
        /// Valida i dati
        /// </summary>
        public override IViewModelValidationInfo Validate()
        {
            if (IsEnabled)
            {
                // The check reads the stored item, not _CurrentCategoryCode, and treats a value
                // equal to a fresh CategoryListItemValue as no selection; the message uses the
                // label, or the name when the label is null.
                if (IsMandatory && _CategoryListItem.Value.Equals(new CategoryListItemValue()))
                {
                    return new ViewModelNotValidValidationInfo(
                        _CategoryListItem.VariableDescriber.Name,
                        _CategoryListItem.VariableDescriber.Label,
                        _CategoryListItem.VariableDescriber.IdVariable,
                        _CategoryListItem.VariableDescriber.IdStep,
                        _CategoryListItem.VariableDescriber.IdModelRevision,
                        new IViewModelValidationError[] {
                        new ViewModelValidationError(ValidationMessages.IsMandatory,
                        string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.IsMandatory], _CategoryListItem.VariableDescriber.Label ?? _CategoryListItem.VariableDescriber.Name))
                        });
                }

                // A fixed agenda value must match the current code exactly; for example, agenda
                // code A with a current code of B or null yields MustHaveProgrammedValue.
                if (_AgendaCategoryListItem.IsFixedValue && _AgendaCategoryListItem.Value.Code != _CurrentCategoryCode)
                {
                    return new ViewModelNotValidValidationInfo(
                        _CategoryListItem.VariableDescriber.Name,
                        _CategoryListItem.VariableDescriber.Label,
                        _CategoryListItem.VariableDescriber.IdVariable,
                        _CategoryListItem.VariableDescriber.IdStep,
                        _CategoryListItem.VariableDescriber.IdModelRevision,
                        new IViewModelValidationError[] {
                        new ViewModelValidationError(ValidationMessages.MustHaveProgrammedValue,
                        string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.MustHaveProgrammedValue], _CategoryListItem.VariableDescriber.Label ?? _CategoryListItem.VariableDescriber.Name))
                        });
                }
            }

            // Disabled fields, and enabled fields that pass both checks, are valid.
            return new ViewModelValidValidationInfo(
                    _CategoryListItem.VariableDescriber.Name,
                    _CategoryListItem.VariableDescriber.Label,
                    _CategoryListItem.VariableDescriber.IdVariable,
                    _CategoryListItem.VariableDescriber.IdStep,
                    _CategoryListItem.VariableDescriber.IdModelRevision);
        }

        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            // Only a change of the item's Value property is mirrored into the current code.
            if (args.PropertyName == "Value")
                await SetCategoryCode(_CategoryListItem.Value.Code);
        }

        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {
            // An enabling change is re-raised as a change of IsEnabled so that listeners of this
            // view model refresh it.
            if (args.PropertyName == "Value")
                await NotifyPropertyChanged(nameof(IsEnabled));
        }

        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Does nothing when no handler is attached; otherwise it waits for the handler to
            // finish.
            if (AsyncPropertyChanged != null)
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private async Task InitializeField(ICategoryListItemValue categoryListItemValue)
        {
            if (IsEnabled)
                await SetValue(categoryListItemValue.Code);
        }

        private async Task SetValue(string categoryCode)
        {
            // An empty request is resolved first. Without an empty entry, which means a mandatory
            // variable, the first code is chosen while the field is enabled, otherwise null. With
            // an empty entry, the empty value is kept.
            if (string.IsNullOrEmpty(categoryCode))
            {
                if (CategoryCodeDescriptionList.Where(i => string.IsNullOrEmpty(i.Key)).Count() == 0)
                {
                    // For example, a mandatory variable with codes A and B, enabled, turns a null
                    // request into A.
                    if (CategoryCodeDescriptionList.Count > 0 && IsEnabled)
                        _CurrentCategoryCode = CategoryCodeDescriptionList.ElementAt(0).Key;
                    else
                        _CurrentCategoryCode = null;
                }
                else
                    _CurrentCategoryCode = categoryCode;
            }
            else
                _CurrentCategoryCode = categoryCode;

            // No selection stores the default empty item value.
            if (string.IsNullOrEmpty(_CurrentCategoryCode))
                await _CategoryListItem.SetValue(new CategoryListItemValue());
            else
            {
                var category = _CurrentElementsDTO.FirstOrDefault(c => c.CdCategory == _CurrentCategoryCode);
                // An unknown code in a mandatory field stores the first loaded category instead,
                // while _CurrentCategoryCode keeps the unknown code; for example, code Z with
                // categories A and B stores A. With no categories, or in an optional field, the
                // empty value is stored.
                if (category == null)
                {
                    if (IsMandatory)
                    {
                        var firstCategory = _CurrentElementsDTO.FirstOrDefault();
                        if (firstCategory == null)
                            await _CategoryListItem.SetValue(new CategoryListItemValue());
                        else
                            await _CategoryListItem.SetValue(new CategoryListItemValue(firstCategory.CdCategory, firstCategory.TxDescription, firstCategory.CdClassification));
                    }
                    else 
                        await _CategoryListItem.SetValue(new CategoryListItemValue());
                }
                else
                    await _CategoryListItem.SetValue(new CategoryListItemValue(category.CdCategory, category.TxDescription, category.CdClassification));
            }
        }

        /// <summary>
        /// Nessuna operazione richiesta per il passaggio successivo.
        /// </summary>
        public override Task NextCommandAsync()
        {
            // The next step needs no work from this view model, so a completed task is returned.
            return Task.FromResult(0);
        }
    }
}
