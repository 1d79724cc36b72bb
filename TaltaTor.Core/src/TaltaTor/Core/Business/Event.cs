/*
 * Maps rows of EVT01_EVENTS onto Event objects and provides static queries and status updates over
 * them. Queries are built by concatenating values formatted by QueryFormatUtility.Q and run
 * through BObjectList: ObjectFromDb for single events, FromDb for lists. Every GetEvents overload
 * filters on user and center, and adds model, a date inside the event's span, or a status as
 * parameters grow. The status setters load an event, translate a TEventStatus member into a
 * numeric ID_EVENT_STATUS through TypeEventStatus, and save with UpdateDb. Related EventObject
 * rows are fetched lazily by the event's UiSync.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ValvaRex.Enums.Model;
using TaltaTor.Core.Business;
using TaltaTor.Core.Data;
namespace TaltaTor.Core.Business
{
    [BClass("EVT01_EVENTS")]
    public class Event : BObject
    {
        /// <summary>
        /// These constants feed the BField attributes and LoadFromDb. Most queries below spell
        /// column names out literally, so a rename has to touch both places.
        /// </summary>
        public const string ColIdCenter = "ID_CENTER";
        public const string ColIdModel = "ID_MODEL";
        public const string ColIdUs = "ID_US";
        public const string ColUiInstance = "UI_INSTANCE";
        public const string ColIdFks = "ID_FKS";
        public const string ColEventStart = "EVENT_START";
        public const string ColEventEnd = "EVENT_END";
        public const string ColEventAllday = "EVENT_ALLDAY";
        public const string ColNote = "NOTE";
        public const string ColIsEventValid = "IS_EVENT_VALID";
        public const string ColIdEventStatus = "ID_EVENT_STATUS";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "EVT01_EVENTS";

        [BField(ColIdCenter)]
        public long IdCenter;

        [BField(ColIdModel)]
        public long IdModel;

        [BField(ColIdUs)]
        public long IdUs;

        [BField(ColUiInstance)]
        public Guid UiInstance;

        /// <summary>
        /// IdFks is stored as text and is matched by GetEventFromIdfks together with center and
        /// status.
        /// </summary>
        [BField(ColIdFks)]
        public string IdFks;

        [BField(ColEventStart)]
        public DateTime EventStart;

        [BField(ColEventEnd)]
        public DateTime EventEnd;

        [BField(ColEventAllday)]
        public bool EventAllday;

        [BField(ColNote)]
        public string Note;

        [BField(ColIsEventValid)]
        public bool IsEventValid;

        /// <summary>
        /// Holds a numeric status id resolved from a TEventStatus name via TypeEventStatus, not the
        /// enum value itself.
        /// </summary>
        [BField(ColIdEventStatus)]
        public int IdEventStatus;

        [BField(ColIdUsInsert)]
        public long IdUsInsert;

        [BField(ColDtInsert)]
        public DateTime DtInsert;

        [BField(ColIdUsUpdate)]
        public long IdUsUpdate;

        [BField(ColDtUpdate)]
        public DateTime DtUpdate;

        [BField(ColUiSync)]
        public Guid UiSync;

        /// <summary>
        /// Backing cache for EventsObjects; null means not loaded yet.
        /// </summary>
        private List<EventObject> _EventsObjects;

        public string _ChangeStatus = "";

        /// <summary>
        /// Reads each column of the reader's current row by name into its field, using the same
        /// constants as the BField attributes.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            this.IdCenter = GetBoValueLong(r, ColIdCenter);
            this.IdModel = GetBoValueLong(r, ColIdModel);
            this.IdUs = GetBoValueLong(r, ColIdUs);
            this.UiInstance = GetBoValueGuid(r, ColUiInstance);
            this.IdFks = GetBoValueString(r, ColIdFks);
            this.EventStart = GetBoValueDatetime(r, ColEventStart);
            this.EventEnd = GetBoValueDatetime(r, ColEventEnd);
            this.EventAllday = GetBoValueBoolean(r, ColEventAllday);
            this.Note = GetBoValueString(r, ColNote);
            this.IsEventValid = GetBoValueBoolean(r, ColIsEventValid);
            this.IdEventStatus = GetBoValueInteger(r, ColIdEventStatus);
            this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
            this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            this.UiSync = GetBoValueGuid(r, ColUiSync);
        }

        /// <summary>
        /// On first read, loads the EventObject rows for this event's UiSync and keeps them.
        /// Assigning a list replaces the cache, and assigning null makes the next read query again.
        /// </summary>
        public List<EventObject> EventsObjects
        {
            set { _EventsObjects = value; }
            get {
                if(_EventsObjects == null)
                {
                    _EventsObjects = EventObject.GetEventsObjectsFromUiEvent(this.UiSync);
                }
                return _EventsObjects;
            }
        }
        /// <summary>
        /// Fetches one event by its UI_SYNC Guid, the key used by SetEventStatus,
        /// SetUiInstanceInEvent and EventsObjects.
        /// </summary>
        public static Event GetEventByUiSync(Guid UiSync)
        {
            string lSql = "";

            lSql = " SELECT EVT01.* FROM EVT01_EVENTS EVT01 WHERE EVT01.UI_SYNC = " + QueryFormatUtility.Q(UiSync);

            return BObjectList.ObjectFromDb<Event>(lSql);
        }

        /// <summary>
        /// Lists every event of one user in one center. The ids are int here although the fields
        /// are long, so only ids within int range can be queried.
        /// </summary>
        public static List<Event> GetEvents(int IdCenter, int IdUs)
        {
            List<Event> events = null;

            string lSql = 
                " SELECT "+
                    "*" +
                    " FROM "+ TableName +" WHERE "+
                    " ID_US = " + QueryFormatUtility.Q(IdUs) +
                    " AND " +
                    " ID_CENTER = " + QueryFormatUtility.Q(IdCenter);

            events = BObjectList.FromDb<Event>(lSql, null);

            return events;
        }

        /// <summary>
        /// Adds the ID_MODEL condition to the user and center filter.
        /// </summary>
        public static List<Event> GetEvents(int IdCenter, int IdUs, int IdModel)
        {
            List<Event> events = null;

            string lSql = 
                " SELECT "+
                    "*" +
                    " FROM "+ TableName +" WHERE "+
                    " ID_US = " + QueryFormatUtility.Q(IdUs) +
                    " AND " +
                    " ID_CENTER = " + QueryFormatUtility.Q(IdCenter) +
                    " AND " +
                    " ID_MODEL = " + QueryFormatUtility.Q(IdModel);

            events = BObjectList.FromDb<Event>(lSql, null);

            return events;
        }

        /// <summary>
        /// Keeps events whose span contains filterDate. SQL BETWEEN includes both ends, so an event
        /// from 09:00 to 11:00 matches a filterDate of exactly 11:00. The formatted date stands on
        /// the left, testing one value against each row's start and end columns.
        /// </summary>
        public static List<Event> GetEvents(int IdCenter, int IdUs, int IdModel, DateTime filterDate)
        {
            List<Event> events = null;

            string lSql = 
                " SELECT "+
                    "*" +
                    " FROM "+ TableName +" WHERE "+
                    " ID_US = " + QueryFormatUtility.Q(IdUs) +
                    " AND " +
                    " ID_CENTER = " + QueryFormatUtility.Q(IdCenter) +
                    " AND " +
                    " ID_MODEL = " + QueryFormatUtility.Q(IdModel) +
                    " AND " +
                    QueryFormatUtility.Q(filterDate) + " BETWEEN EVENT_START AND EVENT_END";

            events = BObjectList.FromDb<Event>(lSql, null);

            return events;
        }

        /// <summary>
        /// Same as the model and date overload, further restricted to one numeric status id.
        /// </summary>
        public static List<Event> GetEvents(int IdCenter, int IdUs, int IdModel, DateTime filterDate, int IdStatus)
        {
            List<Event> events = null;

            string lSql = 
                " SELECT "+
                    "*" +
                    " FROM "+ TableName +" WHERE "+
                    " ID_US = " + QueryFormatUtility.Q(IdUs) +
                    " AND " +
                    " ID_CENTER = " + QueryFormatUtility.Q(IdCenter) +
                    " AND " +
                    " ID_MODEL = " + QueryFormatUtility.Q(IdModel) +
                    " AND " +
                    QueryFormatUtility.Q(filterDate) + " BETWEEN EVENT_START AND EVENT_END" +
                    " AND " +
                    " ID_EVENT_STATUS = " + QueryFormatUtility.Q(IdStatus);

            events = BObjectList.FromDb<Event>(lSql, null);

            return events;
        }

        /// <summary>
        /// Date and status filter without the model condition, so events of every model for the
        /// user and center are considered.
        /// </summary>
        public static List<Event> GetEvents(int IdCenter, int IdUs, DateTime filterDate, int IdStatus)
        {
            List<Event> events = null;

            string lSql = 
                " SELECT "+
                    "*" +
                    " FROM "+ TableName +" WHERE "+
                    " ID_US = " + QueryFormatUtility.Q(IdUs) +
                    " AND " +
                    " ID_CENTER = " + QueryFormatUtility.Q(IdCenter) +
                    " AND " +
                    QueryFormatUtility.Q(filterDate) + " BETWEEN EVENT_START AND EVENT_END" +
                    " AND " +
                    " ID_EVENT_STATUS = " + QueryFormatUtility.Q(IdStatus);

            events = BObjectList.FromDb<Event>(lSql, null);

            return events;
        }

        /// <summary>
        /// Returns the event whose UI_INSTANCE equals instanceUi, the value SetUiInstanceInEvent
        /// writes.
        /// </summary>
        public static Event GetEventFromUiInstance(Guid instanceUi)
        {
            string lSql =
                " SELECT EVT.* " +
                " FROM EVT01_EVENTS EVT " +
                " WHERE EVT.UI_INSTANCE = " + QueryFormatUtility.Q(instanceUi);

            return BObjectList.ObjectFromDb<Event>(lSql);
        }

        /// <summary>
        /// Finds the center's event with the given ID_FKS whose status is CONFIRMED, STARTED or
        /// DONE, so an event in any other status is not found. Each of the three status ids is
        /// looked up through TypeEventStatus while the SQL is built, which means three lookups per
        /// call before the query runs.
        /// </summary>
        public static Event GetEventFromIdfks(int IdCenter, string idfks)
        {
            string lSql =
                "SELECT EVT.* " +
                " FROM EVT01_EVENTS EVT " +
                " WHERE "+ 
                " ID_CENTER = " + QueryFormatUtility.Q(IdCenter) +
                " AND " +
                " ID_FKS = " + QueryFormatUtility.Q(idfks) +
                " AND (" +
                " ID_EVENT_STATUS = "+QueryFormatUtility.Q(TypeEventStatus.GetTypeEventstatusFromStatusCode(TEventStatus.CONFIRMED.ToString()).IdEventStatus) +
                " OR " +
                " ID_EVENT_STATUS = "+QueryFormatUtility.Q(TypeEventStatus.GetTypeEventstatusFromStatusCode(TEventStatus.STARTED.ToString()).IdEventStatus) +
                " OR " +
                " ID_EVENT_STATUS = "+QueryFormatUtility.Q(TypeEventStatus.GetTypeEventstatusFromStatusCode(TEventStatus.DONE.ToString()).IdEventStatus) + ")";

            return BObjectList.ObjectFromDb<Event>(lSql);
        }

        /// <summary>
        /// Loads the event by UiSync, sets the status id matching eventStatus's name and saves it.
        /// An unknown Guid changes nothing. DtUpdate keeps its loaded value.
        /// </summary>
        public static void SetEventStatus(Guid eventUi, ValvaRex.Enums.Model.TEventStatus eventStatus)
        {
            Event lEvent = GetEventByUiSync(eventUi);

            if(lEvent != null)
            {
                lEvent.IdEventStatus = TypeEventStatus.GetTypeEventstatusFromStatusCode(eventStatus.ToString()).IdEventStatus;
                lEvent.UpdateDb();
            }
        }

        /// <summary>
        /// Same status update, but the event is found by UI_INSTANCE instead of UI_SYNC.
        /// </summary>
        public static void SetEventStatusFromInstanceUi(Guid instanceUi, ValvaRex.Enums.Model.TEventStatus eventStatus)
        {
            Event lEvent = GetEventFromUiInstance(instanceUi);
            
            if(lEvent != null)
            {
                lEvent.IdEventStatus = TypeEventStatus.GetTypeEventstatusFromStatusCode(eventStatus.ToString()).IdEventStatus;
                lEvent.UpdateDb();
            }
        }

        /// <summary>
        /// Stores an instance Guid on the event found by UiEvent. Unlike the status setters, it
        /// stamps DtUpdate with the local DateTime.Now before saving. If no event matches, nothing
        /// is written.
        /// </summary>
        public static void SetUiInstanceInEvent(Guid UiInstance, Guid UiEvent)
        {
            Event lEvent = GetEventByUiSync(UiEvent);

            if(lEvent != null)
            {
                lEvent.UiInstance = UiInstance;
                lEvent.DtUpdate = DateTime.Now;
                lEvent.UpdateDb();
            }
        }
    }
}
