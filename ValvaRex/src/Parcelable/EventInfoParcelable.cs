/*
 * EventInfoParcelable copies the fields of an EventInfo into its own public fields, writes them
 * into an Android Parcel in a fixed sequence, and its companion creator rebuilds an instance by
 * reading that same sequence back. On the receiving side, Android gets the creator from the
 * CREATOR field and calls CreateFromParcel. GetEventInfo then turns the rebuilt parcelable into a
 * fresh EventInfo. The same 31 fields are listed in four places: the copying constructor,
 * GetEventInfo, WriteToParcel and CreateFromParcel. A field added to only some of them is lost or
 * misread on the trip.
 */
using System;

using Java.Interop;
using Android.OS;
using Android.Runtime;
using ValvaRex.Data;

namespace ValvaRex.Parcelable
{
    /// <summary>
    /// Carries an EventInfo between screens through a Parcel. The field order in WriteToParcel must
    /// match CreateFromParcel exactly.
    /// </summary>
    public class EventInfoParcelable : Java.Lang.Object, Android.OS.IParcelable
    {
        /// <summary>
        /// Values are copied once, at construction. Later changes to the source EventInfo do not
        /// reach these fields, and changes to these fields do not reach it.
        /// </summary>
        public Int64 IdCenter;
        public Int64 IdModel;
        public Int64 IdUs;
        public Guid UiInstance;
        public String IdFks;
        public DateTime EventStart;
        public DateTime EventEnd;
        public Boolean EventAllday;
        public String Note;
        public Boolean IsEventValid;
        public Int32 IdEventStatus;
        public Guid UiEvent;
        public String CdStatusCode;
        public String DsStatus;
        public String BackgroundColor;
        public String BorderColor;
        public String TextColor;
        public String CdModel;
        public String DsTitle;
        public Int64 IdCurrentRevision;
        public String TxParams;
        public Guid UiEntity;
        public Guid UiEntityCurrentRevision;
        public String FirstCustomerDescription;
        public String FirstCustomerCompleteAddress;
        public String FirstCustomerMail;
        public String FirstCustomerPhone;
        /// <summary>
        /// The coordinates go through WriteDouble and ReadDouble, so they come back with the same
        /// double value and no string conversion or rounding.
        /// </summary>
        public Double FirstCustomerFlLatitude;
        public Double FirstCustomerFlLongitude;
        public String FirstSerialNumber;
        public String TxMinVersion;

        /// <summary>
        /// A default instance keeps every field at its default value: zero, false, Guid.Empty,
        /// DateTime.MinValue and null strings. It can still be written, because Guid.Empty has a
        /// parseable string form and null strings read back as null. CreateFromParcel starts from
        /// this constructor and fills each field through an object initializer.
        /// </summary>
        public EventInfoParcelable() { }

        /// <summary>
        /// TxParams is copied here along with the other fields. GetEventInfo
        /// does copy it back.
        /// </summary>
        public EventInfoParcelable( TaltaTor.Core.Business.EventInfo eventInfo ) {
            IdCenter = eventInfo.IdCenter;
            IdModel = eventInfo.IdModel;
            IdUs = eventInfo.IdUs;
            UiInstance = eventInfo.UiInstance;
            IdFks = eventInfo.IdFks;
            EventStart = eventInfo.EventStart;
            EventEnd = eventInfo.EventEnd;
            EventAllday = eventInfo.EventAllday;
            Note = eventInfo.Note;
            IsEventValid = eventInfo.IsEventValid;
            IdEventStatus = eventInfo.IdEventStatus;
            UiEvent = eventInfo.UiEvent;
            CdStatusCode = eventInfo.CdStatusCode;
            DsStatus = eventInfo.DsStatus;
            BackgroundColor = eventInfo.BackgroundColor;
            BorderColor = eventInfo.BorderColor;
            TextColor = eventInfo.TextColor;
            CdModel = eventInfo.CdModel;
            DsTitle = eventInfo.DsTitle;
            IdCurrentRevision = eventInfo.IdCurrentRevision;
            TxParams = eventInfo.TxParams;
            UiEntity = eventInfo.UiEntity;
            UiEntityCurrentRevision = eventInfo.UiEntityCurrentRevision;
            FirstCustomerDescription = eventInfo.FirstCustomerDescription;
            FirstCustomerCompleteAddress = eventInfo.FirstCustomerCompleteAddress;
            FirstCustomerMail = eventInfo.FirstCustomerMail;
            FirstCustomerPhone = eventInfo.FirstCustomerPhone;
            FirstCustomerFlLatitude = eventInfo.FirstCustomerFlLatitude;
            FirstCustomerFlLongitude = eventInfo.FirstCustomerFlLongitude;
            FirstSerialNumber = eventInfo.FirstSerialNumber;
            TxMinVersion = eventInfo.TxMinVersion;
        }

