/*
 * Asynchronously returns the PDF for an InstanceInfo as a SharedFileInfo.
 */
using System.Threading.Tasks;
using TaltaTor.Core.Business;
using TaltaTor.Core.File;
using ValvaRex.Enums.CommonTypes;

namespace TaltaTor.Core.Pdf
{
    public interface IPdfProvider
    {
        Task<SharedFileInfo> GetPdf(InstanceInfo instance);
    }
}
