/*
 * Opens ActivityMultipleScanning for the agenda flow. The UI instance GUID and the agenda
 * activity's type name go into the intent as string extras. Every entry of the inherited
 * listOfEventInfo is wrapped in an EventInfoParcelable and added as a parcelable list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ValvaRex.Core.Multiscan;
using Android.Content;
using ValvaRex.Parcelable;
using Android.OS;
using TaltaTor.Core.Business;
using ValvaRex.Resources;
using ValvaRex.Forms;


namespace ValvaRex.Multiscan
{
    public class AndroidAgendaMultiscanManager : AgendaMultiscanManager
    {

        /// <summary>
        /// Extra keys; whatever reads this intent must use the same strings.
        /// </summary>
        private const string uiInstanceExtra = "UI_INSTANCE";
        private const string eventInfoList = "EVENTINFO_LIST";
        private const string redirectActivity = "REDIRECT_ACTIVITY";
        private Context activityContext;
        private Type agendaType;

        public AndroidAgendaMultiscanManager( Context context, Type activityAgenda )
        {
            activityContext = context;
            agendaType = activityAgenda;
        }
   
        public override void Execute( Guid uiInstance )
        {
            Intent intent = new Intent( activityContext, typeof( ActivityMultipleScanning ) );

            intent.PutExtra( uiInstanceExtra, uiInstance.ToString() );
            // Type.ToString gives the namespace-qualified type name, without the assembly.
            intent.PutExtra(redirectActivity, agendaType.ToString());

            IList<IParcelable> parcelableList = new List<IParcelable>() ;
            listOfEventInfo.ForEach(evtInfo => parcelableList.Add(new EventInfoParcelable(evtInfo)));

            intent.PutParcelableArrayListExtra( eventInfoList, parcelableList );


            // Started from the context passed to the constructor.
            activityContext.StartActivity( intent );
        }

    }
}
