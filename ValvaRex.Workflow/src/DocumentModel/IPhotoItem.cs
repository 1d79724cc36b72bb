using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a photo value.
    /// </summary>
    internal interface IPhotoItem : IItem<IPhotoItemValue>, IEquatable<IPhotoItem>
    {
    }
}
