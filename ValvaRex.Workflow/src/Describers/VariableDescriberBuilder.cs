/*
 * Turns a stored model variable, whose settings arrive as text columns, into a typed describer.
 * Create maps the input-type code, and for Text inputs the value-type code, to one private
 * builder. DropDownList and Radio are split again on CdListItems, and RepeaterFormula on what its
 * Params reference. Each builder rechecks the kind and maps the TxParams JSON into its own params
 * class. It also picks named events from the TxValueFormula XML, reads the TxVisibleCondition rule
 * and fills absent settings with defaults. The repositories and center id set in the constructor
 * go to the list, product, customer and category-list describers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using ValvaRex.Enums.Model.ModelVariable.Params;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Formula.Enums;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using Conditions;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// Builds one describer per stored variable, chosen by its input type and, for Text, its value
    /// type. Each builder rechecks the type it expects, parses the settings JSON, the event
    /// formulas XML and the visibility JSON, and fills any missing setting with a fixed default.
    /// </summary>
    internal class VariableDescriberBuilder : IVariableDescriberBuilder
    {
        /// <summary>
        /// Supplies the JSON and XML deserializers that every builder uses. A deserializer is
        /// requested through GetDeserializer on each call and is not kept in a field here, so each
        /// describer build makes its own two to four requests.
        /// </summary>
        private readonly IDeserializerFactory _DeserializerFactory;
        /// <summary>
        /// Handed only to the product describer, as its last-but-one constructor argument. No
        /// builder here queries it directly.
        /// </summary>
        private readonly IProductRevisionRepository _ProductRevisionRepository;
        /// <summary>
        /// Passed only to CustomerVariableDescriber. The field name and the interface type differ,
        /// so search by type as well as by name when tracing where it goes.
        /// </summary>
        private readonly IEntityRevisionRepository _CustomerRevisionRepository;
        /// <summary>
        /// Passed only to ListVariableDescriber, always together with _IdCenter. The fixed-list
        /// builder does not use it even though it handles the same input types.
        /// </summary>
        private readonly IListRepository _ListRepository;
        /// <summary>
        /// Passed only to CategoryListVariableDescriber, alongside _IdCenter, and used by neither
        /// the list nor the product builder.
        /// </summary>
        private readonly ICategoryRepository _CategoryRepository;
        /// <summary>
        /// The center id is handed to the list and category-list describers to scope what they
        /// load. It is not validated, so zero or negative values pass through unchanged.
        /// </summary>
        private readonly long _IdCenter;

        /// <summary>
        /// Takes every dependency once. The instance keeps only readonly fields, so a builder holds
        /// the same repositories and center id for every Create call made on it.
        /// </summary>
        public VariableDescriberBuilder(
            IDeserializerFactory deserializerFactory,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            long idCenter)

        {
            // The five collaborators are required, but idCenter is a value type and is taken as
            // given.
            Condition.Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();
            // The checks run in parameter order, and the first null one throws. If
            // deserializerFactory and listRepository are both null, the error names
            // deserializerFactory alone, and the later parameters are never inspected.
            Condition.Requires(productRevisionRepository, nameof(productRevisionRepository)).IsNotNull();
            Condition.Requires(customerRevisionRepository, nameof(customerRevisionRepository)).IsNotNull();
            Condition.Requires(listRepository, nameof(listRepository)).IsNotNull();
            Condition.Requires(categoryRepository, nameof(categoryRepository)).IsNotNull();

            // Assignment starts only after all five checks pass. A failed check leaves the
            // constructor by exception, so no instance with a null collaborator is returned to the
            // caller.
            _DeserializerFactory = deserializerFactory;
            _ProductRevisionRepository = productRevisionRepository;
            _CustomerRevisionRepository = customerRevisionRepository;
            _ListRepository = listRepository;
            _CategoryRepository = categoryRepository;
            // Stored verbatim and read later only when a list or category-list describer is built.
            _IdCenter = idCenter;
        }

        /// <summary>
        /// Dispatches on CdInputType. DropDownList and Radio share builders, as do
        /// CategoryDropDownList and CategoryRadio; the builder never changes the input type
        /// itself.
        /// </summary>
        public IVariableDescriber Create(IModelVariable modelVariable)
        {
            // Each private builder repeats this check, so they stay safe to call on their own.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();

            // AsValvaRexValue returns null for a code it cannot map, and both null and an unmapped
            // code fall through to the throw after the switch.
            var inputCd = modelVariable.CdInputType.AsValvaRexValue<ModelVariable.InputTypes>();

            // When the code cannot be mapped, inputCd is null and the switch is skipped entirely.
            // Control then lands on the throw at the end of Create.
            if (inputCd != null)
            {
                // Dispatches on the unwrapped enum value. The returns in each case leave Create
                // directly, so no case falls through to the final throw except Text with an
                // unusable value type.
                switch (inputCd.Value)
                {
                    // Text is the only input type whose builder choice depends on a second code.
                    // Every other case ignores CdValueType for routing but still passes it on to
                    // the describer.
                    case ModelVariable.InputTypes.Text:

                        // The value-type code is read only in this branch. A non-Text variable
                        // with an odd value type therefore still routes normally.
                        var valueCd = modelVariable.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>();

                        // A null valueCd skips the inner switch and reaches the throw that closes
                        // this case. The result is the same as for a mapped value type that has no
                        // text builder.
                        if (valueCd != null)
                        {
                            // Only Text, Number and Float have text describers; any other value
                            // type, or an unmapped one, reaches the throw below.
                            switch (valueCd)
                            {
                                // Value type Text goes to the free-text builder, the only one with
                                // line count and print settings.
                                case ModelVariable.ValueTypes.Text:
                                    return GetStringTextVariableDescriber(modelVariable);

                                // Number maps to the whole-number builder, which checks for Number
                                // again on entry.
                                case ModelVariable.ValueTypes.Number:
                                    return GetIntegerTextVariableDescriber(modelVariable);

                                // Float maps to the decimal builder. Its settings are identical to
                                // the whole-number builder's, but it uses its own params and
                                // describer types.
                                case ModelVariable.ValueTypes.Float:
                                    return GetDoubleTextVariableDescriber(modelVariable);
                            }
                        }
                        // A Text input with no usable value type is rejected here instead of
                        // falling back to a string field.
                        throw new NotImplementedException();

                    // Serial numbers get a builder of their own, with the onValidate event.
                    case ModelVariable.InputTypes.SerialNumber:
                        return GetSerialNumberVariableDescriber(modelVariable);

                    // Sign input is built by the signature builder, which reads no formulas.
                    case ModelVariable.InputTypes.Sign:
                        return GetSignatureVariableDescriber(modelVariable);

                    // DropDownList and Radio are told apart only by the stored input type, which is
                    // passed through to the describer unchanged.
                    case ModelVariable.InputTypes.DropDownList:
                    // Both input types share this routing. The builder they reach rechecks that
                    // the type is one of the two and that CdListItems matches the branch taken.
                    case ModelVariable.InputTypes.Radio:

                        // The split depends only on whether CdListItems is null or empty. A
                        // non-empty value goes to the repository-backed list, which also requires
                        // it to be non-empty; null or empty goes to the fixed list.
                        if(!string.IsNullOrEmpty(modelVariable.CdListItems))
                        {
                            // CdListItems names the list whose items are fetched through
                            // _ListRepository for _IdCenter; nothing from the list is loaded at
                            // this point.
                            return GetListVariableDescriber(modelVariable);
                        }
                        else
                        {
                            // With no CdListItems, the choices come from Items in the variable's
                            // own Params, and the result is an empty list when Params is absent.
                            return GetFixedListVariableDescriber(modelVariable);
                        }                        

                    // Product variables get the product revision repository and a category filter.
                    case ModelVariable.InputTypes.Product:
                        return GetProductVariableDescriber(modelVariable);

                    // Photo builds from display mode and visibility only.
                    case ModelVariable.InputTypes.Photo:
                        return GetPhotoVariableDescriber(modelVariable);

                    // Label is forced to read-only display in its builder.
                    case ModelVariable.InputTypes.Label:
                        return GetLabelVariableDescriber(modelVariable);

                    // GPS variables take only the display mode from Params.
                    case ModelVariable.InputTypes.GPS:
                        return GetGpsVariableDescriber(modelVariable);

                    // DateTime adds a picker mode to the common settings.
                    case ModelVariable.InputTypes.DateTime:
                        return GetDateTimeVariableDescriber(modelVariable);

                    // Customer variables get the entity revision repository and a category filter.
                    case ModelVariable.InputTypes.Customer:
                        return GetCustomerVariableDescriber(modelVariable);

                    // Check input maps to the checkbox builder.
                    case ModelVariable.InputTypes.Check:
                        return GetCheckVariableDescriber(modelVariable);

                    // Both radio category kinds produce the same describer; the stored input type
                    // is kept so it can still tell them apart.
                    case ModelVariable.InputTypes.CategoryDropDownList:
                    // CategoryDropDownList and CategoryRadio share one builder, which accepts
                    // either of them in its own check.
                    case ModelVariable.InputTypes.CategoryRadio:
                        return GetCategoryListVariableDescriber(modelVariable);

                    // This case can return one of two concrete describer types, decided inside the
                    // builder by what the variable's Params reference.
                    case ModelVariable.InputTypes.RepeaterFormula:
                        return GetRepeaterFormulaVariableDescriber(modelVariable);

                    // The user-search builder uses its own event names instead of the value
                    // events.
                    case ModelVariable.InputTypes.UserListSearcher:
                        return GetUserListSearcherVariableDescriber(modelVariable);

                    // PdfPreview maps to GetPdfViewerVariableDescriber, whose name differs from
                    // the input type.
                    case ModelVariable.InputTypes.PdfPreview:
                        return GetPdfViewerVariableDescriber(modelVariable);
                }
            }

            // Reached for an input type with no case above, which includes any enum value added
            // later without a matching builder.
            throw new NotImplementedException();
        }

        #region Private
        #region<InputType = 0 (Text) > Verifica o ValueType
        /// <summary>
        /// Builds a free-text field. The defaults when Params is missing are one line, no scan, no
        /// print, not a recompute trigger and masked display.
        /// </summary>
        private IStringTextVariableDescriber GetStringTextVariableDescriber(IModelVariable modelVariable)
        {
            // The null check comes first so that the type checks below can dereference
            // modelVariable without failing on a null reference.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            // The two Text checks guard against being called with a variable that Create
            // would have routed elsewhere; a mismatch throws ArgumentException, not the
            // argument-null error.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.")
                .Evaluate(modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            // Every builder that reads settings starts from this generic Params and null-checks
            // the result before mapping it. A deserializer that returns null for empty TxParams is
            // therefore handled, and the describer gets default values.
            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            // Starts as null on purpose. The null-conditional reads in the constructor call below
            // turn a null params_ into the default for each setting.
            StringTextParams params_ = null;

            // Params-specific members are filled only from a parsed Params, so params_ stays null
            // and each setting below falls back to its default when TxParams gives nothing.
            if (parameters != null)
            {
                params_ = new StringTextParams();
                // MapValues fills the text-specific settings from the generic Params. Only this
                // mapped object, not parameters, is read when building the describer.
                params_.MapValues(parameters);
            }

            // The event formulas are stored as XML, while Params and the visibility rule are JSON;
            // each text is read with its own deserializer.
            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            // Passed to the describer as returned, possibly null. No builder in this class
            // substitutes a default visibility rule.
            var visibleCondition = _DeserializerFactory
                .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxVisibleCondition);

            // Arguments are positional, and several neighbouring parameters are bool. Reordering
            // the describer's constructor parameters without updating this call would silently
            // swap settings, for example AllowScan with AllowPrint.
            return new StringTextVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                params_?.NumberOfLines ?? 1,
                params_?.AllowScan ?? false,
                params_?.AllowPrint ?? false,
                params_?.IsRecomputingEnabler ?? false,
                params_?.GuiMode ?? GuiModeValues.Editable,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onDefaultValue),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompiling),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onFormat),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompilingFilter));
        }

        /// <summary>
        /// Builds a whole-number text field. It takes only the onDefaultValue and onFormat events;
        /// onAutoCompiling and onAutoCompilingFilter formulas in the XML are not read.
        /// </summary>
        private IIntegerTextVariableDescriber GetIntegerTextVariableDescriber(IModelVariable modelVariable)
        {
            // This check and the following type checks mirror the free-text builder, but the
            // value-type test requires Number. A Text variable stored with the Float value type is
            // therefore rejected here with ArgumentException.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.")
                .Evaluate(modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Number, "Wrong variable describer value. Must be a 'Number' type.");

            // Same Params parse as the free-text builder. The result is mapped into
            // IntegerTextParams, which carries no line-count or print setting.
            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            IntegerTextParams params_ = null;

            if (parameters != null)
            {
                // Created only when parameters is non-null, so an absent Params leaves every
                // setting below at its default.
                params_ = new IntegerTextParams();
                params_.MapValues(parameters);
            }

            // The formula XML is parsed in full even though only two events are taken from it.
            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // With params_ null this describer gets AllowScan false, IsRecomputingEnabler false
            // and GuiModeValues.Editable. If the XML holds two onFormat events, FirstOrDefault
            // passes only the first, and with no formula or no Events the event arguments are
            // null.
            return new IntegerTextVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                params_?.AllowScan ?? false,
                params_?.IsRecomputingEnabler ?? false,
                params_?.GuiMode ?? GuiModeValues.Editable,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onDefaultValue),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onFormat));
        }

        /// <summary>
        /// Builds a decimal text field with the same settings and events as the whole-number field,
        /// differing only in the value type it checks and the params class it maps into.
        /// </summary>
        private IDoubleTextVariableDescriber GetDoubleTextVariableDescriber(IModelVariable modelVariable)
        {
            // Guards for the decimal field. A variable routed here by Create already has Text
            // input and Float value, so these checks fail only when the method is reached some
            // other way.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.")
                .Evaluate(modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Float, "Wrong variable describer value. Must be a 'Float' type.");

            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            // The decimal params class, filled below when TxParams yields a Params.
            DoubleTextParams params_ = null;
            if (parameters != null)
            {
                params_ = new DoubleTextParams();
                params_.MapValues(parameters);
            }

            // Parsed the same way as in the whole-number builder, with the same two events taken
            // afterwards.
            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // The argument list has the same shape as the whole-number call, including the
            // positions of the scan, recompute and display mode settings.
            return new DoubleTextVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                params_?.AllowScan ?? false,
                params_?.IsRecomputingEnabler ?? false,
                params_?.GuiMode ?? GuiModeValues.Editable,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onDefaultValue),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onFormat));
        }
        #endregion

        /// <summary>
        /// Builds a serial-number field. It is the only builder that reads an onValidate event, and it
        /// has no scan or print settings.
        /// </summary>
        private ISerialNumberVariableDescriber GetSerialNumberVariableDescriber(IModelVariable modelVariable)
        {
            // The null check again precedes the input-type check so the latter can read
            // CdInputType safely.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            // Only the input type is checked here; the value type is passed through as stored.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.SerialNumber, "Wrong variable describer. Must be a 'SerialNumber' type.");

            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            // SerialNumberParams supplies only the recompute flag and display mode used below.
            SerialNumberParams params_ = null;

            if (parameters != null)
            {
                params_ = new SerialNumberParams();
                params_.MapValues(parameters);
            }

            // The XML here is searched for four events, more than any other builder except the
            // free-text one.
            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // The event order is onDefaultValue, onAutoCompiling, onValidate,
            // onAutoCompilingFilter. Each is looked up independently, so a missing onValidate
            // yields null without affecting the others.
            return new SerialNumberVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                params_?.IsRecomputingEnabler ?? false,
                params_?.GuiMode ?? GuiModeValues.Editable,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onDefaultValue),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompiling),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onValidate),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompilingFilter));
        }

        /// <summary>
        /// Builds a signature field from the display mode and the visibility rule alone. No
        /// formulas are read, so any event XML stored for it has no effect.
        /// </summary>
        private ISignatureVariableDescriber GetSignatureVariableDescriber(IModelVariable modelVariable)
        {
            // A non-Sign variable passed directly fails with ArgumentException before any text is
            // parsed.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Sign, "Wrong variable describer. Must be a 'Sign' type.");

            // This visibility parse and the Params parse below are independent calls. Their order
            // here does not affect the result.
            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            // SignatureParams is consulted only for GuiMode.
            SignatureParams params_ = null;

            if (parameters != null)
            {
                params_ = new SignatureParams();
                params_.MapValues(parameters);
            }

            // Display mode comes before the visibility rule in this constructor, the reverse of
            // the text builders. Keep that order in mind when editing the argument list.
            return new SignatureVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                params_?.GuiMode ?? GuiModeValues.Editable,
                visibleCondition);
        }

        /// <summary>
        /// Builds a list field backed by a stored list. Documents, additional data and categories
        /// are hidden unless Params turns them on.
        /// </summary>
        private IListVariableDescriber GetListVariableDescriber(IModelVariable modelVariable)
        {
            // A null variable stops here, before the list-specific checks run.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            // The second check requires CdListItems to be non-empty, which matches the test
            // Create uses to pick this builder.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.DropDownList || modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Radio, "Wrong variable describer. Must be a 'List' type.")
                .Evaluate(!string.IsNullOrEmpty(modelVariable.CdListItems), "CdListItem of ListInputType can not be null");

            // The list settings come from the same generic Params parse used everywhere else.
            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            ListParams params_ = null;

            if (parameters != null)
            {
                // ListParams supplies the recompute flag, display mode and the three visibility
                // switches passed below.
                params_ = new ListParams();
                params_.MapValues(parameters);
            }

            // The list describer takes the onDefaultValue, onAutoCompiling and
            // onAutoCompilingFilter events from this XML.
            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // The category filter is passed as parsed; a missing filter goes through as whatever
            // the deserializer returned, with no default put in its place.
            var filter = _DeserializerFactory
                .GetDeserializer<CategoryFilterGroup>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxFilterCategories);

            // CdListItems is passed as stored, and the check above guarantees it is non-empty. The
            // list repository and _IdCenter sit between the onAutoCompiling and
            // onAutoCompilingFilter events in the argument order.
            return new ListVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                modelVariable.CdListItems,
                params_?.IsRecomputingEnabler ?? false,
                params_?.GuiMode ?? GuiModeValues.Editable,
                params_?.DocumentsVisible ?? false,
                params_?.AdditionalDataVisible ?? false,
                params_?.CategoriesVisible ?? false,
                filter,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onDefaultValue),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompiling),
                _ListRepository,
                _IdCenter,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompilingFilter));
        }

        /// <summary>
        /// Builds a list whose choices are stored in the variable's own Params. The check below
        /// requires CdListItems to be null or empty, the inverse of the repository-backed list.
        /// </summary>
        private IFixedListVariableDescriber GetFixedListVariableDescriber(IModelVariable modelVariable)
        {
            // The null check runs before the checks that read CdInputType and CdListItems.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.DropDownList || modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Radio, "Wrong variable describer. Must be a 'List' type.")
                .Evaluate(string.IsNullOrEmpty(modelVariable.CdListItems), "Wrong variable describer. Must be a 'List' type.");

            // The fixed list takes its choices from the Items of this Params once it is mapped.
            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            FixedListParams params_ = null;

            if (parameters != null)
            {
                // FixedListParams exposes Items, the recompute flag and the display mode.
                params_ = new FixedListParams();
                params_.MapValues(parameters);
            }

            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // A new empty List is created on each call when params_ is null, so two describers
            // built without Params never share a choices list.
            return new FixedListVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                params_?.Items ?? new List<string>(),
                params_?.IsRecomputingEnabler ?? false,
                params_?.GuiMode ?? GuiModeValues.Editable,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onDefaultValue),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompiling),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompilingFilter));
        }

        /// <summary>
        /// Builds a product field. Usage mode defaults to Both, and visibility and editability
        /// default to freshly constructed settings objects, so the describer never gets null for
        /// them.
        /// </summary>
        private IProductVariableDescriber GetProductVariableDescriber(IModelVariable modelVariable)
        {
            // Product variables are validated on input type only; the value type is passed
            // through.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Product, "Wrong variable describer. Must be a 'Product' type.");

            // Product settings are richer than most, so ProductParams below carries usage mode
            // plus two settings objects.
            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            ProductParams params_ = null;

            if (parameters != null)
            {
                params_ = new ProductParams();
                params_.MapValues(parameters);
            }

            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // The category filter is parsed from TxFilterCategories and forwarded as is, possibly
            // null.
            var filter = _DeserializerFactory
                .GetDeserializer<CategoryFilterGroup>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxFilterCategories);

            // The visibility and editability defaults are new instances per call. A change to one
            // describer's settings object cannot leak into another built without Params.
            return new ProductVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                params_?.UsageMode ?? ProductModes.Both,
                params_?.ProductParamsVisibility ?? new ProductParamsVisibility(),
                params_?.ProductParamsEditability ?? new ProductParamsEditability(),
                params_?.IsRecomputingEnabler ?? false,
                params_?.GuiMode ?? GuiModeValues.Editable,
                params_?.DocumentsVisible ?? false,
                params_?.AdditionalDataVisible ?? false,
                params_?.CategoriesVisible ?? false,
                filter,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onDefaultValue),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompiling),
                _ProductRevisionRepository,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompilingFilter));
        }

        /// <summary>
        /// Builds a photo field from the display mode and the visibility rule only; no formulas are
        /// read.
        /// </summary>
        private IPhotoVariableDescriber GetPhotoVariableDescriber(IModelVariable modelVariable)
        {
            // A non-Photo variable fails here with ArgumentException before any parsing.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Photo, "Wrong variable describer. Must be a 'Photo' type.");

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // Parsed after the visibility rule. The two calls are independent, so their order has
            // no effect.
            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            PhotoParams params_ = null;

            if (parameters != null)
            {
                params_ = new PhotoParams();
                params_.MapValues(parameters);
            }

            // Like the signature builder, display mode precedes the visibility rule here.
            return new PhotoVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                params_?.GuiMode ?? GuiModeValues.Editable,
                visibleCondition);
        }

        /// <summary>
        /// Builds a read-only label. It reads no Params, and its display mode is always ReadOnly
        /// whatever the stored settings say.
        /// </summary>
        private ILabelVariableDescriber GetLabelVariableDescriber(IModelVariable modelVariable)
        {
            // The label builder parses neither Params nor a category filter, only the formula and
            // the visibility rule.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Label, "Wrong variable describer. Must be a 'Label' type.");

            // Only onDefaultValue is taken from this XML for the label.
            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // GuiModeValues.ReadOnly is a constant here, so a GuiMode set in TxParams has no
            // effect on a label.
            return new LabelVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                GuiModeValues.ReadOnly,
                visibleCondition,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onDefaultValue));
        }

        /// <summary>
        /// Builds a location field. Display mode is the only setting taken from Params, and no
        /// formulas are read.
        /// </summary>
        private IGpsVariableDescriber GetGpsVariableDescriber(IModelVariable modelVariable)
        {
            // A non-GPS variable is rejected with ArgumentException.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.GPS, "Wrong variable describer. Must be a 'GPS' type.");

            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            // GPSParams is used solely for its display mode.
            GPSParams params_ = null;

            if (parameters != null)
            {
                params_ = new GPSParams();
                params_.MapValues(parameters);
            }

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // GPS puts the visibility rule before display mode, unlike the photo and signature
            // builders, which reverse them.
            return new GpsVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                params_?.GuiMode ?? GuiModeValues.Editable);
        }

        /// <summary>
        /// Builds a date field. The picker mode defaults to DateTime when Params is missing.
        /// </summary>
        private IDateTimeVariableDescriber GetDateTimeVariableDescriber(IModelVariable modelVariable)
        {
            // The input type must be DateTime; the stored value type is not checked.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.DateTime, "Wrong variable describer. Must be a 'DateTime' type.");

            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            // DateTimeParams supplies display mode, the recompute flag and the picker mode.
            DateTimeParams params_ = null;
            if (parameters != null)
            {
                params_ = new DateTimeParams();
                params_.MapValues(parameters);
            }

            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // Here display mode precedes the recompute flag, the opposite order from the text
            // builders. With params_ null the picker mode is DateTimePickerModeValues.DateTime.
            return new DateTimeVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                params_?.GuiMode ?? GuiModeValues.Editable,
                params_?.IsRecomputingEnabler ?? false,
                params_?.DateTimeMode ?? DateTimePickerModeValues.DateTime,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onDefaultValue),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onFormat));
        }

        /// <summary>
        /// Builds a customer field. It is the only one with a DetailsVisible setting, which
        /// defaults to hidden like the other visibility flags.
        /// </summary>
        private ICustomerVariableDescriber GetCustomerVariableDescriber(IModelVariable modelVariable)
        {
            // A non-Customer variable fails here before any parsing.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Customer, "Wrong variable describer. Must be a 'Customer' type.");

            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            // CustomerParams adds DetailsVisible to the three visibility switches the list and
            // product builders use.
            CustomerParams params_ = null;

            if (parameters != null)
            {
                params_ = new CustomerParams();
                params_.MapValues(parameters);
            }

            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // The category filter for customers comes from TxFilterCategories, the same column the
            // list and product builders read.
            var filter = _DeserializerFactory
                .GetDeserializer<CategoryFilterGroup>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxFilterCategories);

            // Four visibility bools follow one another in this call: documents, additional data,
            // categories, details. Their order must match the constructor exactly, since swapping
            // any two still compiles.
            return new CustomerVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                params_?.GuiMode ?? GuiModeValues.Editable,
                params_?.IsRecomputingEnabler ?? false,
                params_?.DocumentsVisible ?? false,
                params_?.AdditionalDataVisible ?? false,
                params_?.CategoriesVisible ?? false,
                params_?.DetailsVisible ?? false,
                filter,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onDefaultValue),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompiling),
                _CustomerRevisionRepository,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompilingFilter));
        }

        /// <summary>
        /// Builds a checkbox field with the onDefaultValue and onFormat events and no category or list
        /// data.
        /// </summary>
        private ICheckVariableDescriber GetCheckVariableDescriber(IModelVariable modelVariable)
        {
            // Only the input type is validated for the checkbox.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.Check, "Wrong variable describer. Must be a 'Check' type.");

            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            // CheckParams is read for display mode and the recompute flag.
            CheckParams params_ = null;

            if (parameters != null)
            {
                params_ = new CheckParams();
                params_.MapValues(parameters);
            }

            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // Display mode comes before the recompute flag here, as in the date and customer
            // builders.
            return new CheckVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                params_?.GuiMode ?? GuiModeValues.Editable,
                params_?.IsRecomputingEnabler ?? false,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onDefaultValue),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onFormat));
        }

        /// <summary>
        /// Builds a radio list of categories. CdListItems is passed through without the non-empty
        /// check the list builder makes.
        /// </summary>
        private ICategoryListVariableDescriber GetCategoryListVariableDescriber(IModelVariable modelVariable)
        {
            // The null check must precede the input-type check below.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.CategoryDropDownList || modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.CategoryRadio, "Wrong variable describer. Must be a 'Category List' type.");

            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            // CategoryListParams supplies the recompute flag, display mode and two visibility
            // switches.
            CategoryListParams params_ = null;

            if (parameters != null)
            {
                params_ = new CategoryListParams();
                params_.MapValues(parameters);
            }

            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // The filter is parsed as in the list builder and forwarded without a default.
            var filter = _DeserializerFactory
                .GetDeserializer<CategoryFilterGroup>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxFilterCategories);

            // Only documents and additional-data visibility are passed; this describer takes no
            // categories-visible setting. The category repository and _IdCenter sit between the
            // onAutoCompiling and onAutoCompilingFilter events.
            return new CategoryListVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                modelVariable.CdListItems,
                params_?.IsRecomputingEnabler ?? false,
                params_?.GuiMode ?? GuiModeValues.Editable,
                params_?.DocumentsVisible ?? false,
                params_?.AdditionalDataVisible ?? false,
                filter,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onDefaultValue),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompiling),
                _CategoryRepository,
                _IdCenter,
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.onAutoCompilingFilter));
        }

        /// <summary>
        /// Builds a repeater describer whose concrete type depends on the variable's Params:
        /// variable-linked when a variable reference is present, step-linked otherwise. No formula
        /// XML is read; the formula comes from Params.
        /// </summary>
        private IRepeaterFormulaVariableDescriber GetRepeaterFormulaVariableDescriber(IModelVariable modelVariable)
        {
            // The null check runs first, as in every builder, so the type check can read
            // CdInputType.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.RepeaterFormula, "Wrong variable describer. Must be a 'RepeaterFormula' type.");

            // Read before Params, and passed unchanged to whichever of the two describers is
            // returned.
            var visibleCondition = _DeserializerFactory
                .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxVisibleCondition);

            // Unlike the other builders, this one reads members of parameters directly; a
            // definition that deserializes to a null Params gets the step-linked describer.
            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            // A non-empty VariableNameReference or VariableReference selects the variable-linked
            // repeater; the step-linked form is used only when both are null or empty. Reordering
            // this test changes which describer a stored definition turns into.
            if (!string.IsNullOrEmpty(parameters?.VariableNameReference) || !string.IsNullOrEmpty(parameters?.VariableReference))
            {
                // This branch is reached only with a non-null parameters, because parameters?.X
                // yields null and IsNullOrEmpty(null) is true. MapValues therefore never receives
                // null here.
                var params_ = new RepeaterFormulaVariableLinkedParams();
                params_.MapValues(parameters);

                // The variable-linked form carries the formula plus the referenced variable's id,
                // name and key, as mapped from the same Params.
                return new RepeaterFormulaVariableLinkedVariableDescriber(
                    modelVariable.IdModelRev,
                    modelVariable.IdStep,
                    modelVariable.IdVariable,
                    modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                    modelVariable.TxLabel,
                    modelVariable.CdName,
                    modelVariable.IsMandatory,
                    modelVariable.PrOrder,
                    modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                    visibleCondition,
                    params_.Formula,
                    params_.VariableReference,
                    params_.VariableNameReference,
                    params_.VariableKeyReference);
            }
            else
            {
                // Created even when parameters is null. In that case Formula and StepReference
                // carry whatever a freshly constructed RepeaterFormulaStepLinkedParams holds.
                var params_ = new RepeaterFormulaStepLinkedParams();
                // Needed on this branch because it is also the path taken when TxParams yields no
                // Params at all.
                if (parameters != null)
                {
                    params_.MapValues(parameters);
                }

                // The step-linked form carries only the formula and StepReference; any variable
                // references are ignored on this branch.
                return new RepeaterFormulaStepLinkedVariableDescriber(
                    modelVariable.IdModelRev,
                    modelVariable.IdStep,
                    modelVariable.IdVariable,
                    modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                    modelVariable.TxLabel,
                    modelVariable.CdName,
                    modelVariable.IsMandatory,
                    modelVariable.PrOrder,
                    modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                    visibleCondition,
                    params_.Formula,
                    params_.StepReference);
            }
        }

        /// <summary>
        /// Builds a user-search field. Its events are OnFill and OnFillConditionFormula, not the
        /// value events the other fields use.
        /// </summary>
        private IUserListSearcherVariableDescriber GetUserListSearcherVariableDescriber(IModelVariable modelVariable)
        {
            // A non-UserListSearcher variable is rejected with ArgumentException.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.UserListSearcher, "Wrong variable describer. Must be a 'User list searcher' type.");

            var parameters = _DeserializerFactory
                .GetDeserializer<Params>(DeserializerTypes.Json)
                .Deserialize(modelVariable.TxParams);

            // UserListSearcherParams supplies two bools and two settings objects.
            UserListSearcherParams params_ = null;

            if (parameters != null)
            {
                params_ = new UserListSearcherParams();
                params_.MapValues(parameters);
            }

            var formula = _DeserializerFactory
                .GetDeserializer<FormulaDefinitions>(DeserializerTypes.Xml)
                .Deserialize(modelVariable.TxValueFormula);

            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // The events are looked up as userListSearcherSelector and userListSearcherFilter.
            // With params_ null, the visibility and searchability arguments are null, not new
            // objects as in the product builder, and no display mode is passed.
            return new UserListSearcherVariableDescriber(
                modelVariable.IdModelRev,
                modelVariable.IdStep,
                modelVariable.IdVariable,
                modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
                modelVariable.TxLabel,
                modelVariable.CdName,
                modelVariable.IsMandatory,
                modelVariable.PrOrder,
                modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
                visibleCondition,
                params_?.IsRecomputingEnabler ?? false,
                params_?.IsUserListSearcherAutoValue ?? false,   
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.userListSearcherSelector),
                formula?.Events?.FirstOrDefault(f => f.MethodName == Names.userListSearcherFilter),
                params_?.UserListSearcherVisibility,
                params_?.UserListSearcherParamsSearchability);
        }

        /// <summary>
        /// Builds a PDF preview that carries only the common fields and the visibility rule; it
        /// reads neither Params nor formulas.
        /// </summary>
        private IPdfPreviewVariableDescriber GetPdfViewerVariableDescriber(IModelVariable modelVariable)
        {
            // Only the input type is checked; no Params, formula or filter is parsed.
            Condition.Requires(modelVariable, nameof(modelVariable)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(modelVariable, nameof(modelVariable))
                .Evaluate(modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>() == ModelVariable.InputTypes.PdfPreview, "Wrong variable describer. Must be a 'Pdf Preview' type.");

            // The visibility rule is the only text column this builder deserializes.
            var visibleCondition = _DeserializerFactory
               .GetDeserializer<ConditionFormula>(DeserializerTypes.Json)
               .Deserialize(modelVariable.TxVisibleCondition);

            // Passes just the nine common fields and the visibility rule.
            return new PdfPreviewVariableDescriber(
               modelVariable.IdModelRev,
               modelVariable.IdStep,
               modelVariable.IdVariable,
               modelVariable.CdInputType.AsValvaRexValueOrDefault<ModelVariable.InputTypes>(),
               modelVariable.TxLabel,
               modelVariable.CdName,
               modelVariable.IsMandatory,
               modelVariable.PrOrder,
               modelVariable.CdValueType.AsValvaRexValueOrDefault<ModelVariable.ValueTypes>(),
               visibleCondition);
        }
        #endregion
    }
}