        /// <summary>
        /// Each call builds a new EventInfo. Changing the returned object leaves this parcelable
        /// unchanged, and two calls give two separate objects with equal values.
        /// </summary>
        public TaltaTor.Core.Business.EventInfo GetEventInfo() {
            return new TaltaTor.Core.Business.EventInfo {
                IdCenter = this.IdCenter,
                IdModel = this.IdModel,
                IdUs = this.IdUs,
                UiInstance = this.UiInstance,
                IdFks = this.IdFks,
                EventStart = this.EventStart,
                EventEnd = this.EventEnd,
                EventAllday = this.EventAllday,
                Note = this.Note,
                IsEventValid = this.IsEventValid,
                IdEventStatus = this.IdEventStatus,
                UiEvent = this.UiEvent,
                CdStatusCode = this.CdStatusCode,
                DsStatus = this.DsStatus,
                BackgroundColor = this.BackgroundColor,
                BorderColor = this.BorderColor,
                TextColor = this.TextColor,
                CdModel = this.CdModel,
                DsTitle = this.DsTitle,
                IdCurrentRevision = this.IdCurrentRevision,
                TxParams = this.TxParams,
                UiEntity = this.UiEntity,
                UiEntityCurrentRevision = this.UiEntityCurrentRevision,
                FirstCustomerDescription = this.FirstCustomerDescription,
                FirstCustomerCompleteAddress = this.FirstCustomerCompleteAddress,
                FirstCustomerMail = this.FirstCustomerMail,
                FirstCustomerPhone = this.FirstCustomerPhone,
                FirstCustomerFlLatitude = this.FirstCustomerFlLatitude,
                FirstCustomerFlLongitude = this.FirstCustomerFlLongitude,
                FirstSerialNumber = this.FirstSerialNumber,
                TxMinVersion = this.TxMinVersion
            };
        }
                
        /// <summary>
        /// Android looks up the static CREATOR field by reflection. ExportField exposes this
        /// method's result under that name.
        /// </summary>
        [ExportField("CREATOR")]
        public static EventInfoParcelableCreator InititalizeCreator() {
            return new EventInfoParcelableCreator();
        }
                
        #region Android.OS.IParcelable Members

        /// <summary>
        /// Zero means the parcel carries no file descriptors. Only longs, ints, doubles and strings
        /// are written below.
        /// </summary>
        public int DescribeContents() {
            return 0;
        }

