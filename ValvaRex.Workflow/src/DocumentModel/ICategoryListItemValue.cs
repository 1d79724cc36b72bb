/*
 * Value of a category list item made of classification, code and description, comparable for
 * equality with both item and agenda item values.
 */
namespace ValvaRex.Workflow.DocumentModel
{
    internal interface ICategoryListItemValue
        : IItemValue
        , System.IEquatable<ICategoryListItemValue>
        , System.IEquatable<ICategoryListAgendaItemValue>
    {
        string Classification { get; }
        string Code { get; }
        string Description { get; }
    }
}
