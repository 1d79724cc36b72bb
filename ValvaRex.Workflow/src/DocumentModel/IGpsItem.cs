using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a GPS position value.
    /// </summary>
    internal interface IGpsItem : IItem<IGpsItemValue>, IEquatable<IGpsItem>
    {
    }
}
