/*
 * Immutable list item record implementing IListItem: the constructor copies nine arguments into
 * get-only properties, so an item cannot change after construction. UiParent is only stored here;
 * nothing in this type resolves or checks it.
 */
using System;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class ListItem : IListItem
    {
        public Guid UiListItem { get; }
        public long IdCenter { get; }
        public Guid UiParent { get; }
        public string CdCode { get; }
        public string DsDescription { get; }
        public int PrOrder { get; }
        public int IfFlag { get; }
        public string TxParams { get; }
        public bool IsEnabled { get; }

        /// <summary>
        /// There is no validation: null strings and Guid.Empty are stored unchanged.
        /// </summary>
        public ListItem(Guid uiListItem, long idCenter, Guid uiParent, string cdCode, string dsDescription, int prOrder, int ifFlag, string txParams, bool isEnabled)
        {
            UiListItem = uiListItem;
            IdCenter = idCenter;
            UiParent = uiParent;
            CdCode = cdCode;
            DsDescription = dsDescription;
            PrOrder = prOrder;
            IfFlag = ifFlag;
            TxParams = txParams;
            IsEnabled = isEnabled;
        }
    }
}
