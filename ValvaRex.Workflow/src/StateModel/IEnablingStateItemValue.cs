/*
 * Boolean state value telling whether a variable is enabled, comparable for equality.
 */
using System;

namespace ValvaRex.Workflow.StateModel
{
    interface IEnablingStateItemValue : IStateItemValue, IEquatable<IEnablingStateItemValue>
    {
        bool Value { get; }
    }
}
