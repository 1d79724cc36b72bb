/*
 * Turns a stored workflow row into a customer item. The constructor accepts only a describer for
 * customer input with Guid values. Create(int) returns a blank item at an index.
 * Create(instanceVariables) checks one row against that describer and uses its Guid to load an
 * entity revision from the repository, whose fields fill the item's value. Both fields are set
 * once in the constructor and shared by every Create call.
 */
namespace ValvaRex.Workflow.DocumentModel
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Conditions;

	using ValvaRex.Enums.Model;
	using ValvaRex.Enums.Utils;
	using ValvaRex.Workflow.Contracts.DTO;
	using ValvaRex.Workflow.Contracts.Repositories;
	using ValvaRex.Workflow.Describers;
	using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

	internal class CustomerItemBuilder : ICustomerItemBuilder
	{
		private readonly ICustomerVariableDescriber _VariableDescriber;
		private readonly IEntityRevisionRepository _EntityRevisionRepository;

		public CustomerItemBuilder(ICustomerVariableDescriber variableDescriber, IEntityRevisionRepository entityRevisionRepository)
		{
			// The null checks run first because the Evaluate arguments below read InputType and
			// ValueType eagerly and would throw NullReferenceException on a null describer.
			Condition.Requires(variableDescriber, "variableDescriber").IsNotNull();
			Condition.Requires(entityRevisionRepository, "entityRevisionRepository").IsNotNull();
			// Type mismatches raise ArgumentException, so a builder never holds a describer of
			// another input or value type.
			Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, "variableDescriber")
				.Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Customer, "Wrong variable describer. Must be a 'Customer' type.")
				.Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Guid, "Wrong variable describer value. Must be a 'Guid' type.");

			this._VariableDescriber = variableDescriber;
			this._EntityRevisionRepository = entityRevisionRepository;
		}

		/// <summary>
		/// The item carries the describer and index but no customer value.
		/// </summary>
		public IItem Create(int index)
		{
			return new CustomerItem(this._VariableDescriber, index);
		}
		public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
		{
			Condition.Requires(instanceVariables, "instanceVariables").IsNotNull().IsNotEmpty();
			// Exactly one row is accepted. It must match this describer's model revision, step and
			// variable, and its key must be EntityRevision with value type Guid. With a single
			// row, the PrIndex and UiInstance distinct checks cannot fail.
			Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables, "instanceVariables")
				.Evaluate(instanceVariables.Count() == 1, "Wrong InstanceVariables size. Expected 1.")
				.Evaluate(instanceVariables.All(i => i.IdModelRev == this._VariableDescriber.IdModelRevision), "Instance variables must have same IdModelRev")
				.Evaluate(instanceVariables.All(i => i.IdStep == this._VariableDescriber.IdStep), "Instance variables must have same IdStep")
				.Evaluate(instanceVariables.All(i => i.IdVariable == this._VariableDescriber.IdVariable), "Instance variables must have same IdVariable")
				.Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any(), "Instance variables with different PrIndex are not supported.")
				.Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any(), "Instance variables with different UiInstance are not supported.")
				.Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.EntityRevision && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Guid), "Instance Variable must have Value as Key");

			Guid value = instanceVariables.First().UiValue;

			// Guid.Empty means no customer was chosen, so the result is a blank item at the row's
			// PrIndex and the repository is not called.
			if (value == Guid.Empty)
				return new CustomerItem(this._VariableDescriber, instanceVariables.First().PrIndex);

			value = instanceVariables.First().UiValue;
			// The row's Guid is the entity revision key, and the returned revision supplies every
			// field copied below.
			IEntityRevision entityRevision = this._EntityRevisionRepository.GetEntityRevision(value);

			var customerVariableDescriber = this._VariableDescriber;
			var uiEntity = entityRevision.UiEntity;
			var uiEntityRevision = entityRevision.UiEntityRevision;
			var isPerson = entityRevision.IsPerson;
			var dsBusinessName = entityRevision.DsBusinessName;
			var txFirstName = entityRevision.TxFirstName;
			var txLastName = entityRevision.TxLastName;
			var txFullName = entityRevision.TxFullName;
			var cdErpCode = entityRevision.CdErpCode;
			var txPhone1 = entityRevision.TxPhone1;
			var txFax1 = entityRevision.TxFax1;
			var txMobile1 = entityRevision.TxMobile1;
			var txEmail = entityRevision.TxEmail;
			var txWebSite = entityRevision.TxWebSite;
			var txTaxCode = entityRevision.TxTaxCode;
			var txVatCode = entityRevision.TxVatCode;
			var txAddress = entityRevision.TxAddress;
			var txZip = entityRevision.TxZip;
			var txCity = entityRevision.TxCity;
			var txProvince = entityRevision.TxProvince;
			var txCountry = entityRevision.TxCountry;
			// double.MinValue marks an unset coordinate and becomes null, so a stored
			// double.MinValue maps to null while 45.07 stays 45.07.
			var flLatitude = entityRevision.FlLatitude == double.MinValue ? (double?)null : entityRevision.FlLatitude;
			var flLongitude = entityRevision.FlLongitude == double.MinValue ? (double?)null : entityRevision.FlLongitude;

			// The arguments are positional, so their order must match the RegistryCustomerValue
			// constructor exactly; swapping two of the same type would still compile.
			var customerItemValue = new CustomerItemValue(
				new RegistryCustomerValue(uiEntity, uiEntityRevision, isPerson, dsBusinessName, txFirstName, txLastName, txFullName, cdErpCode, txPhone1, txFax1, txMobile1, txEmail, txWebSite, txTaxCode, txVatCode, txAddress, txZip, txCity, txProvince, txCountry, flLatitude, flLongitude));

			// The filled item keeps the row's PrIndex, the same position a blank item from an
			// empty Guid would get.
			return new CustomerItem(customerVariableDescriber, customerItemValue, instanceVariables.First().PrIndex);
		}
	}
}
