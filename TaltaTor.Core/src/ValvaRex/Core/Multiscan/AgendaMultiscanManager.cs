/*
 * Checks whether a document instance can be processed by a multiscan against an agenda of events,
 * and finds the latest agenda instance for a model revision. The event list comes from
 * UpdateEvents and is shared by both methods, so UpdateEvents must be called before either of
 * them. Validation goes through the steps in order: instance exists, instance is open, event
 * exists and is started or confirmed, event is in the list, and validity time has not run out. The
 * first failed step throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using TaltaTor.Core.Base.Exceptions;
using ValvaRex.Workflows.Serializators;
using ValvaRex.Core.Interfaces.Multiscan;

namespace ValvaRex.Core.Multiscan
{
	public abstract class AgendaMultiscanManager : IMultiscanManager
	{
		/// <summary>
		/// Stays null until UpdateEvents runs; CheckCanExecute and GetUiLastInstance both read it.
		/// </summary>
		protected List<EventInfo> listOfEventInfo;

		public abstract void Execute(Guid uiInstance);
		public void UpdateEvents(List<EventInfo> list)
		{
			listOfEventInfo = list;
		}
		public void CheckCanExecute(Guid uiInstance)
		{

			if(uiInstance == Guid.Empty)
			{
				throw new InputException(App.Instance.Lang.GetTranslation("Document not found"));
			}

			Instance instance = Instance.GetInstanceByUIInstance(uiInstance);

			if(instance == null)
			{
				throw new InputException(App.Instance.Lang.GetTranslation("Document not found"));
			}

			// InstanceStatus.Open.ToString().ToUpper() yields "OPEN", so CdStatus must hold that
			// exact upper-case text.
			if(instance.CdStatus != ValvaRex.Enums.Model.Instance.InstanceStatus.Open.ToString().ToUpper())
			{
				throw new InputException(App.Instance.Lang.GetTranslation("Invalid document status"));
			}

			Event eventOfInstance = Event.GetEventFromUiInstance(instance.UiInstance);
			if(eventOfInstance == null)
			{
				throw new Exception("Event Not Found");
			}

			if(eventOfInstance.IdEventStatus != (long)ValvaRex.Enums.Model.TEventStatus.STARTED && eventOfInstance.IdEventStatus != (long)ValvaRex.Enums.Model.TEventStatus.CONFIRMED)
			{
				throw new InputException(App.Instance.Lang.GetTranslation("Invalid event status"));
			}

			// The event's UiSync, not its own instance id, is matched against EventInfo.UiEvent;
			// an event missing from the agenda list is reported as a missing document.
			EventInfo eventInfo = listOfEventInfo.Where(e => e.UiEvent == eventOfInstance.UiSync).FirstOrDefault();
			if(eventInfo == null)
			{
				throw new InputException(App.Instance.Lang.GetTranslation("Document not found"));
			}

			// Measured from the instance's end time to local now; for example, DtEnd 10:00 and now
			// 10:20 gives 20 minutes.
			double minutesTranscurred = (DateTime.Now - instance.DtEnd).TotalMinutes;

			ModelRevision modelRevision = ModelRevision.GetModelRevision(instance.IdModelRev);

			if(modelRevision == null)
			{
				throw new System.Exception("model revision not found");
			}

			var multipleScanningParams = new ValvaRex.Enums.Model.Revision.Params();
			// With no stored TxParams the default Params object is used instead of deserialized
			// JSON.
			if(!string.IsNullOrEmpty(modelRevision.TxParams))
			{
				var serializatorFactory = new SerializatorFactory();
				var serializator = serializatorFactory.GetSerializator<ValvaRex.Enums.Model.Revision.Params>(ValvaRex.Workflows.Serializators.SerializatorType.Json);
				multipleScanningParams = serializator.Deserialize(modelRevision.TxParams);
			}

			// Strictly greater fails, so with ValidityMinutes 15 an elapsed time of 15 passes and
			// 20 throws.
			if(minutesTranscurred > multipleScanningParams.MultipleScanning.ValidityMinutes)
			{
				throw new InputException(App.Instance.Lang.GetTranslation("Document validity time expired"));
			}

		}

		public Guid GetUiLastInstance(long idModelRevision)
		{
			Guid resultInstanceUi = Guid.Empty;
			// The search is limited to instances whose event is in the current agenda list; if
			// none is found, Guid.Empty is returned.
			List<Guid> uiEventWhitelist = listOfEventInfo.Select(e => e.UiEvent).ToList();
			Instance lastInstanceOfTheDay = Instance.GetLastInstanceFromAgendaSubsetByIdModelRevision(idModelRevision, uiEventWhitelist);
			if(lastInstanceOfTheDay != null)
			{
				resultInstanceUi = lastInstanceOfTheDay.UiInstance;
			}

			return resultInstanceUi;
		}
	}
}
