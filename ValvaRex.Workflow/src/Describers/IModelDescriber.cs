/*
 * Identifies a model and its revision by id, with the model name and the id of its first step.
 */
namespace ValvaRex.Workflow.Describers
{
    internal interface IModelDescriber
    {
        long IdModel { get; }
        long IdModelRevision { get; }
        long IdFirstStep { get; }
        string ModelName { get; }
    }
}
