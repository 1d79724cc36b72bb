using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Workflows.Serializators;
using ValvaRex.Enums.Model.ModelVariable.Params;
using ValvaRex.Enums.Model.PaymentProfile;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using TaltaTor.Core.Base.Exceptions;

namespace TaltaTor.Core.ProfileManagement
{
	/// <summary>
	/// Classe preposta alla comunicazione con il layer di business WORKFLOW, nello specifico
	/// al fine di verificare i rules in esecuzione su un determinato workflow della specifica
	/// app mobile.
	/// </summary>
	public class RulesChecker
	{
		private readonly PaymentProfileRules _PaymentProfileRules;
		private readonly long _IdModelRevision;

		public RulesChecker(PaymentProfileRules paymentProfileRules, long id_model)
		{
			this._PaymentProfileRules = paymentProfileRules;

			if (id_model == Int64.MinValue)
			{
				throw new ArgumentException("id_model is invalid");
			}

			// The rules are checked against the current revision of the workflow's model, not a
			// revision stored elsewhere.
			this._IdModelRevision = Model.GetWorkflowCurrentModelRevision(id_model);
		}

		public RulesChecker(PaymentProfileRules paymentProfileRules, Guid uiInstance)
		{
			this._PaymentProfileRules = paymentProfileRules;

			if (uiInstance == Guid.Empty)
			{
				throw new ArgumentException("uiInstance is Empty");
			}

			Instance i = Instance.GetInstanceByUIInstance(uiInstance);
			// An instance keeps the revision it was created with, so this constructor checks that
			// revision even if the model has a newer one.
			this._IdModelRevision = i.IdModelRev;
		}

		public RulesChecker(Guid uiEvent, PaymentProfileRules paymentProfileRules)
		{
			this._PaymentProfileRules = paymentProfileRules;

			if (uiEvent == Guid.Empty)
			{
				throw new ArgumentException("uiEvent is Empty");
			}

			Event e = Event.GetEventByUiSync(uiEvent);

			if (e == null)
			{
				throw new ArgumentException("uiEvent not found");
			}

			// This path goes from the event to its model's current revision, so it can check a
			// different revision than an instance of the same model would.
			this._IdModelRevision = Model.GetWorkflowCurrentModelRevision(e.IdModel);
		}

		public void CheckPermissionRulesAtStartWorkflow()
		{
			// Only rules marked not to be checked at runtime are evaluated here, since they can be
			// decided from the model alone before any step runs.
			var workflowRules = this._PaymentProfileRules.WorkflowRules.Where(r => r.CheckAtRuntime == false);

			List<ModelVariable> listOfModelVariable = ModelVariable.GetModelVariables(this._IdModelRevision);
			List<ModelStep> listOfModelStep = ModelStep.GetSteps(this._IdModelRevision);

			// The message names the profile of the authenticated user, not the profile passed to
			// the constructor, so the two are assumed to be the same.
			string errorMessage = App.Instance.Lang.GetTranslation("Workflow not executable in {0} profile. Please contact your Administrator.", App.Instance.AuthenticatedUser.PaymentProfileRules.Name);

			bool modelIsExecutable = true;

			// The first failing rule is enough to refuse the workflow, so the rest are not
			// checked.
			foreach (WorkflowRule workflowRule in workflowRules)
			{
				bool isExecutable = CheckModelRule(workflowRule, listOfModelStep, listOfModelVariable);
				if (isExecutable == false)
				{
					modelIsExecutable = false;
					break;
				}
			}

			if (modelIsExecutable == false)
			{
				throw new InputException(errorMessage);
			}
		}

