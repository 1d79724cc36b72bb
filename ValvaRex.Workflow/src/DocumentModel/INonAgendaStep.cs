
namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Questa interfaccia viene cast-ata dagli step espongono una collection fissa di items. Ad esempio nel caso di FirstLevelStep o di RepeatedStep, mentre non
    /// è cast-abile su SummaryStep.
    /// </summary>
    internal interface INonAgendaStep : IStepBase
    {
        /// <summary>
        /// Proprietà di tipo lista che contiene tutti gli items
        /// </summary>
        IItems GetItems();
    }
}
