/*
 * Does the cleanup that follows a login: three cleaner calls on App.Instance, then a stamp of
 * LastPostLoginClear in the database settings, with begin and end lines written to the
 * MPApp.Instance logger around them.
 */
using System;

using Android.App;
using Android.OS;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Widget;

using TaltaTor.Core;
using TaltaTor.Core.Base;
using TaltaTor.Core.Logging;
using ValvaRex.Base;

namespace ValvaRex
{
    static class LoginHelper
    {
        /// <summary>
        /// Removes old models, entities and products, then records the time; on failure the time is
        /// not updated.
        /// </summary>
        public static void PostLoginClear()
        {
            MPApp.Instance.Logger.Write("PostLoginClear begin", LogType.Default, LogLevel.Info);

            try
            {
                App.Instance.Cleaner.CleanOldModels();
                App.Instance.Cleaner.CleanOldEntities();
                App.Instance.Cleaner.CleanOldProducts();
                // This is the last step, so a throw from any of the three cleans leaves the
                // previous time in place.
                App.Instance.DatabaseSettings.LastPostLoginClear = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                // The exception goes to ManageException and is not rethrown, so the caller never
                // sees a failure and the end line below is still logged.
                MPApp.Instance.ManageException(ex);
            }

            MPApp.Instance.Logger.Write("PostLoginClear end", LogType.Default, LogLevel.Info);
        }

        public static void PreLoginClear()
        {

        }


    }
}
