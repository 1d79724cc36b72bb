/*
 * Android multiscan launcher with only a parameterless constructor.
 */
using ValvaRex.Core.Multiscan;

namespace ValvaRex.Multiscan
{
    public class AndroidMultiscanLauncher : AbstractMultiscanLauncher {

        public AndroidMultiscanLauncher() {

        }


    }
}
