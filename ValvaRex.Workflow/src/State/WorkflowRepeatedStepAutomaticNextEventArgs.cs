using System;
using Conditions;
using ValvaRex.Workflow.Exceptions;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Clase que pasará como parámetro al lanzar el evento de instancia de documento finalizada
    /// por motivo de transición a otro paso de manera automática.
    /// </summary>
    public class WorkflowRepeatedStepAutomaticNextEventArgs : WorkflowStepBaseAutomaticNextEventArgs<IRepeatedStepState>
    {
        /// <summary>
        /// Obtiene el paso al que se transición.
        /// </summary>
        public IRepeatedStepState Step { get { return _Step; } }


        /// <summary>
        /// Crea una nueva instancia de la clase <see cref="WorkflowRepeatedStepAutomaticNextEventArgs"/>
        /// </summary>
        /// <param name="step">Paso al que se transición.</param>
        /// <exception cref="ArgumentNullException"> Null reference condition.</exception>
        internal WorkflowRepeatedStepAutomaticNextEventArgs(IRepeatedStepState step)
            : base(step) { }
    }


    /// <summary>
    /// Clase que pasará como parámetro al lanzar el evento de instancia de documento finalizada
    /// por motivo de transición a otro paso de manera automática.
    /// </summary>
    public class WorkflowStepAutomaticNextEventArgs : WorkflowStepBaseAutomaticNextEventArgs<IStepState>
    {
        /// <summary>
        /// Obtiene el paso al que se transición.
        /// </summary>
        public IStepState Step { get { return _Step; } }


        /// <summary>
        /// Crea una nueva instancia de la clase <see cref="WorkflowStepAutomaticNextEventArgs"/>
        /// </summary>
        /// <param name="step">Paso al que se transición.</param>
        /// <exception cref="ArgumentNullException"> Null reference condition.</exception>
        internal WorkflowStepAutomaticNextEventArgs(IStepState step)
            : base(step) { }
    }


    /// <summary>
    /// Clase que pasará como parámetro al lanzar el evento de instancia de documento finalizada
    /// por motivo de transición a otro paso de manera automática.
    /// </summary>
    public abstract class WorkflowStepBaseAutomaticNextEventArgs<T> : EventArgs  where T : class, IStepStateBase
    {
        /// <summary>
        /// Shared storage for the step exposed by each derived class's Step property. The
        /// constructor guarantees it is never null, and being readonly it cannot be changed
        /// afterwards.
        /// </summary>
        protected readonly T _Step;


        /// <summary>
        /// Crea una nueva instancia de la clase <see cref="WorkflowStepBaseAutomaticNextEventArgs{T}"/>
        /// </summary>
        /// <param name="step">Paso al que se transición.</param>
        /// <exception cref="ArgumentNullException"> Null reference condition.</exception>
        internal WorkflowStepBaseAutomaticNextEventArgs(T step)
        {
            // Rejects a null step with an ArgumentNullException, as documented. Derived
            // constructors rely on this check and do not repeat it.
            Condition.Requires(step, nameof(step)).IsNotNull();

            _Step = step;
        }
    }
}
