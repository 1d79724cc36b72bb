/*
 * Single-method contract: implementers take a Params argument in MapValues and return nothing.
 */
namespace ValvaRex.Enums.Model.ModelVariable.Params
{
    public interface IParams
    {
        void MapValues(Params parameters);
    }
}
