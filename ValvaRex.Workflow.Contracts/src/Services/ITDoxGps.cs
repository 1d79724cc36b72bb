/*
 * Declares GPS access: current position, address lookup from latitude and longitude, starting and
 * stopping tracking for one or more PdaGpsMode values, and cancelling a pending position request.
 */
using System.Threading.Tasks;
using ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;



namespace ValvaRex.Workflow.Contracts.Services
{
	public interface ITDoxGps
	{
		Task<Position> GetPosition();

		Task<string> GetAddress(double lat, double lon);

		Task<string> GetCurrentAddress();



		Task StartWithMode(params PdaGpsMode[] gpsModes);

		Task Start();

		void StopFromMode(params PdaGpsMode[] gpsModes);

		void Stop();



		void CancelGetPosition();
	}
}
