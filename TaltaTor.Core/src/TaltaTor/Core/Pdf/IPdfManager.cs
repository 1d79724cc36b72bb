/*
 * Obtains a PDF for an InstanceInfo and raises start, completion, failure and success events, the
 * last three carrying FileInfoEventArgs.
 */
using System;
using System.Threading.Tasks;
using TaltaTor.Core.Business;

namespace TaltaTor.Core.Pdf
{
	public interface IPdfManager
    {
        Task ObtainPDF(InstanceInfo instanceInfo);

        event EventHandler ObtainStarted;

        event EventHandler<FileInfoEventArgs> ObtainCompleted;

        event EventHandler<FileInfoEventArgs> ObtainFaulted;

        event EventHandler<FileInfoEventArgs> ObtainSucceded;
    }

}
