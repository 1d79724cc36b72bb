namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// A recomputing variable that depends on the values of the current step, so it is computed in
    /// the dependent phase, after the other recomputing variables.
    /// </summary>
    internal interface IRecomputingEnablerDependentVariableDescriber :
        IRecomputingEnablerVariableDescriber
    {
    }
}
