/*
 * Drives a production screen where the operator scans serial numbers and each matching scheduled
 * event gets a copy of a reference instance. InitializeData must run first. It picks the reference
 * entry out of the pending list and creates the InstanceCopier. For each scan, the UI sets Barcode
 * and calls EnqueueCommand. That method validates the serial against the pending and completed
 * lists and the document, copies the instance, then moves the entry from pending to completed.
 * Bound properties report progress through PropertyChanged, and GetListOfUiEventDone hands the
 * completed event ids back to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Business;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Core.Utils;
using ValvaRex.Enums.Model;
using System.Threading.Tasks;


namespace ValvaRex.Core.ViewModels
{
    public class MultipleScanningViewModel : INotifyPropertyChanged
    {

        List<EventInfo> _listOfEventInfoToDo = new List<EventInfo>();
        Guid _uiInstanceToClone = Guid.Empty;
        EventInfo _eventInfoToClone;
        InstanceCopier _copier;
        bool isCopying = false;
        readonly object _copyLock = new object();

        List<EventInfo> _listOfEventInfoDone = new List<EventInfo>();
        string _barcode = string.Empty;

        /// <summary>
        /// Sets up a scanning session: finds the entry whose UiInstance matches the reference,
        /// removes it from the pending list and counts it as the first instance.
        /// </summary>
        public void InitializeData(Guid uiInstanceToClone,
                List<EventInfo> listOfEvent)
        {
            this._uiInstanceToClone = uiInstanceToClone;
            // The caller's list is stored by reference, so the removals made here and after each
            // copy also change the caller's list.
            this._listOfEventInfoToDo = listOfEvent;
            // eventInfo da clonare (per controlli)
            try
            {

                // A null list makes Where throw; the catch rethrows it as a plain Exception with a
                // translated message. No match yields null, which is handled below.
                this._eventInfoToClone = this._listOfEventInfoToDo.Where(ei => ei.UiInstance == this._uiInstanceToClone).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message.translate());
            }
            if (this._eventInfoToClone == null)
            {
                throw new Exception("Nessuna istanza da clonare ".translate() + this._uiInstanceToClone.ToString());
            }
            // Once removed, the reference item is in neither list, so scanning its own serial
            // later ends in "Serial number not found".
            this._listOfEventInfoToDo.Remove(this._eventInfoToClone);
            this._copier = new InstanceCopier(this._uiInstanceToClone, App.Instance.AuthenticatedUser.CurrentUser.IdUs, App.Instance.FileManager, App.Instance.Device);
            this.LastBarcode = this._eventInfoToClone.FirstSerialNumber;
            // Starts at 1 because the reference counts as an instance; after two successful scans
            // the counter reads 3.
            this.NumberOfInstancesAdded = 1;
        }

        /// <summary>
        /// Throws an InputException with a specific message when the event is DONE, STARTED,
        /// DRAFT or INVALID. A CONFIRMED event returns without error.
        /// </summary>
        private void CheckEventSelectedStatus(Event eventSelected)
        {
            if (eventSelected.IdEventStatus != (byte)TEventStatus.CONFIRMED)
            {
                if (eventSelected.IdEventStatus == (byte)TEventStatus.DONE)
                {

                    throw new InputException(App.Instance.Lang.GetTranslation("Serial number is linked to an agenda event already done"));
                }

                if (eventSelected.IdEventStatus == (byte)TEventStatus.STARTED)
                {

                    throw new InputException(App.Instance.Lang.GetTranslation("Serial number is linked to an agenda event already started"));
                }

                if (eventSelected.IdEventStatus == (byte)TEventStatus.DRAFT || eventSelected.IdEventStatus == (byte)TEventStatus.INVALID)
                {
                    throw new InputException(App.Instance.Lang.GetTranslation("Serial number is linked to an invalid agenda event"));
                }
            }
        }
        /// <summary>
        /// Builds a new list of UiEvent ids in the order the scans succeeded, so callers cannot
        /// alter the completed list through it.
        /// </summary>
        public List<Guid> GetListOfUiEventDone()
        {
            var listOfUiEventdone = new List<Guid>();
            this._listOfEventInfoDone.ForEach(eid =>
            {
                listOfUiEventdone.Add(eid.UiEvent);
            });
            return listOfUiEventdone;
        }
        public string Barcode
        {
            get
            {
                return _barcode;
            }

            set
            {
                if (_barcode != value)
                {
                    _barcode = value;
                    //notify property changed
                    NotifyPropertyChanged("Barcode");
                }
            }
        }
        string _lastBarcode = string.Empty;
        public string LastBarcode
        {
            get
            {
                return _lastBarcode;
            }

            set
            {
                if (_lastBarcode != value)
                {
                    _lastBarcode = value;
                    //notify property changed
                    NotifyPropertyChanged("LastBarcode");
                }
            }
        }

        int _numberOfInstancesAdded = 0;
        public int NumberOfInstancesAdded
        {
            get
            {
                return _numberOfInstancesAdded;
            }

            set
            {
                if (_numberOfInstancesAdded != value)
                {
                    _numberOfInstancesAdded = value;
                    //notify property changed
                    NotifyPropertyChanged("NumberOfInstancesAdded");

                }
            }
        }


        /// <summary>
        /// Runs EnqueueCommand on a thread-pool thread; its exceptions surface when the returned
        /// task is awaited.
        /// </summary>
        public Task EnqueueCommandAsync()
        {
            return Task.Run(async () => await EnqueueCommand());
        }

        /// <summary>
        /// Validates the current Barcode in a fixed order (empty, already done, not found,
        /// different document, event status) so each rejection gets its own message, then copies
        /// and records the scan.
        /// </summary>
        public async Task EnqueueCommand()
        {
            lock (_copyLock)
            {
                if (isCopying)
                {
                    return;
                }
                isCopying = true;
            }
            try
            {
                if (string.IsNullOrEmpty(this.Barcode))
                {
                    throw new InputException(App.Instance.Lang.GetTranslation("Serial number not set"));
                }
                //cerco serial number in evtInfoTodo
                EventInfo evtInfoToDo = this._listOfEventInfoToDo.Where((e) => e.FirstSerialNumber == this.Barcode && e.IdEventStatus == (byte)TEventStatus.CONFIRMED)
                .FirstOrDefault();

                if (evtInfoToDo == null)
                {
                    // esiste ma forse non open
                    evtInfoToDo = this._listOfEventInfoToDo.Where((e) => e.FirstSerialNumber == this.Barcode)
                       .FirstOrDefault();
                }

                // The "already done" message applies only when the serial is absent from the
                // pending list but present in the completed list.
                if (evtInfoToDo == null
                    &&
                    this._listOfEventInfoDone.Where((e) => e.FirstSerialNumber == this.Barcode).Count() > 0)
                {
                    //già fatto
                    throw new InputException(App.Instance.Lang.GetTranslation("Serial number is linked to an agenda event already done"));
                }

                if (evtInfoToDo == null)
                {
                    //non trovato e non fatto esco per errore
                    throw new InputException(App.Instance.Lang.GetTranslation("Serial number not found"));
                }
                // Model and revision must both match the reference. The same model at another
                // revision is still rejected.
                if (evtInfoToDo.IdModel != this._eventInfoToClone.IdModel
                    || evtInfoToDo.IdCurrentRevision != this._eventInfoToClone.IdCurrentRevision)
                {
                    // evento relativo ad un documento diverso
                    throw new InputException(App.Instance.Lang.GetTranslation("Agenda event of a different document"));
                }
                // The status check uses the stored Event, not the EventInfo, so the event's
                // current status decides.
                Event eventSelected = Event.GetEventByUiSync(evtInfoToDo.UiEvent);
                if (eventSelected == null)
                {
                    // non dovrebbe succedere
                    throw new Exception("Evento di agenda non trovato " + evtInfoToDo.UiEvent.ToString());
                }
                CheckEventSelectedStatus(eventSelected);
                this._copier.SetAgendaEvent(eventSelected);
                // The lists and counters change only after Copy completes. If Copy throws, the
                // entry stays pending and the serial can be scanned again.
                await this._copier.Copy();
                /*rimuovo dalla lista da fare li sposto in fatti*/
                this._listOfEventInfoToDo.Remove(evtInfoToDo);
                this._listOfEventInfoDone.Add(evtInfoToDo);
                // Barcode is not cleared here; CleanCommand resets it.
                this.LastBarcode = this.Barcode;
                this.NumberOfInstancesAdded++;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.isCopying = false;
            }
        }

        public void CleanCommand()
        {
            this.Barcode = string.Empty;
        }
        #region Methods
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")

        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region INotifyPropertyChanged members

        //metodo per implementare il binding

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
