using System;

namespace ValvaRex.Workflows.Interfaces
{
    /// <summary>
    /// Optional hooks run around each action execution; either of them may be null.
    /// </summary>
    public interface IActionExecutionContext
    {
        // actions to be excuted immediately after an action execution (this field can be null).
        Action AfterExecution { get; }

        // actions to be executed immediately before an action execution (this field can be null).
        Action BeforeExecution { get; }
    }
}
