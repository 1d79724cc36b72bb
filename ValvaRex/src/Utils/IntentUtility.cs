using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace ValvaRex.Utils
{
    /// <summary>
    /// Extension helpers over Android Intent extras: copying, filtering into a Bundle, and flags
    /// that mark screens opened from a notification or deep link.
    /// </summary>
    public static class IntentUtility
    {
        /// <summary>
        /// Clones the current intent, but removes the specified extra
        /// </summary>
        /// <param name="currentIntent"></param>
        /// <param name="extraToRemove"></param>
        /// <returns></returns>
        public static Intent CloneAndRemoveExtra(this Intent currentIntent, string extraToRemove)
        {
            // The single key is wrapped in a list so both overloads share one copy path.
            List<string> extrasToRemove = new List<string>();
            extrasToRemove.Add(extraToRemove);

            // Returns a new Intent; the source intent and its extras are left unchanged.
            return CloneAndRemoveExtras(currentIntent, extrasToRemove);
        }
        /// <summary>
        /// Clones the current intent, but removes all the specified extras
        /// </summary>
        /// <param name="currentIntent"></param>
        /// <param name="extrasToRemove"></param>
        /// <returns></returns>
        public static Intent CloneAndRemoveExtras(this Intent currentIntent, List<string> extrasToRemove)
        {
            // The clone starts empty: action, data, component and flags of the source are not
            // copied, only the extras that survive the filter.
            Intent ClonedIntent = new Intent(); ;

            //no even bothered to check if we have extras
            if (currentIntent.Extras == null)
            {
                // With no extras there is nothing to copy, so the caller gets an empty Intent
                // rather than null.
                return ClonedIntent;
            }

            //itterate throught the extras on our current instance
            foreach (string key in currentIntent.Extras.KeySet())
            {
                //if the current extra doen't deserve to be removed we add it to the new intent
                if (!extrasToRemove.Contains(key))
                {
                    // Extras are fetched as Java objects because the bundle holds boxed Java
                    // values, not .NET primitives.
                    Java.Lang.Object val = currentIntent.Extras.Get(key);           //get the extra
                    // A key stored with a null value is dropped, so the clone has no entry for it
                    // at all.
                    if (val == null) { continue; }                                  //continue if the object is not valid

                    // Dispatch is on the exact runtime type name of the wrapper; a value whose
                    // type is not listed below, such as a long, a parcelable or a serializable, is
                    // copied through a Bundle holding only that key.
                    switch (val.GetType().ToString())                               //get the name of its type
                    {
                        //binds the extra to the intent
                        case "Java.Lang.Integer":
                            // The Java wrapper is unboxed so the typed PutExtra overload is chosen
                            // and the extra keeps the same Java type in the clone.
                            ClonedIntent.PutExtra(key, (int)(Java.Lang.Integer)val);
                            break;

                        case "Java.Lang.String":
                            ClonedIntent.PutExtra(key, (string)(Java.Lang.String)val);
                            break;

                        case "Java.Lang.Boolean":
                            ClonedIntent.PutExtra(key, (bool)(Java.Lang.Boolean)val);
                            break;

                        case "Android.OS.Bundle":
                            // The nested Bundle is put as is, not copied, so the clone and the
                            // source share that inner Bundle object.
                            ClonedIntent.PutExtra(key, (Bundle)val);
                            break;

                        case "Java.Lang.Integer[]":
                            // Arrays of boxed Java values are unpacked element by element into a
                            // primitive .NET array, because PutExtra has typed overloads for
                            // primitive arrays only.
                            int[] intVals = new int[((Java.Lang.Integer[])val).Length];
                            for (int i = 0; i < ((Java.Lang.Integer[])val).Length; i++)
                                intVals[i] = (int)((Java.Lang.Integer[])val)[i];
                            ClonedIntent.PutExtra(key, intVals);
                            break;

                        case "Java.Lang.Boolean[]":
                            bool[] boolVals = new bool[((Java.Lang.Boolean[])val).Length];
                            for (int i = 0; i < ((Java.Lang.Boolean[])val).Length; i++)
                                boolVals[i] = (bool)((Java.Lang.Boolean[])val)[i];
                            ClonedIntent.PutExtra(key, boolVals);
                            break;

                        case "Java.Lang.String[]":
                            string[] strVals = new string[((Java.Lang.String[])val).Length];
                            for (int i = 0; i < ((Java.Lang.String[])val).Length; i++)
                                strVals[i] = (string)((Java.Lang.String[])val)[i];
                            ClonedIntent.PutExtra(key, strVals);
                            break;

                        case "Java.Lang.Float":
                            ClonedIntent.PutExtra(key, (float)(Java.Lang.Float)val);
                            break;

                        case "Java.Lang.Double":
                            ClonedIntent.PutExtra(key, (double)(Java.Lang.Double)val);
                            break;

                        case "Java.Lang.Float[]":
                            float[] floatVals = new float[((Java.Lang.Float[])val).Length];
                            for (int i = 0; i < ((Java.Lang.Float[])val).Length; i++)
                                floatVals[i] = (float)((Java.Lang.Float[])val)[i];
                            ClonedIntent.PutExtra(key, floatVals);
                            break;

                        case "Java.Lang.Double[]":
                            double[] doubleVals = new double[((Java.Lang.Double[])val).Length];
                            for (int i = 0; i < ((Java.Lang.Double[])val).Length; i++)
                                doubleVals[i] = (double)((Java.Lang.Double[])val)[i];
                            ClonedIntent.PutExtra(key, doubleVals);
                            break;

                        case "Java.Lang.Character":
                            ClonedIntent.PutExtra(key, (char)(Java.Lang.Character)val);
                            break;

                        case "Java.Lang.Character[]":
                            char[] charVals = new char[((Java.Lang.Character[])val).Length];
                            for (int i = 0; i < ((Java.Lang.Character[])val).Length; i++)
                                charVals[i] = (char)((Java.Lang.Character[])val)[i];
                            ClonedIntent.PutExtra(key, charVals);
                            break;

                        default:
                            Bundle rest = new Bundle(currentIntent.Extras);
                            foreach (string other in currentIntent.Extras.KeySet())
                                if (other != key) rest.Remove(other);
                            ClonedIntent.PutExtras(rest);
                            break;
                    }
                }
            }

            // Keys listed in extrasToRemove are absent; keys not present in the source are ignored
            // without error.
            return ClonedIntent;
        }

        /// <summary>
        /// Builds a Bundle holding only the requested keys that the intent carries, in the same
        /// typed form used by CloneAndRemoveExtras.
        /// </summary>
        public static Bundle ToBundle(this Intent currentIntent, params string[] key_list)
        {
            // An empty Bundle is returned when there are no extras, so callers never get null.
            Bundle b = new Bundle();

            //no even bothered to check if we have extras
            if (currentIntent.Extras == null)
            {
                // Requested keys that are missing are skipped, so the result may hold fewer keys
                // than key_list.
                return b;
            }

            //itterate throught the extras on our current instance
            foreach (string key in key_list)
            {
                // HasExtra is true for a key stored with a null value, in which case the key
                // is skipped.
                if (currentIntent.HasExtra(key))
                {
                    Java.Lang.Object val = currentIntent.Extras.Get(key);// getthe extra
                    if (val == null) { continue; }
                    // Types outside the listed cases are skipped without error.
                    switch (val.GetType().ToString())// get the name of its type
                    {
                        //binds the extra to the bundle
                        case "Java.Lang.Integer":
                            b.PutInt(key, (int)(Java.Lang.Integer)val);
                            break;

                        case "Java.Lang.String":
                            b.PutString(key, (string)(Java.Lang.String)val);
                            break;

                        case "Java.Lang.Boolean":
                            b.PutBoolean(key, (bool)(Java.Lang.Boolean)val);
                            break;

                        case "Android.OS.Bundle":
                            // The nested Bundle is shared by reference, not copied.
                            b.PutBundle(key, (Bundle)val);
                            break;

                        case "Java.Lang.Integer[]":
                            int[] intVals = new int[((Java.Lang.Integer[])val).Length];
                            for (int i = 0; i < ((Java.Lang.Integer[])val).Length; i++)
                                intVals[i] = (int)((Java.Lang.Integer[])val)[i];
                            b.PutIntArray(key, intVals);
                            break;

                        case "Java.Lang.Boolean[]":
                            bool[] boolVals = new bool[((Java.Lang.Boolean[])val).Length];
                            for (int i = 0; i < ((Java.Lang.Boolean[])val).Length; i++)
                                boolVals[i] = (bool)((Java.Lang.Boolean[])val)[i];
                            b.PutBooleanArray(key, boolVals);
                            break;

                        case "Java.Lang.String[]":
                            string[] strVals = new string[((Java.Lang.String[])val).Length];
                            for (int i = 0; i < ((Java.Lang.String[])val).Length; i++)
                                strVals[i] = (string)((Java.Lang.String[])val)[i];
                            b.PutStringArray(key, strVals);
                            break;

                        case "Java.Lang.Float":
                            b.PutFloat(key, (float)(Java.Lang.Float)val);
                            break;

                        case "Java.Lang.Double":
                            b.PutDouble(key, (double)(Java.Lang.Double)val);
                            break;

                        case "Java.Lang.Float[]":
                            float[] floatVals = new float[((Java.Lang.Float[])val).Length];
                            for (int i = 0; i < ((Java.Lang.Float[])val).Length; i++)
                                floatVals[i] = (float)((Java.Lang.Float[])val)[i];
                            b.PutFloatArray(key, floatVals);
                            break;

                        case "Java.Lang.Double[]":
                            double[] doubleVals = new double[((Java.Lang.Double[])val).Length];
                            for (int i = 0; i < ((Java.Lang.Double[])val).Length; i++)
                                doubleVals[i] = (double)((Java.Lang.Double[])val)[i];
                            b.PutDoubleArray(key, doubleVals);
                            break;

                        case "Java.Lang.Character":
                            b.PutChar(key, (char)(Java.Lang.Character)val);
                            break;

                        case "Java.Lang.Character[]":
                            char[] charVals = new char[((Java.Lang.Character[])val).Length];
                            for (int i = 0; i < ((Java.Lang.Character[])val).Length; i++)
                                charVals[i] = (char)((Java.Lang.Character[])val)[i];
                            b.PutCharArray(key, charVals);
                            break;
                    }
                }
            }

            // Keys keep the names given in key_list; the order of key_list does not matter for a
            // Bundle.
            return b;
        }

        /// <summary>
        /// Check if the activity that has created should navigate automatically because it comes from a notify.
        /// </summary>
        /// <param name="currentIntent"></param>
        /// <returns></returns>
        public static bool ComesFromNotify(this Intent currentIntent)
        {
            // Reads the flag set by addNotificationInfo; an intent without it counts as not coming
            // from a notification.
            return currentIntent.GetBooleanExtra("isNotify", false);
        }

        /// <summary>
        /// Check if the activity that has created should automatically refresh itself because it comes from a DeepLink.
        /// </summary>
        /// <param name="currentIntent"></param>
        /// <returns></returns>
        public static bool ComesFromEventDeepLink(this Intent currentIntent)
        {
            // The flag is read with a default of false, so only a sender that set it to true turns
            // this on.
            return currentIntent.GetBooleanExtra("isEventDeepLink", false);
        }

        /// <summary>
        /// Check if the activity that has created should navigate automatically because it comes from a notify.
        /// </summary>
        /// <param name="currentIntent"></param>
        /// <returns></returns>
        public static bool NeedsAutomaticTransition(this Intent currentIntent)
        {
            // Only the three-argument addNotificationInfo writes this extra; the two-argument
            // overload leaves it out, so this reads false then.
            return currentIntent.GetBooleanExtra("AutomaticTransition", false);
        }

        /// <summary>
        /// Add the data necessary to navigate automatically to a notify
        /// </summary>
        /// <param name="currentIntent"></param>
        /// <param name="automaticTransition"></param>
        /// <param name="notifyExtras"></param>
        public static void addNotificationInfo(this Intent currentIntent, bool automaticTransition, Bundle notifyExtras)
        {
            // NewTask lets the intent start an activity from a context that is not an activity,
            // such as a notification handler.
            currentIntent.AddFlags(ActivityFlags.NewTask);
            // The notification extras are merged first, so the isNotify and AutomaticTransition
            // values written after them win over any same-named keys in notifyExtras.
            currentIntent.PutExtras(notifyExtras);
            currentIntent.PutExtra("isNotify", true);
            currentIntent.PutExtra("AutomaticTransition", automaticTransition);
        }

        /// <summary>
        /// Overload of addNotificationInfo which assumes automaticTransition to be false
        /// </summary>
        /// <param name="currentIntent"></param>
        /// <param name="notifyExtras"></param>
        public static void addNotificationInfo(this Intent currentIntent, Bundle notifyExtras)
        {
            // AutomaticTransition is not written here, so it reads false unless notifyExtras or an
            // earlier call already put it on the intent.
            currentIntent.AddFlags(ActivityFlags.NewTask);
            currentIntent.PutExtras(notifyExtras);
            currentIntent.PutExtra("isNotify", true);
        }
    }
}
