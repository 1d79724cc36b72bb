/*
 * Carries an optional Guid key with visibility flags and an entity type. SetKey and ResetKey
 * change the key and are paired with the KeySet and KeyReset events.
 */
using System;
using ValvaRex.Enums.Model;

namespace TaltaTor.Core.WorkflowUtils
{
    public interface IAdditionalDataObject
    {
        bool CategoriesVisible { get; }

        bool DetailsVisible { get; }

        bool InfosVisible { get; }

        bool DocumentsVisible { get; }

        Guid? KeyGuid { get; }

        IAdditionalDataEntityType EntityType { get; }

        void SetKey(Guid keyGuid);

        void ResetKey();

        event EventHandler KeySet;

        event EventHandler KeyReset;
    }
}
