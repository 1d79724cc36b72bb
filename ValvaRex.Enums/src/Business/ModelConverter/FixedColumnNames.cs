/*
 * Holds fixed column name strings, each built on the ModelConverter_ prefix, so converted model
 * columns have known names. Being const, the values are compiled into each caller, which must be
 * rebuilt after a change.
 */
namespace ValvaRex.Enums.Business.ModelConverter
{
    public static class FixedColumnNames
    {
        public const string Id = "ModelConverter_Id";
        public const string Type = "ModelConverter_Type";
        public const string Index = "ModelConverter_Index";
        public const string UiInstance = "ModelConverter_UiInstance";
        public const string DateStart = "ModelConverter_DateStart";
        public const string DateEnd = "ModelConverter_DateEnd";
        public const string ModelId = "ModelConverter_ModelId";
        public const string ModelName = "ModelConverter_ModelName";
        public const string Users = "ModelConverter_Users";
        public const string Status = "ModelConverter_Status";
        public const string Languages = "ModelConverter_Languages";
        /// <summary>
        /// Derived from DateStart, so this is ModelConverter_DateStart_PLANNED and follows any
        /// change to DateStart; EventDateEnd works the same way from DateEnd.
        /// </summary>
        public const string EventDateStart = DateStart + "_PLANNED";
        public const string EventDateEnd = DateEnd + "_PLANNED";
        public const string EventForeignKey = "ModelConverter_EventForeignKey";
        public const string EventId = "ModelConverter_EventId";
        public const string CheckoutSessionStatusId = "ModelConverter_CheckoutSessionStatusId";
        public const string EventDateInsert = "ModelConverter_EventDateInsert";
        public const string InstanceDateInsert = "ModelConverter_InstanceDateInsert";
    }
}
