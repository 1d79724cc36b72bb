namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// Describes a normal (not repeater) step.
    /// </summary>
    internal interface IStepDescriber : IStepBaseDescriber
    {
    }
}
