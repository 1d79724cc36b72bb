/*
 * Immutable category record implementing ICategory: the constructor copies its five arguments into
 * get-only properties, so none of its values can change after construction.
 */
using System;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class Category : ICategory
    {
        public long IdCenter { get; }
        public string CdCategory { get; }
        public string TxDescription { get; }
        public string CdClassification { get; }
        public Guid UiCategory { get; }

        /// <summary>
        /// Arguments are stored exactly as given, with no null or empty checks on the strings.
        /// </summary>
        public Category(long idCenter, string cdCategory, string txDescription, string cdClassification, Guid uiCategory)
        {
            IdCenter = idCenter;
            CdCategory = cdCategory;
            TxDescription = txDescription;
            CdClassification = cdClassification;
            UiCategory = uiCategory;
        }
    }
}
