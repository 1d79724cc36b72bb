/*
 * Gives the current position and addresses for coordinates, and starts or stops GPS either
 * unconditionally or for PdaGpsMode values passed as params arrays. CancelGetPosition cancels a
 * pending GetPosition.
 */
using System.Threading.Tasks;
using ValvaRex.Enums.Settings.CustomSettings;
using CustomSettingValues = ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;

namespace TaltaTor.Core.Gps
{
	public interface ITDoxGps
	{
        Task<Position> GetPosition();

        Task<string> GetAddress(double lat, double lon);

        Task<string> GetCurrentAddress();

        Task StartWithMode(params CustomSettingValues.PdaGpsMode[] gpsModes);

        Task Start();

        void StopFromMode (params CustomSettingValues.PdaGpsMode[] gpsModes);

        void Stop();

        void CancelGetPosition();
    }
}
