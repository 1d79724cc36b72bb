using System;

namespace ValvaRex.Workflow.StateModel
{
    /// <summary>
    /// State item telling whether a variable is enabled (its visible condition holds).
    /// </summary>
    interface IEnablingStateItem : IStateItem<IEnablingStateItemValue>, IEquatable<IEnablingStateItem>
    {
    }
}
