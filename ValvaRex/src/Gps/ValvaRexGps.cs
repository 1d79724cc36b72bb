using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Locations;
using TaltaTor.Core.CustomSettingsProviders;
using TaltaTor.Core.Gps;

namespace ValvaRex.Gps
{
    /// <summary>
    /// The app's GPS service: positions come from the core's tracking (AbstractValvaRexGps over the
    /// given manager, with the validity window and modes of the GPS settings); addresses come from
    /// the device's geocoder, through the activity the service was made with.
    /// </summary>
    public class ValvaRexGps : AbstractValvaRexGps
    {
        private Activity _Activity;

        public ValvaRexGps(Activity activity, IGPSSettingsProvider settingsProvider, IGpsManager manager)
            : base(settingsProvider, manager)
        {
            _Activity = activity;
        }

        /// <summary>
        /// The address lines of the first geocoder match, one per line; null when the device has no
        /// geocoder or nothing matches.
        /// </summary>
        public override async Task<string> GetAddress(double lat, double lon)
        {
            if (!Geocoder.IsPresent)
                return null;

            IList<Address> addresses = await new Geocoder(_Activity).GetFromLocationAsync(lat, lon, 1);
            if (addresses == null || addresses.Count == 0)
                return null;

            Address address = addresses[0];
            StringBuilder text = new StringBuilder();
            for (int i = 0; i <= address.MaxAddressLineIndex; i++)
            {
                if (text.Length > 0)
                    text.Append('\n');
                text.Append(address.GetAddressLine(i));
            }
            return text.ToString();
        }

        /// <summary>
        /// The address of the current position; null when no position is had.
        /// </summary>
        public override async Task<string> GetCurrentAddress()
        {
            Position position = await GetPosition();
            if (position == null)
                return null;
            return await GetAddress(position.Latitude, position.Longitude);
        }
    }
}
