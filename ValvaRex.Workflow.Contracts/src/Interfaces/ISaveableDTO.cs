namespace ValvaRex.Workflow.Contracts.Interfaces
{
    /// <summary>
    /// Marks the instance-side DTOs that the save step writes back.
    /// </summary>
    public interface ISaveableDTO
    {
    }
}
