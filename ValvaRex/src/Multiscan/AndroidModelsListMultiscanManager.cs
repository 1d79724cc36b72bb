/*
 * Models-list multiscan manager holding the context it was built with.
 */
using System;

using ValvaRex.Core.Multiscan;
using Android.Content;
using TaltaTor.Core.Business;

namespace ValvaRex.Multiscan
{
    public class AndroidModelsListMultiscanManager : ModelsListMultiscanManager
    {
        private Context activityContext;

        public AndroidModelsListMultiscanManager(Context context)
        {
            if (context == null)
            {
                // A null context is rejected at construction, with the parameter name in the
                // exception.
                throw new ArgumentNullException(nameof(context));
            }
            activityContext = context;
        }

        public override void Execute(Guid uiInstance)
        {
            
        }
    }
}