		/// <summary>
		/// Returns false when the model uses a component the rule forbids or goes over its limit;
		/// component types with no case here always pass.
		/// </summary>
		private bool CheckModelRule(WorkflowRule r, List<ModelStep> listOfModelStep, List<ModelVariable> listOfModelVariable)
		{
			switch (r.Component)
			{
				case ComponentType.Photo:
					if (r.Enabled == false)
					{
						if (listOfModelVariable.Where(mv => mv.CdInputType == "PHOTO").Count() > 0)
						{
							return false;
						}
					}
					break;
				case ComponentType.Barcode:
					if (r.Enabled == false)
					{
						if (listOfModelVariable.Where(mv => mv.CdInputType == "SN").Count() > 0)
						{
							return false;
						}
					}
					break;
				case ComponentType.Product:
					if (r.Enabled == false)
					{
						if (listOfModelVariable.Where(mv => mv.CdInputType == "PRODUCT").Count() > 0)
						{
							return false;
						}
					}
					break;
				case ComponentType.DynamicList:
					if (r.Enabled == false)
					{
						// Dropdowns and radio buttons count as this component only when they have
						// a list of items.
						if (listOfModelVariable.Where(mv => mv.CdInputType == "DDL" && mv.CdListItems != null).Count() > 0
							|| listOfModelVariable.Where(mv => mv.CdInputType == "RADIO" && mv.CdListItems != null).Count() > 0)
						{
							return false;
						}
					}
					break;
				case ComponentType.Signature:
					if (r.Enabled == false)
					{
						if (listOfModelVariable.Where(mv => mv.CdInputType == "SIGN").Count() > 0)
						{
							return false;
						}
					}
					break;
				case ComponentType.Customer:
					if (r.Enabled == false)
					{
						if (listOfModelVariable.Where(mv => mv.CdInputType == "CUSTOMER").Count() > 0)
						{
							return false;
						}
					}
					break;
				case ComponentType.Category:
					if (r.Enabled == false)
					{
						if (listOfModelVariable.Where(mv => mv.CdInputType == "CATEGORY_LIST").Count() > 0
							|| listOfModelVariable.Where(mv => mv.CdInputType == "CATEGORY_RADIO").Count() > 0)
						{
							return false;
						}
					}
					break;
				case ComponentType.Printer:
					if (r.Enabled == false)
					{
						// A text field counts only when its parameters deserialize and allow
						// printing; a field with no parameters or unreadable parameters passes.
						if (listOfModelVariable.Where(mv =>
						{
							bool AllowPrint = false;

							if (mv.CdInputType == "TXT")
							{
								if (mv.TxParams == null)
								{
									return false;
								}

								ISerializator<Params> serializator;
								Params parameters;

								SerializatorFactory sf = new SerializatorFactory();
								serializator = sf.GetSerializator<Params>(SerializatorType.Json);
								parameters = serializator.Deserialize(mv.TxParams);

								StringTextParams stp = null;
								if (parameters != null)
								{
									stp = new StringTextParams();
									stp.MapValues(parameters);

									AllowPrint = stp.AllowPrint;
								}
							}
							return mv.CdInputType == "TXT"
							&& AllowPrint;
						}).Count() > 0)
						{
							return false;
						}
					}
					break;
				case ComponentType.Repeater:
					// A disabled rule fails as soon as a repeater step exists, even if that step
					// holds no repeater items.
					if (r.Enabled == false && listOfModelStep.Where(ms => ms.CdStepType == "REPEATER").Count() > 0)
					{
						//Note: in questo caso la regola è considerata KO se è configurata disabilitata e in tale workflow è configurata la repeater - ANCHE se non ci sono item repeater nello Step
						return false;
					}
					else
					{
						if (r.Enabled == true)
						{
							if (r.Limit == null)
							{
								//se non c'è limite finchè ci sono repeater choir OK
								break;
							}
							else
							{
								// The limit is inclusive: with a limit of 3, three repeater steps
								// pass and four fail.
								if (listOfModelStep.Where(ms => ms.CdStepType == "REPEATER").Count() <= r.Limit)
								{
									break;
								}
							}
						}
						else
						{
							break;
						}
					}

					// Reached only when the rule is enabled and the number of repeater steps is
					// over the limit.
					return false;
				case ComponentType.UserListSearcher:
					if (r.Enabled == false)
					{
						if (listOfModelVariable.Where(mv => mv.CdInputType == "USER_LIST_SEARCHER").Count() > 0)
						{
							return false;
						}
					}
					break;
				case ComponentType.GPS:
					if (r.Enabled == false)
					{
						if (listOfModelVariable.Where(mv => mv.CdInputType == "GPS").Count() > 0)
						{
							return false;
						}
					}
					break;
			}

			return true;
		}
	}
}
