/*
 * Runs PDF retrieval through an IPdfProvider and reports progress through four events, all raised
 * on the UI thread. The constructors capture the UI scheduler, and ObtainPDF chains three steps.
 * The first raises ObtainStarted on the UI thread, the second runs the provider call, and the
 * third raises ObtainCompleted followed by either ObtainFaulted or ObtainSucceded.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TaltaTor.Core.Business;
using TaltaTor.Core.File;
using TaltaTor.Core.Sync;

namespace TaltaTor.Core.Pdf
{
    public class PdfManager : IPdfManager
    {
        #region Fields

        /// <summary>
        /// Scheduler bound to the SynchronizationContext of the thread that built this object, and
        /// used for every event-raising step.
        /// </summary>
        private TaskScheduler _UITaskScheduler;
        private IPdfProvider _PdfCreator;

        #endregion
        #region Constructor

        public PdfManager(IPdfProvider pdfCreator)
        {
            this._PdfCreator = pdfCreator;

            // The constructor must run where a SynchronizationContext exists, otherwise there is
            // no UI thread to send events back to.
            if (SynchronizationContext.Current == null)
            {
                throw new InvalidOperationException("This constructor must be called from the UI thread");
            }

            this._UITaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
        }

        /// <summary>
        /// Convenience overload that creates an OnlinePdfProvider over the given synchronizer and
        /// file manager.
        /// </summary>
        public PdfManager(ISynchronizer synchronizer, IFileManager fileManager)
        {
            this._PdfCreator = new OnlinePdfProvider(synchronizer, fileManager);

            if (SynchronizationContext.Current == null)
            {
                throw new InvalidOperationException("This constructor must be called from the UI thread");
            }

            this._UITaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
        }

        #endregion
        #region Public Events

        public event EventHandler ObtainStarted;
        public event EventHandler<FileInfoEventArgs> ObtainCompleted;
        public event EventHandler<FileInfoEventArgs> ObtainFaulted;
        public event EventHandler<FileInfoEventArgs> ObtainSucceded;

        #endregion
        #region Public Methods

        /// <summary>
        /// Starts PDF report retrieval as a background task, raising the start, completion,
        /// fault and success events on the UI thread.
        /// </summary>
        public Task ObtainPDF(InstanceInfo instance)
        {
            // A completed Task.FromResult only serves as a starting point, so that ObtainStarted
            // is queued to the UI scheduler rather than raised on the caller's thread.
            return Task.FromResult(false).ContinueWith(t =>
            {
                if (ObtainStarted != null)
                {
                    ObtainStarted(this, new EventArgs());
                }
            }, CancellationToken.None, TaskContinuationOptions.None, _UITaskScheduler)
            .ContinueWith(t =>
            {
                // GetPdf returns a Task, which makes this continuation a
                // Task<Task<SharedFileInfo>>, and Unwrap flattens it so the next step sees the PDF
                // result or its fault.
                return _PdfCreator.GetPdf(instance);
            })
            .Unwrap()
            .ContinueWith(t =>
            {
                if (ObtainCompleted != null)
                {
                    // When the task faulted, the args carry a null file and the first inner
                    // exception; otherwise they carry the result and a null exception.
                    ObtainCompleted(this, new FileInfoEventArgs(t.Exception == null ? t.Result : null, t.Exception == null ? null : t.Exception.InnerExceptions.FirstOrDefault()));
                }

                // Only one of ObtainFaulted and ObtainSucceded fires, and always after
                // ObtainCompleted.
                if (t.IsFaulted)
                {
                    if (ObtainFaulted != null)
                    {
                        ObtainFaulted(this, new FileInfoEventArgs(t.Exception.InnerExceptions.FirstOrDefault()));
                    }
                }
                else
                {
                    if (ObtainSucceded != null)
                    {
                        ObtainSucceded(this, new FileInfoEventArgs(t.Result));
                    }
                }
            }, CancellationToken.None, TaskContinuationOptions.None, _UITaskScheduler);
        }

        #endregion
    }

}
