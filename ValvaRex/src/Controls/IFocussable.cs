/*
 * Contract for controls that can set focus on themselves on request.
 */
namespace ValvaRex.Controls
{
    public interface IFocussable
    {
        void SetFocus();
    }
}
