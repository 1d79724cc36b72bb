/*
 * Carries four values that describe a model: its id, its revision id, the id of its first step and
 * its name. The constructor stores them once in readonly fields and the properties only read them
 * back, so an instance never changes after it is created.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Enums.Utils;

using Conditions;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelStep.UsersLists;

namespace ValvaRex.Workflow.Describers
{
	internal class ModelDescriber : IModelDescriber
	{
		private readonly long _IdModel;
		private readonly long _IdModelRevision;
		private readonly long _IdFirstStep;
		private readonly string _ModelName;

		public ModelDescriber(long idModel, long idModelRevision, long idFirstStep, string modelName)
		{
			_IdModel = idModel;
			_IdModelRevision = idModelRevision;
			_IdFirstStep = idFirstStep;
			_ModelName = modelName;
		}

		public long IdModel => _IdModel;
		public long IdModelRevision => _IdModelRevision;
		public long IdFirstStep => _IdFirstStep;
		public string ModelName => _ModelName;
    }
}
