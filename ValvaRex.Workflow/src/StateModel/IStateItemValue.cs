namespace ValvaRex.Workflow.StateModel
{
    /// <summary>
    /// Value held by a state item; it can be cloned.
    /// </summary>
    interface IStateItemValue
    {
        /// <summary>
        /// Cloning del volare di stato
        /// </summary>
        IStateItemValue Clone();
    }
}