        /// <summary>
        /// flags is not consulted, so every call writes the same 31 values in the same order. The
        /// parcel stores no field names, so each value is identified only by its position in this
        /// sequence.
        /// </summary>
        public void WriteToParcel( Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags ) {
            dest.WriteLong(IdCenter);
            dest.WriteLong(IdModel);
            dest.WriteLong(IdUs);
            // Guids travel as strings and are parsed back with new Guid. A Guid can never be null,
            // so its string is always valid to parse.
            dest.WriteString (UiInstance.ToString());
            // String fields such as IdFks and Note may be null. WriteString accepts null, and the
            // matching ReadString in the creator returns null again, so null survives the round
            // trip.
            dest.WriteString(IdFks);
            // Only the Ticks go over, so DateTime.Kind is lost. The reader gets an Unspecified
            // DateTime with the same ticks.
            dest.WriteLong(EventStart.Ticks);
            dest.WriteLong(EventEnd.Ticks);
            // Booleans are written as 1 or 0. The reader treats only 1 as true.
            dest.WriteInt(EventAllday ? 1 : 0);
            dest.WriteString(Note);
            dest.WriteInt(IsEventValid ? 1 : 0);
            // IdEventStatus is a real Int32 that is read back unchanged. The booleans written just
            // before it also use WriteInt, but they are reduced to 1 or 0.
            dest.WriteInt(IdEventStatus);
            dest.WriteString (UiEvent.ToString());
            dest.WriteString(CdStatusCode);
            dest.WriteString(DsStatus);
            dest.WriteString(BackgroundColor);
            dest.WriteString(BorderColor);
            dest.WriteString(TextColor);
            dest.WriteString(CdModel);
            dest.WriteString(DsTitle);
            dest.WriteLong(IdCurrentRevision);
            // The reader must read TxParams right after IdCurrentRevision. Moving either side on
            // its own shifts every field after it.
            dest.WriteString(TxParams);
            // These two Guids are written as adjacent strings. If their order were swapped here
            // but not in the reader, both would still parse as Guids, so the values would quietly
            // trade places and nothing would throw.
            dest.WriteString (UiEntity.ToString());
            dest.WriteString (UiEntityCurrentRevision.ToString());
            dest.WriteString(FirstCustomerDescription);
            dest.WriteString(FirstCustomerCompleteAddress);
            dest.WriteString(FirstCustomerMail);
            dest.WriteString(FirstCustomerPhone);
            // Latitude is written before longitude, and the reader assigns them in the same order.
            // Both are doubles, so a swap would go unnoticed.
            dest.WriteDouble(FirstCustomerFlLatitude);
            dest.WriteDouble(FirstCustomerFlLongitude);
            dest.WriteString(FirstSerialNumber);
            dest.WriteString(TxMinVersion);
        }


        #endregion
    }

    /// <summary>
    /// The creator holds no state, so every instance returned by InititalizeCreator behaves the
    /// same way. Its only job is to read the parcel layout defined by WriteToParcel.
    /// </summary>
    public class EventInfoParcelableCreator : Java.Lang.Object, IParcelableCreator {

        #region IParcelableCreator Members

        /// <summary>
        /// Reads fields in exactly the order WriteToParcel wrote them. Initializer assignments run
        /// top to bottom, which keeps this order.
        /// </summary>
        public Java.Lang.Object CreateFromParcel( Parcel source ) {
            // When reads drift out of step with the writes, a Guid read that lands on a non-Guid
            // string makes new Guid throw FormatException. Drift between two fields of the same
            // type produces wrong values with no error. For example, a parcel with EventAllday
            // true holds the int 1, which reads back as true, and one with false holds 0, which
            // reads back as false.
            EventInfoParcelable parcelable = new EventInfoParcelable() {
                IdCenter = source.ReadLong(),
                IdModel = source.ReadLong(),
                IdUs = source.ReadLong(),
                UiInstance = new Guid(source.ReadString()),
                IdFks = source.ReadString(),
                EventStart = new DateTime( source.ReadLong() ),
                EventEnd = new DateTime( source.ReadLong() ),
                EventAllday = source.ReadInt() == 1,
                Note = source.ReadString(),
                IsEventValid = source.ReadInt() == 1,
                IdEventStatus = source.ReadInt(),
                UiEvent = new Guid( source.ReadString()),
                CdStatusCode = source.ReadString(),
                DsStatus = source.ReadString(),
                BackgroundColor = source.ReadString(),
                BorderColor = source.ReadString(),
                TextColor = source.ReadString(),
                CdModel = source.ReadString(),
                DsTitle = source.ReadString(),
                IdCurrentRevision = source.ReadLong(),
                TxParams = source.ReadString(),
                UiEntity = new Guid(source.ReadString()),
                UiEntityCurrentRevision = new Guid( source.ReadString()),
                FirstCustomerDescription = source.ReadString(),
                FirstCustomerCompleteAddress = source.ReadString(),
                FirstCustomerMail = source.ReadString(),
                FirstCustomerPhone = source.ReadString(),
                FirstCustomerFlLatitude = source.ReadDouble(),
                FirstCustomerFlLongitude = source.ReadDouble(),
                FirstSerialNumber = source.ReadString(),
                TxMinVersion = source.ReadString(),
            };
            
            // The result is typed as Java.Lang.Object. A caller casts it back to
            // EventInfoParcelable and calls GetEventInfo to get the business object.
            return parcelable;
        }

        /// <summary>
        /// Returns a plain Java.Lang.Object array of the requested size, with every slot null.
        /// </summary>
        public Java.Lang.Object[] NewArray( int size ) {
            return new Java.Lang.Object[size];
        }
              
        #endregion
    }

}
