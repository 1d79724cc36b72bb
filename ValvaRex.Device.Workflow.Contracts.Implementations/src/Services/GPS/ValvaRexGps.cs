/*
 * Forwards GPS start, stop, cancel and address calls to the injected TaltaTor GPS service, and
 * translates only the position result.
 */
using System.Threading.Tasks;
using ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;
using ValvaRex.Workflow.Contracts.Services;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Services.GPS
{
    /// <summary>
    /// Wraps the TaltaTor GPS service and converts its position into the workflow Position type so
    /// callers never see the TaltaTor type.
    /// </summary>
    public class ValvaRexGps : ITDoxGps
    {
        private TaltaTor.Core.Gps.ITDoxGps _GpsService;

        public ValvaRexGps(TaltaTor.Core.Gps.ITDoxGps gpsService)
        {
            _GpsService = gpsService;
        }

        /// <summary>
        /// CancelGetPosition, Stop and StopFromMode are synchronous and return as soon as the inner
        /// call does.
        /// </summary>
        public void CancelGetPosition()
        {
            _GpsService.CancelGetPosition();
        }

        public async Task<string> GetAddress(double lat, double lon)
        {
            var addressAsString = await _GpsService.GetAddress(lat, lon);

            return addressAsString;
        }

        public async Task<string> GetCurrentAddress()
        {
            var addressAsString = await _GpsService.GetCurrentAddress();

            return addressAsString;
        }

        /// <summary>
        /// A null inner position is returned as null. Otherwise only Latitude, Longitude and
        /// Timestamp are copied into the new Position, and nothing else on the inner result is
        /// passed on.
        /// </summary>
        public async Task<Position> GetPosition()
        {
            var currentPosition = await _GpsService.GetPosition();

            if (currentPosition == null)
                return null;

            return new Position(currentPosition.Latitude, currentPosition.Longitude, currentPosition.Timestamp);
        }

        public async Task Start()
        {
            await _GpsService.Start();
        }

        /// <summary>
        /// Because of params, StartWithMode() with no modes passes an empty array rather than null,
        /// while an explicit null is forwarded as null. The same array instance goes to the inner
        /// service.
        /// </summary>
        public async Task StartWithMode(params PdaGpsMode[] gpsModes)
        {
            await _GpsService.StartWithMode(gpsModes);
        }

        public void Stop()
        {
            _GpsService.Stop();
        }

        /// <summary>
        /// The mode array follows the same params rules as StartWithMode and is forwarded
        /// unchanged.
        /// </summary>
        public void StopFromMode(params PdaGpsMode[] gpsModes)
        {
            _GpsService.StopFromMode(gpsModes);
        }
    }
}
