/*
 * Gives readable names to the Android resource ids of ten buttons, so callers can compare a
 * clicked view's id against these constants.
 */
namespace ValvaRex.Utils
{
    public static class PopUpManagerItemsIds
    {
        /// <summary>
        /// Each value is taken from the generated Resource.Id class; const is possible only because
        /// those ids are compile-time constants.
        /// </summary>
        public const int DeleteButton      = Resource.Id.btn_delete;
        public const int AbortButton       = Resource.Id.btn_abort;
        public const int SuspendButton     = Resource.Id.btn_suspend;
        public const int CancelButton      = Resource.Id.btn_cancel;
        public const int ModifyButton      = Resource.Id.btn_modify;
        public const int RedoButton        = Resource.Id.btn_redo;
        public const int MultiScanButton   = Resource.Id.btn_multi_scan;
        public const int HistoryButton     = Resource.Id.btn_history;
        public const int PdfButton         = Resource.Id.btn_pdf;
        public const int SaveButton        = Resource.Id.btn_save;
    }
}
