/*
 * Contract for controls handling a camera barcode scan asynchronously through
 * BarcodeScannerEventArgs.
 */
using System.Threading.Tasks;
using TaltaTor.Core.Barcode;

namespace ValvaRex.Controls
{
    public interface IScannableWorkflowControl
    {
        Task OnCameraBarcodeScanAsync(object sender, BarcodeScannerEventArgs e);
    }
}
