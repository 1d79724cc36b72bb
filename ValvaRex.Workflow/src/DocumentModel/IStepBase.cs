using System;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Interfaccia esposta dal singolo step.
    /// </summary>
    internal interface IStepBase : IEquatable<IStepBase>
    {
        /// <summary>
        /// Proprietà per il recupero del identificativo dello step.
        /// </summary>
        long Id { get; }

        /// <summary>
        /// Metodo per il clone immutabile dell'istanza corrente.
        /// </summary>
        IStepBase Clone();

        /// <summary>
        /// Definition of this step. Describer lookups such as IFirstLevelSteps.GetStep work through
        /// it.
        /// </summary>
        IStepBaseDescriber StepDescriber { get; }
    }
}
