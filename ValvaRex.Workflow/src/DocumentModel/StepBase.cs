/*
 * Declares the shared contract of all steps: an id, a describer, copying, and value equality that
 * each subclass must supply by overriding Equals and GetHashCode.
 */
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    abstract class StepBase: IStepBase
    {
        #region Methods
        ///<inheritdoc/>
        public abstract override bool Equals(object other);
        ///<inheritdoc/>
        public abstract override int GetHashCode();
        ///<inheritdoc/>
        public abstract bool Equals(IStepBase other);
        ///<inheritdoc/>
        public abstract IStepBase Clone();
        #endregion Methods
        /// <summary>
    /// Id of the step
    /// </summary>
    public abstract long Id { get; }
    /// <summary>
    /// Describer of the step
    /// </summary>
    public abstract IStepBaseDescriber StepDescriber { get; }

        #region operator overload

        /// <summary>
        /// Chosen when the left operand is typed as StepBase; it is true when both sides are null,
        /// false when only the left is null, and otherwise defers to the subclass's Equals.
        /// </summary>
        public static bool operator ==(StepBase a, IStepBase b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, null) && b == null)
                return true;

            // Return true if the fields match:
            return !ReferenceEquals(a, null) && a.Equals(b);
        }

        public static bool operator !=(StepBase a, IStepBase b)
        {
            return !(a == b);
        }

        #endregion
}
}
