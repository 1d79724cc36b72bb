namespace ValvaRex.Enums.Model.Revision
{
    /// <summary>
    /// Marker of the parameter sections of a model revision.
    /// </summary>
    public interface IRevisionParams
    {
    }
}
