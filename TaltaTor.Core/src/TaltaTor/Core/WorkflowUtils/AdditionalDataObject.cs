/*
 * Describes which additional-data sections a component shows and holds the key of the entity they
 * attach to. Visibility is fixed at construction from the caller's flags and the authenticated
 * user's payment profile rules. The key changes later through SetKey and ResetKey, and each raises
 * its own event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaTor.Core.Base;
using ValvaRex.Enums;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.PaymentProfile;

namespace TaltaTor.Core.WorkflowUtils
{
    public class AdditionalDataObject: IAdditionalDataObject
    {
        private bool _CategoriesVisible;
        private bool _DetailsVisible;
        private bool _InfosVisible;
        private bool _DocumentsVisible;
        
        private System.Guid? _KeyGuid;
        private System.Guid? _RevisionKeyGuid;
        private IAdditionalDataEntityType _EntityType;

        public event EventHandler KeySet;
        public event EventHandler KeyReset;
        
        public AdditionalDataObject(ComponentType componentType,
            bool categoriesVisible, bool detailsVisible, bool documentsVisible, bool infosVisible, IAdditionalDataEntityType entityType)
        {
            var componentFeatures = new List<ComponentFeature>();
            // Requires an authenticated user with non-null payment profile rules; a component with
            // no workflow rule keeps an empty feature list.
            var myWorkflowRuleOfThisComponent = App.Instance.AuthenticatedUser.PaymentProfileRules.WorkflowRules.Where(r => r.Component == componentType).FirstOrDefault();
            if (myWorkflowRuleOfThisComponent != null)
            {
                componentFeatures = myWorkflowRuleOfThisComponent.ComponentFeatures;
            }

            var myComponentFeatureOfThisComponent = componentFeatures.Where(cf => cf.Feature == ComponentFeatures.Attachable).FirstOrDefault();

            // A missing rule or a missing Attachable feature leaves the sections enabled; only an
            // explicit feature decides otherwise.
            var enabledByConfig = true;
            if (myComponentFeatureOfThisComponent != null)
            {
                enabledByConfig = myComponentFeatureOfThisComponent.Enabled;
            }

            _CategoriesVisible = categoriesVisible;
            _DetailsVisible = detailsVisible;
            // Configuration gates only documents and infos. Example: documentsVisible true with
            // Attachable disabled gives false, while categories and details keep the caller's
            // values.
            _DocumentsVisible = (documentsVisible && enabledByConfig);
            _InfosVisible = (infosVisible && enabledByConfig);
            _EntityType = entityType;
            _KeyGuid = null;
        }

        public bool CategoriesVisible
        {
            get { return _CategoriesVisible; }
        }

        public bool DetailsVisible
        {
            get { return _DetailsVisible; }
        }

        public bool InfosVisible
        {
            get { return _InfosVisible; }
        }

        public bool DocumentsVisible
        {
            get { return _DocumentsVisible; }
        }

        public System.Guid? KeyGuid
        {
            get { return _KeyGuid; }
        }

        public IAdditionalDataEntityType EntityType
        {
            get { return _EntityType; }
        }

        public void SetKey(Guid keyGuid)
        {
            _KeyGuid = keyGuid;
            // Raised after the key is stored, so handlers see the new KeyGuid; skipped when nobody
            // subscribes.
            KeySet?.Invoke(this, new EventArgs());
        }

        public void ResetKey()
        {
            _KeyGuid = null;
            KeyReset?.Invoke(this, new EventArgs());
        }
    }
}
