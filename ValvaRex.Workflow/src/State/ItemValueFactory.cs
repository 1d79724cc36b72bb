/*
 * Computes the starting value of each kind of workflow form variable, with one method per kind,
 * each returning a task of the matching item value. Every method first reads the enabling state
 * and returns a value built by the parameterless constructor when it is false. Otherwise the
 * method picks a source in a fixed order: an injected scan or auto-compile value, then the
 * variable's default-value formula, then a repository lookup that turns the resulting code into a
 * full record for the current center and user. Formula failures are rethrown as
 * WorkflowVariableFormulaMalformedException naming the variable. The agenda overloads at the end
 * take the value carried by an agenda item instead of evaluating anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Every field is readonly and is set only in the constructors, so every call on one instance
    /// uses the same user, center, repositories and time zones. The methods keep no other state
    /// between calls, and their results depend only on these fields and the arguments passed in.
    /// </summary>
    internal class ItemValueFactory : IItemValueFactory
    {
        /// <summary>
        /// Evaluates the default-value, user-list and filter expressions. Every call to it sits
        /// inside a try block that rewraps any exception together with the failing formula and the
        /// variable's id and name.
        /// </summary>
        private readonly ValvaRex.Workflow.Contracts.Formula.IFormula _Formula;
        /// <summary>
        /// Used only by GetCustomerItemValue to resolve a customer code into an entity revision. A
        /// null result leads to a parameterless CustomerItemValue rather than an error.
        /// </summary>
        private readonly ValvaRex.Workflow.Contracts.Repositories.IEntityRevisionRepository _CustomerRevisionRepository;
        /// <summary>
        /// Used only by GetProductItemValue. Note that this repository receives the user id before
        /// the center id, the reverse of the customer lookup.
        /// </summary>
        private readonly ValvaRex.Workflow.Contracts.Repositories.IProductRevisionRepository _ProductRevisionRepository;
        /// <summary>
        /// Serves the category-list getter, both for the first category of a classification and for
        /// one category matched by code.
        /// </summary>
        private readonly ValvaRex.Workflow.Contracts.Repositories.ICategoryRepository _CategoryRepository;
        /// <summary>
        /// Serves the list getter: GetFirstListItem for mandatory variables with no code, and
        /// GetItemList for a lookup by code.
        /// </summary>
        private readonly ValvaRex.Workflow.Contracts.Repositories.IListRepository _ListRepository;
        /// <summary>
        /// Validates a previous searcher value, counts the matching items and fetches the first
        /// item for GetUserListSearcherItemValue.
        /// </summary>
        private readonly ValvaRex.Workflow.Contracts.Repositories.IUserListSearcherItemRepository _UserListSearcherItemRepository;
        /// <summary>
        /// Takes the user-list code and the previous steps and produces extra user-list values that
        /// go into every searcher repository call. It is invoked again for each such call, so one
        /// GetUserListSearcherItemValue can call it up to three times.
        /// </summary>
        private readonly Func<string, ValvaRex.Workflow.Describers.IStepBaseDescriber[], IEnumerable<ValvaRex.Workflow.Contracts.DTO.IUserListValuesProperties>> _AdditionalUserListFunction;
        /// <summary>
        /// Used only by GetPdfPreviewItemValue, whose result wraps the data produced by
        /// CreateWithoutImagesAsync.
        /// </summary>
        private readonly ValvaRex.Workflow.Save.IWorkflowSaveDataBuilder _WorkflowSaveDataBuilder;
        private readonly ValvaRex.Workflow.Contracts.DTO.IUser _User;
        private readonly ValvaRex.Workflow.Contracts.DTO.ICenter _Center;
        /// <summary>
        /// Assigned only by the constructor that takes a scan. When present, it takes priority over
        /// every other source for the serial-number variable with the same IdVariable.
        /// </summary>
        private readonly QuickSerialNumberScanned? _QuickSerialNumberScanned;
        /// <summary>
        /// Assigned only by the constructor that takes it, so this field and
        /// _QuickSerialNumberScanned are never both non-null. Several getters match its
        /// VariableDescriber.IdVariable against their own variable and then use UserListItemCode as
        /// the value or the lookup code.
        /// </summary>
        private readonly AutoCompileUserListValue? _AutoCompileUserListValue;
        /// <summary>
        /// Together with _EngineTimeZoneInfo, this zone is read only when a date-only default value
        /// is truncated to its calendar day. The two zones are compared with Equals to decide
        /// whether any conversion is needed.
        /// </summary>
        private readonly System.TimeZoneInfo _ClientTimeZoneInfo;
        private readonly System.TimeZoneInfo _EngineTimeZoneInfo;

        /// <summary>
        /// Base constructor that the other two chain to. It rejects each required dependency
        /// through the Conditions guard before storing any of them, and it leaves both optional
        /// fields null.
        /// </summary>
        public ItemValueFactory(ValvaRex.Workflow.Contracts.Formula.IFormula formula, ValvaRex.Workflow.Contracts.Repositories.IEntityRevisionRepository customerRevisionRepository, ValvaRex.Workflow.Contracts.Repositories.IProductRevisionRepository productRevisionRepository, ValvaRex.Workflow.Contracts.Repositories.ICategoryRepository categoryRepository, ValvaRex.Workflow.Contracts.Repositories.IListRepository listRepository, ValvaRex.Workflow.Contracts.Repositories.IUserListSearcherItemRepository userListSearcherItemRepository, Func<string, ValvaRex.Workflow.Describers.IStepBaseDescriber[], IEnumerable<ValvaRex.Workflow.Contracts.DTO.IUserListValuesProperties>> additionalUserListFunction, ValvaRex.Workflow.Save.IWorkflowSaveDataBuilder workflowSaveDataBuilder, ValvaRex.Workflow.Contracts.DTO.ICenter center, ValvaRex.Workflow.Contracts.DTO.IUser user, System.TimeZoneInfo clientTimeZoneInfo, System.TimeZoneInfo engineTimeZoneInfo)
        {
            // Each Requires(...).IsNotNull() call throws on a null argument. Because all checks
            // run before any assignment, a constructor that throws has stored nothing.
            Condition.Requires(formula, "formula").IsNotNull();
            Condition.Requires(customerRevisionRepository, "customerRevisionRepository").IsNotNull();
            Condition.Requires(productRevisionRepository, "productRevisionRepository").IsNotNull();
            Condition.Requires(categoryRepository, "categoryRepository").IsNotNull();
            Condition.Requires(listRepository, "listRepository").IsNotNull();
            Condition.Requires(userListSearcherItemRepository, "userListSearcherItemRepository").IsNotNull();
            Condition.Requires(additionalUserListFunction, "additionalUserListFunction").IsNotNull();
            Condition.Requires(workflowSaveDataBuilder, "workflowSaveDataBuilder").IsNotNull();
            Condition.Requires(user, "user").IsNotNull();
            Condition.Requires(center, "center").IsNotNull();
            Condition.Requires(clientTimeZoneInfo, "clientTimeZoneInfo").IsNotNull();
            Condition.Requires(engineTimeZoneInfo, "engineTimeZoneInfo").IsNotNull();
            _Formula = formula;
            _CustomerRevisionRepository = customerRevisionRepository;
            _ProductRevisionRepository = productRevisionRepository;
            _CategoryRepository = categoryRepository;
            _ListRepository = listRepository;
            _UserListSearcherItemRepository = userListSearcherItemRepository;
            _AdditionalUserListFunction = additionalUserListFunction;
            _WorkflowSaveDataBuilder = workflowSaveDataBuilder;
            _User = user;
            _Center = center;
            _ClientTimeZoneInfo = clientTimeZoneInfo;
            _EngineTimeZoneInfo = engineTimeZoneInfo;
        }

        /// <summary>
        /// Chains to the base constructor, so all twelve checks and assignments run first. Then it
        /// also requires and stores the quick serial-number scan, which only
        /// GetSerialNumberItemValue and its agenda overload read.
        /// </summary>
        public ItemValueFactory(ValvaRex.Workflow.Contracts.Formula.IFormula formula, ValvaRex.Workflow.Contracts.Repositories.IEntityRevisionRepository customerRevisionRepository, ValvaRex.Workflow.Contracts.Repositories.IProductRevisionRepository productRevisionRepository, ValvaRex.Workflow.Contracts.Repositories.ICategoryRepository categoryRepository, ValvaRex.Workflow.Contracts.Repositories.IListRepository listRepository, ValvaRex.Workflow.Contracts.Repositories.IUserListSearcherItemRepository userListSearcherItemRepository, Func<string, ValvaRex.Workflow.Describers.IStepBaseDescriber[], IEnumerable<ValvaRex.Workflow.Contracts.DTO.IUserListValuesProperties>> additionalUserListFunction, ValvaRex.Workflow.Save.IWorkflowSaveDataBuilder workflowSaveDataBuilder, ValvaRex.Workflow.Contracts.DTO.ICenter center, ValvaRex.Workflow.Contracts.DTO.IUser user, System.TimeZoneInfo clientTimeZoneInfo, System.TimeZoneInfo engineTimeZoneInfo, QuickSerialNumberScanned quickSerialNumberScanned) : this(formula, customerRevisionRepository, productRevisionRepository, categoryRepository, listRepository, userListSearcherItemRepository, additionalUserListFunction, workflowSaveDataBuilder, center, user, clientTimeZoneInfo, engineTimeZoneInfo)
        {
            Condition.Requires(quickSerialNumberScanned, "quickSerialNumberScanned").IsNotNull();
            _QuickSerialNumberScanned = quickSerialNumberScanned;
        }

        /// <summary>
        /// Chains to the base constructor and then requires and stores the auto-compile value.
        /// Several of the formula-driven getters read it before they look at their own default
        /// formula.
        /// </summary>
        public ItemValueFactory(ValvaRex.Workflow.Contracts.Formula.IFormula formula, ValvaRex.Workflow.Contracts.Repositories.IEntityRevisionRepository customerRevisionRepository, ValvaRex.Workflow.Contracts.Repositories.IProductRevisionRepository productRevisionRepository, ValvaRex.Workflow.Contracts.Repositories.ICategoryRepository categoryRepository, ValvaRex.Workflow.Contracts.Repositories.IListRepository listRepository, ValvaRex.Workflow.Contracts.Repositories.IUserListSearcherItemRepository userListSearcherItemRepository, Func<string, ValvaRex.Workflow.Describers.IStepBaseDescriber[], IEnumerable<ValvaRex.Workflow.Contracts.DTO.IUserListValuesProperties>> additionalUserListFunction, ValvaRex.Workflow.Save.IWorkflowSaveDataBuilder workflowSaveDataBuilder, ValvaRex.Workflow.Contracts.DTO.ICenter center, ValvaRex.Workflow.Contracts.DTO.IUser user, System.TimeZoneInfo clientTimeZoneInfo, System.TimeZoneInfo engineTimeZoneInfo, AutoCompileUserListValue autoCompileUserListValue) : this(formula, customerRevisionRepository, productRevisionRepository, categoryRepository, listRepository, userListSearcherItemRepository, additionalUserListFunction, workflowSaveDataBuilder, center, user, clientTimeZoneInfo, engineTimeZoneInfo)
        {
            Condition.Requires(autoCompileUserListValue, "autoCompileUserListValue").IsNotNull();
            _AutoCompileUserListValue = autoCompileUserListValue;
        }

        /// <summary>
        /// Photo values are never computed. When the variable is enabled, the previous value passes
        /// through unchanged; otherwise it is replaced by a parameterless PhotoItemValue.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IPhotoItemValue> GetPhotoItemValue(ValvaRex.Workflow.Describers.IPhotoVariableDescriber variableDescriber, ValvaRex.Workflow.DocumentModel.IPhotoItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue)
        {
            // Task.FromResult gives an already completed task, because nothing in this method
            // awaits.
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IPhotoItemValue>(new ValvaRex.Workflow.DocumentModel.PhotoItemValue());
            }

            return Task.FromResult(previousValue);
        }

        /// <summary>
        /// Same pass-through rule as photos: an enabled variable keeps its previous signature, and
        /// a disabled one gets a parameterless SignatureItemValue.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.ISignatureItemValue> GetSignatureItemValue(ValvaRex.Workflow.Describers.ISignatureVariableDescriber variableDescriber, ValvaRex.Workflow.DocumentModel.ISignatureItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue)
        {
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ISignatureItemValue>(new ValvaRex.Workflow.DocumentModel.SignatureItemValue());
            }

            return Task.FromResult(previousValue);
        }

        /// <summary>
        /// Same pass-through rule for GPS: the previous value is kept while enabled and is reset
        /// while disabled.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IGpsItemValue> GetGpsItemValue(ValvaRex.Workflow.Describers.IGpsVariableDescriber variableDescriber, ValvaRex.Workflow.DocumentModel.IGpsItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue)
        {
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IGpsItemValue>(new ValvaRex.Workflow.DocumentModel.GpsItemValue());
            }

            return Task.FromResult(previousValue);
        }

        /// <summary>
        /// Resolves a customer code and loads the matching entity revision. The code comes from the
        /// auto-compile value when that value targets this variable; otherwise it comes from the
        /// default-value formula. A disabled variable, a missing formula, a null code or a failed
        /// lookup each yield a parameterless CustomerItemValue.
        /// </summary>
        public async Task<ValvaRex.Workflow.DocumentModel.ICustomerItemValue> GetCustomerItemValue(ValvaRex.Workflow.Describers.ICustomerVariableDescriber customerVariableDescriber, ValvaRex.Workflow.DocumentModel.ICustomerItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Enums.Formula.Model.DataContainer defaultValueDataContainer, ValvaRex.Enums.Formula.Model.DataContainer categoryFilterDataContainer)
        {
            // A disabled variable never reaches the formula or the repository.
            if (!(enablingValue.Value))
            {
                return new ValvaRex.Workflow.DocumentModel.CustomerItemValue();
            }

            // Null here means that no source has produced a code yet. The checks below rely on
            // this.
            string? defaultCode = null;
            // Matching is by IdVariable, so auto-compile affects only the one variable whose
            // describer it carries.
            if (_AutoCompileUserListValue != null && _AutoCompileUserListValue.VariableDescriber.IdVariable == customerVariableDescriber.IdVariable)
            {
                defaultCode = _AutoCompileUserListValue.UserListItemCode;
            }
            else if (customerVariableDescriber.DefaultValueFormula == null || customerVariableDescriber.DefaultValueFormula.ValueType == ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                // Reached only when no auto-compile value matches and the formula is either
                // missing or typed None. In that case no lookup is done at all.
                return new ValvaRex.Workflow.DocumentModel.CustomerItemValue();
            }

            // Runs only when auto-compile did not supply a non-null code, so an auto-compiled code
            // skips the formula entirely.
            if (defaultCode == null)
            {
                try
                {
                    // The formula is evaluated against defaultValueDataContainer, and the string
                    // in its Value becomes the customer code.
                    defaultCode = _Formula.ExecuteVariableDefaultValueEventExpression<string>(customerVariableDescriber.DefaultValueFormula, defaultValueDataContainer).Value;
                }
                catch (Exception ex)
                {
                    // Any exception from the formula engine becomes
                    // WorkflowVariableFormulaMalformedException, which carries the formula, the
                    // variable id and name, and the original exception.
                    throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(customerVariableDescriber.DefaultValueFormula, customerVariableDescriber.IdVariable, customerVariableDescriber.Name, ex);
                }
            }

            // The formula may legitimately return null. That ends the search without a repository
            // call.
            if (defaultCode == null)
            {
                return new ValvaRex.Workflow.DocumentModel.CustomerItemValue();
            }

            // Task.Run moves the lookup onto the thread pool and the method awaits it. The
            // repository receives the variable's CategoryFilter, the filter data container, the
            // code, and then the center id and the user id in that order.
            var entityRevision = await Task.Run(() => _CustomerRevisionRepository.GetEntityRevision(customerVariableDescriber.CategoryFilter, categoryFilterDataContainer, defaultCode, _Center.IdCenter, _User.IdUser));

            // A code with no matching revision is not treated as an error; it simply gives a
            // parameterless value.
            if (entityRevision == null)
            {
                return new ValvaRex.Workflow.DocumentModel.CustomerItemValue();
            }

            // Copies the revision field by field into a RegistryCustomerValue. Latitude and
            // longitude treat double.MinValue as absent, so a stored 45.1 stays 45.1 while
            // double.MinValue becomes null.
            return new ValvaRex.Workflow.DocumentModel.CustomerItemValue(
            new ValvaRex.Workflow.DocumentModel.RegistryCustomerValue(
                entityRevision.UiEntity, entityRevision.UiEntityRevision, entityRevision.IsPerson, entityRevision.DsBusinessName,
                entityRevision.TxFirstName, entityRevision.TxLastName, entityRevision.TxFullName, entityRevision.CdErpCode, entityRevision.TxPhone1,
                entityRevision.TxFax1, entityRevision.TxMobile1, entityRevision.TxEmail, entityRevision.TxWebSite, entityRevision.TxTaxCode,
                entityRevision.TxVatCode, entityRevision.TxAddress, entityRevision.TxZip, entityRevision.TxCity, entityRevision.TxProvince, entityRevision.TxCountry,
                entityRevision.FlLatitude != double.MinValue ? entityRevision.FlLatitude : null,
                entityRevision.FlLongitude != double.MinValue ? entityRevision.FlLongitude : null
            ));

        }

        /// <summary>
        /// Follows the same flow as GetCustomerItemValue: auto-compile code, then default formula,
        /// then a revision lookup by code. Every failure to obtain a code or a revision returns a
        /// parameterless ProductItemValue.
        /// </summary>
        public async Task<ValvaRex.Workflow.DocumentModel.IProductItemValue> GetProductItemValue(ValvaRex.Workflow.Describers.IProductVariableDescriber productVariableDescriber, ValvaRex.Workflow.DocumentModel.IProductItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Enums.Formula.Model.DataContainer defaultValueDataContainer, ValvaRex.Enums.Formula.Model.DataContainer categoryFilterDataContainer)
        {
            // A disabled variable never reaches the formula or the repository.
            if (!(enablingValue.Value))
            {
                return new ValvaRex.Workflow.DocumentModel.ProductItemValue();
            }

            string? defaultCode = null;
            // A matching auto-compile value supplies the product code directly, and the formula
            // check below is skipped.
            if (_AutoCompileUserListValue != null && _AutoCompileUserListValue.VariableDescriber.IdVariable == productVariableDescriber.IdVariable)
            {
                defaultCode = _AutoCompileUserListValue.UserListItemCode;
            }
            else if (productVariableDescriber.DefaultValueFormula == null || productVariableDescriber.DefaultValueFormula.ValueType == ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                // With neither auto-compile nor a usable formula, there is no code to look up.
                return new ValvaRex.Workflow.DocumentModel.ProductItemValue();
            }

            // Skipped whenever auto-compile already supplied a non-null code.
            if (defaultCode == null)
            {
                try
                {
                    // The formula's string Value is taken as the product code.
                    defaultCode = _Formula.ExecuteVariableDefaultValueEventExpression<string>(productVariableDescriber.DefaultValueFormula, defaultValueDataContainer).Value;
                }
                catch (Exception ex)
                {
                    // The original exception is kept as the inner exception of the wrapper.
                    throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(productVariableDescriber.DefaultValueFormula, productVariableDescriber.IdVariable, productVariableDescriber.Name, ex);
                }
            }

            if (defaultCode == null)
            {
                // A null code from the formula stops here, before any repository call.
                return new ValvaRex.Workflow.DocumentModel.ProductItemValue();
            }

            // Unlike the customer lookup, the user id is passed before the center id here. That
            // order has to match this repository's signature.
            var productRevision = await Task.Run(() => _ProductRevisionRepository.GetProductRevision(productVariableDescriber.CategoryFilter, categoryFilterDataContainer, defaultCode, _User.IdUser, _Center.IdCenter));

            // A code that matches no product revision yields a parameterless value.
            if (productRevision == null)
            {
                return new ValvaRex.Workflow.DocumentModel.ProductItemValue();
            }

            // Price, quantity, the five discounts and VAT each map double.MinValue to null. For
            // example, FlDiscount3 equal to double.MinValue is passed as null, while 0.0 stays
            // 0.0. Codes, description and TxUm are copied as they are.
            return new ValvaRex.Workflow.DocumentModel.ProductItemValue(
            new ValvaRex.Workflow.DocumentModel.RegistryProductValue(
                productRevision.CdErpCode, productRevision.CdBarcode, productRevision.DsDescription, productRevision.UiProductRevision, productRevision.UiProduct,
                productRevision.FlPrice != double.MinValue ? productRevision.FlPrice : null,
                productRevision.FlQty != double.MinValue ? productRevision.FlQty : null,
                productRevision.FlDiscount1 != double.MinValue ? productRevision.FlDiscount1 : null,
                productRevision.FlDiscount2 != double.MinValue ? productRevision.FlDiscount2 : null,
                productRevision.FlDiscount3 != double.MinValue ? productRevision.FlDiscount3 : null,
                productRevision.FlDiscount4 != double.MinValue ? productRevision.FlDiscount4 : null,
                productRevision.FlDiscount5 != double.MinValue ? productRevision.FlDiscount5 : null,
                productRevision.TxUm,
                productRevision.FlVat != double.MinValue ? productRevision.FlVat : null
            ));

        }

        /// <summary>
        /// Text default: an auto-compiled code is used verbatim as the text, without any repository
        /// check; otherwise the default formula's string result is used. Because there is no
        /// lookup, this method completes synchronously.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IStringTextItemValue> GetStringTextItemValue(ValvaRex.Workflow.Describers.IStringTextVariableDescriber stringTextVariableDescriber, ValvaRex.Workflow.DocumentModel.IStringTextItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Enums.Formula.Model.DataContainer defaultValueDataContainer)
        {
            // Disabled text variables are reset regardless of any other source.
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IStringTextItemValue>(new ValvaRex.Workflow.DocumentModel.StringTextItemValue());
            }

            // Auto-compile wins over the formula. Even a formula that is present is never
            // evaluated for the targeted variable.
            if (_AutoCompileUserListValue != null && _AutoCompileUserListValue.VariableDescriber.IdVariable == stringTextVariableDescriber.IdVariable)
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IStringTextItemValue>(new ValvaRex.Workflow.DocumentModel.StringTextItemValue(_AutoCompileUserListValue.UserListItemCode));
            }
            else if (stringTextVariableDescriber.DefaultValueFormula == null || stringTextVariableDescriber.DefaultValueFormula.ValueType == ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                // Without a formula, or with one typed None, there is nothing to compute.
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IStringTextItemValue>(new ValvaRex.Workflow.DocumentModel.StringTextItemValue());
            }

            string? value = null;
            try
            {
                // The result is evaluated as a string against defaultValueDataContainer.
                value = _Formula.ExecuteVariableDefaultValueEventExpression<string>(stringTextVariableDescriber.DefaultValueFormula, defaultValueDataContainer).Value;
            }
            catch (Exception ex)
            {
                // Failures are reported with this variable's formula, id and name.
                throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(stringTextVariableDescriber.DefaultValueFormula, stringTextVariableDescriber.IdVariable, stringTextVariableDescriber.Name, ex);
            }

            // A null formula result gives the parameterless value rather than a value built from
            // null.
            return Task.FromResult<ValvaRex.Workflow.DocumentModel.IStringTextItemValue>(value == null ? new ValvaRex.Workflow.DocumentModel.StringTextItemValue() : new ValvaRex.Workflow.DocumentModel.StringTextItemValue(value));
        }

        /// <summary>
        /// Numeric default taken only from the formula. Auto-compile is not consulted for this kind
        /// of variable.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IDoubleTextItemValue> GetDoubleTextItemValue(ValvaRex.Workflow.Describers.IDoubleTextVariableDescriber doubleTextVariableDescriber, ValvaRex.Workflow.DocumentModel.IDoubleTextItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Enums.Formula.Model.DataContainer defaultValueDataContainer)
        {
            // Disabled numeric variables are reset.
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IDoubleTextItemValue>(new ValvaRex.Workflow.DocumentModel.DoubleTextItemValue());
            }

            // A missing formula, or one typed None, means there is no default.
            if (doubleTextVariableDescriber.DefaultValueFormula == null || doubleTextVariableDescriber.DefaultValueFormula.ValueType == ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IDoubleTextItemValue>(new ValvaRex.Workflow.DocumentModel.DoubleTextItemValue());
            }

            double? value = null;
            try
            {
                // The formula is evaluated as double?, so a null result is possible and is mapped
                // below.
                value = _Formula.ExecuteVariableDefaultValueEventExpression<double?>(doubleTextVariableDescriber.DefaultValueFormula, defaultValueDataContainer).Value;
            }
            catch (Exception ex)
            {
                // The engine exception is wrapped with the variable's identity.
                throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(doubleTextVariableDescriber.DefaultValueFormula, doubleTextVariableDescriber.IdVariable, doubleTextVariableDescriber.Name, ex);
            }

            // A null result becomes the parameterless value; any number, including 0, becomes a
            // DoubleTextItemValue holding it.
            return Task.FromResult<ValvaRex.Workflow.DocumentModel.IDoubleTextItemValue>(value.HasValue ? new ValvaRex.Workflow.DocumentModel.DoubleTextItemValue(value.Value) : new ValvaRex.Workflow.DocumentModel.DoubleTextItemValue());
        }

        /// <summary>
        /// Date default taken only from the formula. For date-only pickers, the result is truncated
        /// to midnight of the day the client sees, and the stored value stays expressed in the
        /// engine's time zone.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IDateTimeItemValue> GetDateTimeItemValue(ValvaRex.Workflow.Describers.IDateTimeVariableDescriber dateTimeVariableDescriber, ValvaRex.Workflow.DocumentModel.IDateTimeItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Enums.Formula.Model.DataContainer defaultValueDataContainer)
        {
            // Disabled date variables are reset.
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IDateTimeItemValue>(new ValvaRex.Workflow.DocumentModel.DateTimeItemValue());
            }

            // A missing formula, or one typed None, means there is no default.
            if (dateTimeVariableDescriber.DefaultValueFormula == null || dateTimeVariableDescriber.DefaultValueFormula.ValueType == ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IDateTimeItemValue>(new ValvaRex.Workflow.DocumentModel.DateTimeItemValue());
            }

            DateTime? value = null;
            try
            {
                // The formula is evaluated as DateTime?, so a null result skips the truncation
                // below.
                value = _Formula.ExecuteVariableDefaultValueEventExpression<DateTime?>(dateTimeVariableDescriber.DefaultValueFormula, defaultValueDataContainer).Value;
                // Only Date-mode pickers are truncated. Any other mode keeps the formula's time of
                // day as returned.
                if (value.HasValue && (dateTimeVariableDescriber.DateTimePickerMode == ValvaRex.Enums.Model.ModelVariable.DateTimePickerModeValues.Date))
                {
                    // The conversion is needed because midnight in the engine zone can fall on a
                    // different calendar day for the client. Take an engine on UTC and a client at
                    // UTC+2: 23:30 on day 1 in the engine becomes 01:30 on day 2 for the client,
                    // is truncated to 00:00 on day 2, and is converted back to 22:00 on day 1 in
                    // the engine.
                    if (!_ClientTimeZoneInfo.Equals(_EngineTimeZoneInfo))
                    {
                        // First the value is shifted into the client's zone, so that the date
                        // taken next is the client's calendar day.
                        value = TimeZoneInfo.ConvertTime(value.Value, _EngineTimeZoneInfo, _ClientTimeZoneInfo);
                        // Drops the time of day, leaving midnight in the client's zone.
                        value = value.Value.Date;
                        // Converts the client's midnight back, so that the stored value uses the
                        // same zone as other engine values.
                        value = TimeZoneInfo.ConvertTime(value.Value, _ClientTimeZoneInfo, _EngineTimeZoneInfo);
                    }
                    else
                    {
                        // With equal zones, no shifting is needed and truncation alone gives the
                        // right day.
                        value = value.Value.Date;
                    }
                }
            }
            catch (Exception ex)
            {
                // The time-zone conversion sits inside the same try block. An exception from
                // TimeZoneInfo.ConvertTime, such as one caused by a DateTime whose Kind does not
                // fit the source zone, is therefore also reported as a malformed formula.
                throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(dateTimeVariableDescriber.DefaultValueFormula, dateTimeVariableDescriber.IdVariable, dateTimeVariableDescriber.Name, ex);
            }

            return Task.FromResult<ValvaRex.Workflow.DocumentModel.IDateTimeItemValue>(value.HasValue ? new ValvaRex.Workflow.DocumentModel.DateTimeItemValue(value.Value) : new ValvaRex.Workflow.DocumentModel.DateTimeItemValue());
        }

        /// <summary>
        /// Integer default taken only from the formula, with the same null handling as the numeric
        /// getter. Auto-compile is not consulted.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IIntegerTextItemValue> GetIntegerTextItemValue(ValvaRex.Workflow.Describers.IIntegerTextVariableDescriber integerTextVariableDescriber, ValvaRex.Workflow.DocumentModel.IIntegerTextItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Enums.Formula.Model.DataContainer defaultValueDataContainer)
        {
            // Disabled integer variables are reset.
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IIntegerTextItemValue>(new ValvaRex.Workflow.DocumentModel.IntegerTextItemValue());
            }

            // A missing formula, or one typed None, means there is no default.
            if (integerTextVariableDescriber.DefaultValueFormula == null || integerTextVariableDescriber.DefaultValueFormula.ValueType == ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IIntegerTextItemValue>(new ValvaRex.Workflow.DocumentModel.IntegerTextItemValue());
            }

            int? value = null;
            try
            {
                // The formula is evaluated as int?, so null passes through to the mapping below.
                value = _Formula.ExecuteVariableDefaultValueEventExpression<int?>(integerTextVariableDescriber.DefaultValueFormula, defaultValueDataContainer).Value;
            }
            catch (Exception ex)
            {
                throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(integerTextVariableDescriber.DefaultValueFormula, integerTextVariableDescriber.IdVariable, integerTextVariableDescriber.Name, ex);
            }

            // Null becomes the parameterless value; any integer, including 0, is kept.
            return Task.FromResult<ValvaRex.Workflow.DocumentModel.IIntegerTextItemValue>(value.HasValue ? new ValvaRex.Workflow.DocumentModel.IntegerTextItemValue(value.Value) : new ValvaRex.Workflow.DocumentModel.IntegerTextItemValue());
        }

        /// <summary>
        /// Sources are tried in strict priority: quick scan, then auto-compile, then preset serial
        /// number, then default formula. The first one that matches returns at once. The value is
        /// never looked up in a repository.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue> GetSerialNumberItemValue(ValvaRex.Workflow.Describers.ISerialNumberVariableDescriber serialNumberVariableDescriber, ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Enums.Formula.Model.DataContainer defaultValueDataContainer, ValvaRex.Workflow.Workflow.PresetSerialNumber presetSerialNumber)
        {
            // Disabled serial-number variables are reset before any source is examined.
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue>(new ValvaRex.Workflow.DocumentModel.SerialNumberItemValue());
            }

            // Only the variable whose IdVariable matches the scanned variable takes the scanned
            // value.
            if (_QuickSerialNumberScanned != null && _QuickSerialNumberScanned.SerialNumberVariable.IdVariable == serialNumberVariableDescriber.IdVariable)
            {
                // The scanned value is used as it is.
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue>(new ValvaRex.Workflow.DocumentModel.SerialNumberItemValue(_QuickSerialNumberScanned.ValueScanned));
            }
            else if (_AutoCompileUserListValue != null && _AutoCompileUserListValue.VariableDescriber.IdVariable == serialNumberVariableDescriber.IdVariable)
            {
                // Reached only when there is no matching scan. This constructor and the scan
                // constructor are exclusive, so at most one of these two branches can ever apply
                // to an instance.
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue>(new ValvaRex.Workflow.DocumentModel.SerialNumberItemValue(_AutoCompileUserListValue.UserListItemCode));
            }
            else if (presetSerialNumber.VariableName == serialNumberVariableDescriber.Name)
            {
                // The preset is matched by variable Name, not by IdVariable as in the two branches
                // above, and it overrides the default formula.
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue>(new ValvaRex.Workflow.DocumentModel.SerialNumberItemValue(presetSerialNumber.SerialNumberPresetValue));
            }
            else if (serialNumberVariableDescriber.DefaultValueFormula == null || serialNumberVariableDescriber.DefaultValueFormula.ValueType == ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                // With no injected source and no usable formula, the value stays unset.
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue>(new ValvaRex.Workflow.DocumentModel.SerialNumberItemValue());
            }

            string? value = null;
            try
            {
                // The formula's string result becomes the serial number.
                value = _Formula.ExecuteVariableDefaultValueEventExpression<string>(serialNumberVariableDescriber.DefaultValueFormula, defaultValueDataContainer).Value;
            }
            catch (Exception ex)
            {
                // Failures are wrapped with the variable's formula, id and name.
                throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(serialNumberVariableDescriber.DefaultValueFormula, serialNumberVariableDescriber.IdVariable, serialNumberVariableDescriber.Name, ex);
            }

            // A null result gives the parameterless value.
            return Task.FromResult<ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue>(value == null ? new ValvaRex.Workflow.DocumentModel.SerialNumberItemValue() : new ValvaRex.Workflow.DocumentModel.SerialNumberItemValue(value));
        }

        /// <summary>
        /// Resolves a list variable to one list item. A code from auto-compile or from the default
        /// formula is looked up with GetItemList. When no code exists, a mandatory variable falls
        /// back to the first item of its list, and an optional one stays unset.
        /// </summary>
        public async Task<ValvaRex.Workflow.DocumentModel.IListItemValue> GetListItemValue(ValvaRex.Workflow.Describers.IListVariableDescriber listVariableDescriber, ValvaRex.Workflow.DocumentModel.IListItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Enums.Formula.Model.DataContainer defaultValueDataContainer, ValvaRex.Enums.Formula.Model.DataContainer categoryFilterDataContainer)
        {
            // Disabled list variables are reset.
            if (!(enablingValue.Value))
            {
                return new ValvaRex.Workflow.DocumentModel.ListItemValue();
            }

            string? defaultCode = null;
            // A matching auto-compile value supplies the list code, and the formula check is
            // skipped.
            if (_AutoCompileUserListValue != null && _AutoCompileUserListValue.VariableDescriber.IdVariable == listVariableDescriber.IdVariable)
            {
                defaultCode = _AutoCompileUserListValue.UserListItemCode;
            }
            else if (listVariableDescriber.DefaultValueFormula == null || listVariableDescriber.DefaultValueFormula.ValueType == ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                // With no usable formula, a mandatory variable still gets a value: the first item
                // that the repository returns for the list.
                if (listVariableDescriber.Mandatory)
                {
                    // The first item is requested with the variable's ListCode, the category
                    // filter and its data container, and then the user id and the center id.
                    var listItem = await Task.Run(() => _ListRepository.GetFirstListItem(listVariableDescriber.CategoryFilter, categoryFilterDataContainer, listVariableDescriber.ListCode, _User.IdUser, _Center.IdCenter));

                    if (listItem == null)
                    {
                        // An empty or inaccessible list leaves even a mandatory variable unset.
                        return new ValvaRex.Workflow.DocumentModel.ListItemValue();
                    }

                    // Built from the item's UiParent, whereas the code-based lookup below uses
                    // UiListItem as the first argument.
                    return new ValvaRex.Workflow.DocumentModel.ListItemValue(listItem.UiParent, listItem.CdCode, listItem.DsDescription);
                }

                return new ValvaRex.Workflow.DocumentModel.ListItemValue();
            }

            // Skipped when auto-compile already supplied a non-null code.
            if (defaultCode == null)
            {
                try
                {
                    // The formula's string result is taken as the list item code.
                    defaultCode = _Formula.ExecuteVariableDefaultValueEventExpression<string>(listVariableDescriber.DefaultValueFormula, defaultValueDataContainer).Value;
                }
                catch (Exception ex)
                {
                    // Formula failures are wrapped with the variable's identity.
                    throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(listVariableDescriber.DefaultValueFormula, listVariableDescriber.IdVariable, listVariableDescriber.Name, ex);
                }
            }

            // A null code from the formula falls back exactly as a missing formula does: the first
            // item if mandatory, unset otherwise.
            if (defaultCode == null)
            {
                if (listVariableDescriber.Mandatory)
                {
                    // Same first-item request as above, repeated for this path.
                    var listItem = await Task.Run(() => _ListRepository.GetFirstListItem(listVariableDescriber.CategoryFilter, categoryFilterDataContainer, listVariableDescriber.ListCode, _User.IdUser, _Center.IdCenter));

                    if (listItem == null)
                    {
                        return new ValvaRex.Workflow.DocumentModel.ListItemValue();
                    }

                    // Again built from UiParent, matching the first-item branch above.
                    return new ValvaRex.Workflow.DocumentModel.ListItemValue(listItem.UiParent, listItem.CdCode, listItem.DsDescription);
                }

                return new ValvaRex.Workflow.DocumentModel.ListItemValue();
            }

            // Looks up the single list item with this code within the variable's list, filtered by
            // category and scoped by user and then center.
            var itemList = await Task.Run(() => _ListRepository.GetItemList(listVariableDescriber.CategoryFilter, categoryFilterDataContainer, listVariableDescriber.ListCode, defaultCode, _User.IdUser, _Center.IdCenter));

            // An unknown code yields an unset value even if the variable is mandatory; there is no
            // first-item fallback here.
            if (itemList == null)
            {
                return new ValvaRex.Workflow.DocumentModel.ListItemValue();
            }

            // Built from the item's UiListItem, code and description.
            return new ValvaRex.Workflow.DocumentModel.ListItemValue(itemList.UiListItem, itemList.CdCode, itemList.DsDescription);

        }

        /// <summary>
        /// Fixed-list default: the candidate value comes from auto-compile or the formula and is
        /// accepted only if it equals one of the describer's Items. Mandatory variables with no
        /// candidate take the first item. No repository is involved.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IFixedListItemValue> GetFixedListItemValue(ValvaRex.Workflow.Describers.IFixedListVariableDescriber fixedListVariableDescriber, ValvaRex.Workflow.DocumentModel.IFixedListItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Enums.Formula.Model.DataContainer defaultValueDataContainer)
        {
            // Disabled fixed-list variables are reset.
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IFixedListItemValue>(new ValvaRex.Workflow.DocumentModel.FixedListItemValue());
            }

            string? defaultValue = null;
            // A matching auto-compile value becomes the candidate, and it is checked against Items
            // below like any other candidate.
            if (_AutoCompileUserListValue != null && _AutoCompileUserListValue.VariableDescriber.IdVariable == fixedListVariableDescriber.IdVariable)
            {
                defaultValue = _AutoCompileUserListValue.UserListItemCode;
            }
            else if (fixedListVariableDescriber.DefaultValueFormula == null || fixedListVariableDescriber.DefaultValueFormula.ValueType == ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                // With no usable formula, a mandatory variable takes the first item in Items.
                if (fixedListVariableDescriber.Mandatory)
                {
                    // Enumerable.First throws InvalidOperationException when Items is empty, and
                    // this call sits outside any try block.
                    return Task.FromResult<ValvaRex.Workflow.DocumentModel.IFixedListItemValue>(new ValvaRex.Workflow.DocumentModel.FixedListItemValue(fixedListVariableDescriber.Items.First()));
                }

                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IFixedListItemValue>(new ValvaRex.Workflow.DocumentModel.FixedListItemValue());
            }

            // Skipped when auto-compile already supplied a non-null candidate.
            if (defaultValue == null)
            {
                try
                {
                    // The formula's string result is the candidate item.
                    defaultValue = _Formula.ExecuteVariableDefaultValueEventExpression<string>(fixedListVariableDescriber.DefaultValueFormula, defaultValueDataContainer).Value;
                }
                catch (Exception ex)
                {
                    // Formula failures are wrapped with the variable's identity.
                    throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(fixedListVariableDescriber.DefaultValueFormula, fixedListVariableDescriber.IdVariable, fixedListVariableDescriber.Name, ex);
                }
            }

            // A null candidate uses the same mandatory fallback as a missing formula.
            if (defaultValue == null)
            {
                if (fixedListVariableDescriber.Mandatory)
                {
                    // Same first-item rule and the same empty-Items behaviour as above.
                    return Task.FromResult<ValvaRex.Workflow.DocumentModel.IFixedListItemValue>(new ValvaRex.Workflow.DocumentModel.FixedListItemValue(fixedListVariableDescriber.Items.First()));
                }

                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IFixedListItemValue>(new ValvaRex.Workflow.DocumentModel.FixedListItemValue());
            }

            // Membership uses string ==, which is ordinal and case-sensitive: a candidate "red"
            // does not match an item "Red".
            if (fixedListVariableDescriber.Items.Any(i => i == defaultValue))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IFixedListItemValue>(new ValvaRex.Workflow.DocumentModel.FixedListItemValue(defaultValue));
            }

            // A candidate outside Items gives an unset value even for a mandatory variable; the
            // first-item fallback does not apply here.
            return Task.FromResult<ValvaRex.Workflow.DocumentModel.IFixedListItemValue>(new ValvaRex.Workflow.DocumentModel.FixedListItemValue());
        }

        /// <summary>
        /// Resolves a category-list variable to one category of the describer's Classification. A
        /// code from auto-compile or the formula is looked up with GetCategory. A mandatory
        /// variable without a code takes the repository's first category.
        /// </summary>
        public async Task<ValvaRex.Workflow.DocumentModel.ICategoryListItemValue> GetCategoryListItemValue(ValvaRex.Workflow.Describers.ICategoryListVariableDescriber categoryListVariableDescriber, ValvaRex.Workflow.DocumentModel.ICategoryListItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Enums.Formula.Model.DataContainer defaultValueDataContainer, ValvaRex.Enums.Formula.Model.DataContainer categoryFilterDataContainer)
        {
            // Disabled category variables are reset.
            if (!(enablingValue.Value))
            {
                return new ValvaRex.Workflow.DocumentModel.CategoryListItemValue();
            }

            string? defaultValue = null;
            // A matching auto-compile value supplies the category code, and the formula check is
            // skipped.
            if (_AutoCompileUserListValue != null && _AutoCompileUserListValue.VariableDescriber.IdVariable == categoryListVariableDescriber.IdVariable)
            {
                defaultValue = _AutoCompileUserListValue.UserListItemCode;
            }
            else if (categoryListVariableDescriber.DefaultValueFormula == null || categoryListVariableDescriber.DefaultValueFormula.ValueType == ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                // With no usable formula, only a mandatory variable is given a value.
                if (categoryListVariableDescriber.Mandatory)
                {
                    // Asks for the first category of the classification, with the category filter
                    // and its data container, and then the user id and the center id.
                    var category = await Task.Run(() => _CategoryRepository.GetFirstCategory(categoryListVariableDescriber.CategoryFilter, categoryFilterDataContainer, categoryListVariableDescriber.Classification, _User.IdUser, _Center.IdCenter));

                    // No category available leaves the value unset.
                    if (category == null)
                    {
                        return new ValvaRex.Workflow.DocumentModel.CategoryListItemValue();
                    }

                    // The category's code, description and classification code form the value.
                    return new ValvaRex.Workflow.DocumentModel.CategoryListItemValue(category.CdCategory, category.TxDescription, category.CdClassification);
                }

                return new ValvaRex.Workflow.DocumentModel.CategoryListItemValue();
            }

            // Skipped when auto-compile already supplied a non-null code.
            if (defaultValue == null)
            {
                try
                {
                    // The formula's string result is taken as the category code.
                    defaultValue = _Formula.ExecuteVariableDefaultValueEventExpression<string>(categoryListVariableDescriber.DefaultValueFormula, defaultValueDataContainer).Value;
                }
                catch (Exception ex)
                {
                    // Formula failures are wrapped with the variable's identity.
                    throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(categoryListVariableDescriber.DefaultValueFormula, categoryListVariableDescriber.IdVariable, categoryListVariableDescriber.Name, ex);
                }
            }

            // A null code from the formula falls back like a missing formula.
            if (defaultValue == null)
            {
                if (categoryListVariableDescriber.Mandatory)
                {
                    // Same first-category request as the branch above.
                    var category = await Task.Run(() => _CategoryRepository.GetFirstCategory(categoryListVariableDescriber.CategoryFilter, categoryFilterDataContainer, categoryListVariableDescriber.Classification, _User.IdUser, _Center.IdCenter));

                    if (category == null)
                    {
                        return new ValvaRex.Workflow.DocumentModel.CategoryListItemValue();
                    }

                    return new ValvaRex.Workflow.DocumentModel.CategoryListItemValue(category.CdCategory, category.TxDescription, category.CdClassification);
                }

                return new ValvaRex.Workflow.DocumentModel.CategoryListItemValue();
            }

            // Looks up the category with this code inside the describer's Classification, filtered
            // and scoped by user and center.
            var cat = await Task.Run(() => _CategoryRepository.GetCategory(categoryListVariableDescriber.CategoryFilter, categoryFilterDataContainer, categoryListVariableDescriber.Classification, defaultValue, _User.IdUser, _Center.IdCenter));

            // An unknown code yields an unset value; there is no mandatory fallback on this path.
            if (cat == null)
            {
                return new ValvaRex.Workflow.DocumentModel.CategoryListItemValue();
            }

            return new ValvaRex.Workflow.DocumentModel.CategoryListItemValue(cat.CdCategory, cat.TxDescription, cat.CdClassification);

        }

        /// <summary>
        /// Boolean default taken only from the formula. Auto-compile is not consulted, and a null
        /// result leaves the check unset rather than false.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.ICheckItemValue> GetCheckItemValue(ValvaRex.Workflow.Describers.ICheckVariableDescriber checkVariableDescriber, ValvaRex.Workflow.DocumentModel.ICheckItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Enums.Formula.Model.DataContainer defaultValueDataContainer)
        {
            // Disabled check variables are reset.
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ICheckItemValue>(new ValvaRex.Workflow.DocumentModel.CheckItemValue());
            }

            // A missing formula, or one typed None, means there is no default.
            if (checkVariableDescriber.DefaultValueFormula == null || checkVariableDescriber.DefaultValueFormula.ValueType == ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ICheckItemValue>(new ValvaRex.Workflow.DocumentModel.CheckItemValue());
            }

            bool? value = null;
            try
            {
                // The formula is evaluated as bool?, so it can yield true, false or null.
                value = _Formula.ExecuteVariableDefaultValueEventExpression<bool?>(checkVariableDescriber.DefaultValueFormula, defaultValueDataContainer).Value;
            }
            catch (Exception ex)
            {
                // Formula failures are wrapped with the variable's identity.
                throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(checkVariableDescriber.DefaultValueFormula, checkVariableDescriber.IdVariable, checkVariableDescriber.Name, ex);
            }

            // Both true and false produce a CheckItemValue holding them; only null maps to the
            // parameterless value.
            return Task.FromResult<ValvaRex.Workflow.DocumentModel.ICheckItemValue>(value.HasValue ? new ValvaRex.Workflow.DocumentModel.CheckItemValue(value.Value) : new ValvaRex.Workflow.DocumentModel.CheckItemValue());
        }

        /// <summary>
        /// Label default: an auto-compiled code is used verbatim; otherwise the default formula's
        /// string result is used. There is no repository check.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.ILabelItemValue> GetLabelItemValue(ValvaRex.Workflow.Describers.ILabelVariableDescriber labelVariableDescriber, ValvaRex.Workflow.DocumentModel.ILabelItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Enums.Formula.Model.DataContainer defaultValueDataContainer)
        {
            // Disabled labels are reset.
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ILabelItemValue>(new ValvaRex.Workflow.DocumentModel.LabelItemValue());
            }

            // Auto-compile overrides the formula for the targeted label.
            if (_AutoCompileUserListValue != null && _AutoCompileUserListValue.VariableDescriber.IdVariable == labelVariableDescriber.IdVariable)
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ILabelItemValue>(new ValvaRex.Workflow.DocumentModel.LabelItemValue(_AutoCompileUserListValue.UserListItemCode));
            }
            else if (labelVariableDescriber.DefaultValueFormula == null || labelVariableDescriber.DefaultValueFormula.ValueType == ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                // A missing formula, or one typed None, leaves the label unset.
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ILabelItemValue>(new ValvaRex.Workflow.DocumentModel.LabelItemValue());
            }

            string? value = null;
            try
            {
                // The formula's string result becomes the label text.
                value = _Formula.ExecuteVariableDefaultValueEventExpression<string>(labelVariableDescriber.DefaultValueFormula, defaultValueDataContainer).Value;
            }
            catch (Exception ex)
            {
                // Formula failures are wrapped with the variable's identity.
                throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(labelVariableDescriber.DefaultValueFormula, labelVariableDescriber.IdVariable, labelVariableDescriber.Name, ex);
            }

            // A null result gives the parameterless LabelItemValue.
            return Task.FromResult<ValvaRex.Workflow.DocumentModel.ILabelItemValue>(value == null ? new ValvaRex.Workflow.DocumentModel.LabelItemValue() : new ValvaRex.Workflow.DocumentModel.LabelItemValue(value));
        }

        /// <summary>
        /// Works out which user list the searcher uses and its optional filter, then decides the
        /// value. A still-valid previous selection is kept; a single matching item is auto-selected
        /// when the describer allows it; otherwise only the list code is set. The last constructor
        /// argument records whether any item is available.
        /// </summary>
        public async Task<ValvaRex.Workflow.DocumentModel.IUserListSearcherItemValue> GetUserListSearcherItemValue(ValvaRex.Workflow.Describers.IUserListSearcherVariableDescriber userListSearcherVariableDescriber, ValvaRex.Workflow.DocumentModel.IUserListSearcherItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Workflow.Describers.IStepBaseDescriber[] previousSteps, ValvaRex.Enums.Formula.Model.DataContainer computeValueDataContainer)
        {
            // Disabled searchers are reset before any formula runs.
            if (!(enablingValue.Value))
            {
                return new ValvaRex.Workflow.DocumentModel.UserListSearcherItemValue();
            }

            string? userListCode = null;
            try
            {
                // The list-code formula is executed without the null or None check that the
                // default formulas get, and it runs against computeValueDataContainer.
                userListCode = _Formula.ExecuteUserListSearcherEventExpression(userListSearcherVariableDescriber.UserListFormula, computeValueDataContainer).Value;
            }
            catch (Exception ex)
            {
                // Failures are wrapped with UserListFormula and the variable's identity.
                throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(userListSearcherVariableDescriber.UserListFormula, userListSearcherVariableDescriber.IdVariable, userListSearcherVariableDescriber.Name, ex);
            }

            // Stays null when there is no filter formula. The ?. accesses below then pass null
            // filter, order and limit clauses.
            ValvaRex.Enums.Model.Formula.Events.OnUserListSearcherFilterEventResult? result = null;
            // The filter formula is optional and is skipped when it is missing or typed None.
            if (userListSearcherVariableDescriber.UserListFilterFormula != null && userListSearcherVariableDescriber.UserListFilterFormula.ValueType != ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None)
            {
                try
                {
                    // The filter result supplies the filter, order and limit clauses for every
                    // repository call below.
                    result = _Formula.ExecuteUserListSearcherFilterEventExpression(userListSearcherVariableDescriber.UserListFilterFormula, computeValueDataContainer);
                }
                catch (Exception ex)
                {
                    throw new ValvaRex.Workflow.Exceptions.WorkflowVariableFormulaMalformedException(userListSearcherVariableDescriber.UserListFilterFormula, userListSearcherVariableDescriber.IdVariable, userListSearcherVariableDescriber.Name, ex);
                }
            }

            // Checked only after both formulas have run, so a failing filter formula throws even
            // when the list code turns out to be null.
            if (userListCode == null)
            {
                return new ValvaRex.Workflow.DocumentModel.UserListSearcherItemValue();
            }

            // The visible fields are passed to validation and counting, and they also decide below
            // how the Bit fields of an auto-selected item are mapped.
            var visibleFields = userListSearcherVariableDescriber.UserListSearcherParamsVisibility.GetVisibleFields();

            // A previous selection is revalidated first, so a value that still matches the current
            // list and filter survives recomputation.
            if (previousValue.HasValue)
            {
                bool exists;
                try
                {
                    // The previous fields are packed into a UserListSearcherValue and turned into
                    // a dictionary for the repository. Task.Run keeps the validation off the
                    // calling thread.
                    exists = await Task.Run(() => _UserListSearcherItemRepository.ValidateUserListSearcherValue(_Center.IdCenter, _User.IdUser, userListCode, result?.FilterClause, result?.OrderClause, result?.LimitClause, visibleFields, new ValvaRex.Workflow.Data.UserListSearcherValue(previousValue.UserListItemCode, previousValue.Text1, previousValue.Text2, previousValue.Text3, previousValue.Numeric1, previousValue.Numeric2, previousValue.Numeric3, previousValue.Integer1, previousValue.Integer2, previousValue.Integer3, previousValue.Date1, previousValue.Date2, previousValue.Date3, previousValue.Bit1, previousValue.Bit2, previousValue.Bit3).ToDictionary(), _AdditionalUserListFunction(userListCode, previousSteps)));
                }
                catch (Exception ex)
                {
                    // Repository failures use a different exception type from formula failures,
                    // which tells callers which layer failed.
                    throw new ValvaRex.Workflow.Exceptions.WorkflowUserListSearcherRepositoryException(userListSearcherVariableDescriber.IdVariable, userListSearcherVariableDescriber.Name, ex);
                }

                // If the previous selection still exists it is returned as it is, with the new
                // list code and the availability flag set to true. Otherwise control falls through
                // to the count.
                if (exists)
                {
                    return new ValvaRex.Workflow.DocumentModel.UserListSearcherItemValue(userListCode, previousValue.UserListItemCode, previousValue.Text1, previousValue.Text2, previousValue.Text3, previousValue.Numeric1, previousValue.Numeric2, previousValue.Numeric3, previousValue.Integer1, previousValue.Integer2, previousValue.Integer3, previousValue.Date1, previousValue.Date2, previousValue.Date3, previousValue.Bit1, previousValue.Bit2, previousValue.Bit3, true);
                }
            }

            System.Int64 itemsCount;
            try
            {
                // Counting is not wrapped in Task.Run, so it runs on the calling thread, unlike
                // the validation above.
                itemsCount = _UserListSearcherItemRepository.GetUserListItemsCount(_Center.IdCenter, _User.IdUser, userListCode, result?.FilterClause, result?.OrderClause, result?.LimitClause, visibleFields, _AdditionalUserListFunction(userListCode, previousSteps));
            }
            catch (Exception ex)
            {
                throw new ValvaRex.Workflow.Exceptions.WorkflowUserListSearcherRepositoryException(userListSearcherVariableDescriber.IdVariable, userListSearcherVariableDescriber.Name, ex);
            }

            // Auto-selection needs exactly one matching item and IsUserListSearcherAutoValue. With
            // 2 items or with the flag off, the method returns only the list code.
            if (itemsCount == 1 && userListSearcherVariableDescriber.IsUserListSearcherAutoValue)
            {
                // Fetches the single item with the same clauses and additional values. This call
                // is outside any try block, so its exceptions propagate unwrapped.
                var item = _UserListSearcherItemRepository.GetFirstUserListItem(_Center.IdCenter, _User.IdUser, userListCode, result?.FilterClause, result?.OrderClause, result?.LimitClause, _AdditionalUserListFunction(userListCode, previousSteps));
                // Sentinels map to null: double.MinValue for Numeric, int.MinValue for Integer and
                // DateTime.MinValue for Date. A Bit keeps a true value always, but keeps false
                // only when that Bit field is visible: Bit2 false with Bit2 hidden becomes null,
                // while Bit2 false with Bit2 visible stays false. The final flag is true here
                // because itemsCount is 1.
                return new ValvaRex.Workflow.DocumentModel.UserListSearcherItemValue(item.UserListCode, item.UserListItemCode, item.Text1, item.Text2, item.Text3, item.Numeric1 != double.MinValue ? item.Numeric1 : null, item.Numeric2 != double.MinValue ? item.Numeric2 : null, item.Numeric3 != double.MinValue ? item.Numeric3 : null, item.Integer1 != int.MinValue ? item.Integer1 : null, item.Integer2 != int.MinValue ? item.Integer2 : null, item.Integer3 != int.MinValue ? item.Integer3 : null, item.Date1 != DateTime.MinValue ? item.Date1 : null, item.Date2 != DateTime.MinValue ? item.Date2 : null, item.Date3 != DateTime.MinValue ? item.Date3 : null, item.Bit1 || visibleFields.Any(f => f == ValvaRex.Enums.Model.ModelVariable.UserListSearcherFields.Bit1) ? item.Bit1 : null, item.Bit2 || visibleFields.Any(f => f == ValvaRex.Enums.Model.ModelVariable.UserListSearcherFields.Bit2) ? item.Bit2 : null, item.Bit3 || visibleFields.Any(f => f == ValvaRex.Enums.Model.ModelVariable.UserListSearcherFields.Bit3) ? item.Bit3 : null, itemsCount != 0);
            }

            // Only the list code is set. The flag reports availability: 0 items gives false, while
            // 5 items gives true.
            return new ValvaRex.Workflow.DocumentModel.UserListSearcherItemValue(userListCode, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, itemsCount != 0);
        }

        /// <summary>
        /// Builds a PDF preview value from the workflow save data whenever the variable is enabled.
        /// The previous value is not reused.
        /// </summary>
        public async Task<ValvaRex.Workflow.DocumentModel.IPdfPreviewItemValue> GetPdfPreviewItemValue(ValvaRex.Workflow.Describers.IPdfPreviewVariableDescriber variableDescriber, ValvaRex.Workflow.DocumentModel.IPdfPreviewItemValue previousValue, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue)
        {
            if (!(enablingValue.Value))
            {
                return new ValvaRex.Workflow.DocumentModel.PdfPreviewItemValue();
            }

            // Awaits CreateWithoutImagesAsync on each call, so each enabled evaluation rebuilds
            // the data.
            return new ValvaRex.Workflow.DocumentModel.PdfPreviewItemValue(await _WorkflowSaveDataBuilder.CreateWithoutImagesAsync());
        }

        /// <summary>
        /// From here on, the agenda overloads take the value that an agenda item already holds,
        /// instead of evaluating formulas or repositories. Each one returns agendaItem.Value while
        /// enabled and a parameterless value while disabled.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IStringTextItemValue> GetStringTextItemValue(ValvaRex.Workflow.Describers.IStringTextVariableDescriber variableDescriber, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Workflow.DocumentModel.IStringTextAgendaItem agendaItem)
        {
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IStringTextItemValue>(new ValvaRex.Workflow.DocumentModel.StringTextItemValue());
            }

            return Task.FromResult<ValvaRex.Workflow.DocumentModel.IStringTextItemValue>(agendaItem.Value);
        }

        /// <summary>
        /// Category agenda overload: the agenda item's value is returned unchanged while enabled.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.ICategoryListItemValue> GetCategoryListItemValue(ValvaRex.Workflow.Describers.ICategoryListVariableDescriber variableDescriber, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Workflow.DocumentModel.ICategoryListAgendaItem agendaItem)
        {
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ICategoryListItemValue>(new ValvaRex.Workflow.DocumentModel.CategoryListItemValue());
            }

            return Task.FromResult<ValvaRex.Workflow.DocumentModel.ICategoryListItemValue>(agendaItem.Value);
        }

        /// <summary>
        /// Customer agenda overload: no revision lookup is made, and the agenda item's stored
        /// customer is used as it is.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.ICustomerItemValue> GetCustomerItemValue(ValvaRex.Workflow.Describers.ICustomerVariableDescriber variableDescriber, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Workflow.DocumentModel.ICustomerAgendaItem agendaItem)
        {
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ICustomerItemValue>(new ValvaRex.Workflow.DocumentModel.CustomerItemValue());
            }

            return Task.FromResult<ValvaRex.Workflow.DocumentModel.ICustomerItemValue>(agendaItem.Value);
        }

        /// <summary>
        /// Numeric agenda overload: the agenda value passes straight through while enabled.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IDoubleTextItemValue> GetDoubleTextItemValue(ValvaRex.Workflow.Describers.IDoubleTextVariableDescriber variableDescriber, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Workflow.DocumentModel.IDoubleTextAgendaItem agendaItem)
        {
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IDoubleTextItemValue>(new ValvaRex.Workflow.DocumentModel.DoubleTextItemValue());
            }

            return Task.FromResult<ValvaRex.Workflow.DocumentModel.IDoubleTextItemValue>(agendaItem.Value);
        }

        /// <summary>
        /// Integer agenda overload: the agenda value passes straight through while enabled.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IIntegerTextItemValue> GetIntegerTextItemValue(ValvaRex.Workflow.Describers.IIntegerTextVariableDescriber variableDescriber, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Workflow.DocumentModel.IIntegerTextAgendaItem agendaItem)
        {
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IIntegerTextItemValue>(new ValvaRex.Workflow.DocumentModel.IntegerTextItemValue());
            }

            return Task.FromResult<ValvaRex.Workflow.DocumentModel.IIntegerTextItemValue>(agendaItem.Value);
        }

        /// <summary>
        /// Label agenda overload: the agenda value passes straight through while enabled.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.ILabelItemValue> GetLabelItemValue(ValvaRex.Workflow.Describers.ILabelVariableDescriber variableDescriber, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Workflow.DocumentModel.ILabelAgendaItem agendaItem)
        {
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ILabelItemValue>(new ValvaRex.Workflow.DocumentModel.LabelItemValue());
            }

            return Task.FromResult<ValvaRex.Workflow.DocumentModel.ILabelItemValue>(agendaItem.Value);
        }

        /// <summary>
        /// List agenda overload: no list lookup is made, and the agenda item's value is returned
        /// while enabled.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IListItemValue> GetListItemValue(ValvaRex.Workflow.Describers.IListVariableDescriber variableDescriber, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Workflow.DocumentModel.IListAgendaItem agendaItem)
        {
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IListItemValue>(new ValvaRex.Workflow.DocumentModel.ListItemValue());
            }

            return Task.FromResult<ValvaRex.Workflow.DocumentModel.IListItemValue>(agendaItem.Value);
        }

        /// <summary>
        /// Fixed-list agenda overload: the value is not checked against the describer's Items.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IFixedListItemValue> GetFixedListItemValue(ValvaRex.Workflow.Describers.IFixedListVariableDescriber variableDescriber, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Workflow.DocumentModel.IFixedListAgendaItem agendaItem)
        {
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IFixedListItemValue>(new ValvaRex.Workflow.DocumentModel.FixedListItemValue());
            }

            return Task.FromResult<ValvaRex.Workflow.DocumentModel.IFixedListItemValue>(agendaItem.Value);
        }

        /// <summary>
        /// Product agenda overload: the agenda item's stored product is used without a repository
        /// call.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.IProductItemValue> GetProductItemValue(ValvaRex.Workflow.Describers.IProductVariableDescriber variableDescriber, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Workflow.DocumentModel.IProductAgendaItem agendaItem)
        {
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.IProductItemValue>(new ValvaRex.Workflow.DocumentModel.ProductItemValue());
            }

            return Task.FromResult<ValvaRex.Workflow.DocumentModel.IProductItemValue>(agendaItem.Value);
        }

        /// <summary>
        /// Unlike the other agenda overloads, this one keeps the agenda item's serial number only
        /// when it equals the quick-scanned value or the preset value for that variable. Any other
        /// agenda value is replaced by a parameterless value.
        /// </summary>
        public Task<ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue> GetSerialNumberItemValue(ValvaRex.Workflow.Describers.ISerialNumberVariableDescriber variableDescriber, ValvaRex.Workflow.StateModel.IEnablingStateItemValue enablingValue, ValvaRex.Workflow.DocumentModel.ISerialNumberAgendaItem agendaItem, ValvaRex.Workflow.Workflow.PresetSerialNumber presetSerialNumber)
        {
            if (!(enablingValue.Value))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue>(new ValvaRex.Workflow.DocumentModel.SerialNumberItemValue());
            }

            // Both the variable id and the value must match the scan. The value comparison uses
            // Equals against a newly built SerialNumberItemValue of the scanned text.
            if (_QuickSerialNumberScanned != null && _QuickSerialNumberScanned.SerialNumberVariable.IdVariable == agendaItem.VariableDescriber.IdVariable && agendaItem.Value.Equals(new ValvaRex.Workflow.DocumentModel.SerialNumberItemValue(_QuickSerialNumberScanned.ValueScanned)))
            {
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue>(agendaItem.Value);
            }
            else if (agendaItem.VariableDescriber.Name == presetSerialNumber.VariableName && agendaItem.Value.Equals(new ValvaRex.Workflow.DocumentModel.SerialNumberItemValue(presetSerialNumber.SerialNumberPresetValue)))
            {
                // The preset matches by variable Name, as in the formula-driven overload, and its
                // value must also equal the preset text.
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue>(agendaItem.Value);
            }
            else
            {
                // An agenda value matching neither the scan nor the preset is dropped, even though
                // the variable is enabled.
                return Task.FromResult<ValvaRex.Workflow.DocumentModel.ISerialNumberItemValue>(new ValvaRex.Workflow.DocumentModel.SerialNumberItemValue());
            }
        }
    }
}
