/*
 * Fetches a PDF for an instance from the web API. It first resolves the local Instance record from
 * the UI instance and requires that it exists. If that record is not synchronized yet, it runs a
 * synchronization before making the request. The web call itself runs on a thread-pool thread and
 * passes the current authenticated user's id.
 */
using Conditions;
using System;
using System.Threading.Tasks;
using ValvaRex.Core.WebApiClient.IWebApiClientExtensions;
using ValvaRex.Enums.CommonTypes;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using TaltaTor.Core.File;
using TaltaTor.Core.Sync;

namespace TaltaTor.Core.Pdf
{
	public class OnlinePdfProvider : IPdfProvider
	{
		private IFileManager _fileManager;
		private ISynchronizer _synchronizer;

		public OnlinePdfProvider(ISynchronizer synchronizer, IFileManager fileManager)
		{
			this._synchronizer = synchronizer;
			this._fileManager = fileManager;
		}

		public async Task<SharedFileInfo> GetPdf(InstanceInfo instanceInfo)
		{
			Condition.Requires(instanceInfo).IsNotNull();

			//Verifichiamo l'instance nel db
			Instance instance = Instance.GetInstanceByUIInstance(instanceInfo.UiInstance);
			Condition.Requires(instance).IsNotNull();

			//Verifichiamo se sono sincronizzati
			if (!this._synchronizer.IsObjectSyncronized(instance))
			{
				try
				{
					// Synchronization runs on the calling thread before the web request, so any
					// exception it raises propagates and no PDF is requested.
					this._synchronizer.Synchronize(false, false);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}

			try
			{
				// Task.Run keeps the blocking web client call off the caller's thread, and its
				// exceptions surface at the await.
				SharedFileInfo shFileInfo = await Task.Run<SharedFileInfo>(() =>
				{
					return App.Instance.WebApiClient.GetPdf(instance.UiInstance, App.Instance.AuthenticatedUser.CurrentUser.IdUs);
				});

				return shFileInfo;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
	}
}
