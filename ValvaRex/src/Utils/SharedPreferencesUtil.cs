using Android.Content;
using System;

namespace ValvaRex.Utils
{
    /// <summary>
    /// Typed access to one private preferences file; only bool, int, long and string are supported.
    /// </summary>
    public static class SharedPreferencesUtil
    {
        private static void SetPreference<T>(Context context, string key, T value)
        {
            var settings = context.GetSharedPreferences("VALVAREX", FileCreationMode.Private);
            var editor = settings.Edit();

            Type type = typeof(T);

            // bool and System.Boolean are the same type; only the Java wrapper is a distinct
            // match.
            if (type == typeof(bool) || type == typeof(System.Boolean) || type == typeof(Java.Lang.Boolean))
            {
                editor.PutBoolean(key, Convert.ToBoolean(value));
            }
            else if (type == typeof(int) || type == typeof(System.Int32) || type == typeof(Java.Lang.Integer))
            {
                editor.PutInt(key, Convert.ToInt32(value));
            }
            else if (type == typeof(long) || type == typeof(System.Int64) || type == typeof(Java.Lang.Long))
            {
                editor.PutLong(key, Convert.ToInt64(value));
            }
            else if (type == typeof(string) || type == typeof(System.String) || type == typeof(Java.Lang.String))
            {
                editor.PutString(key, Convert.ToString(value));
            }
            else
            {
                // Any other type throws before anything is written.
                throw new NotImplementedException();
            }

            // Commit writes synchronously and blocks until the value is stored.
            editor.Commit();
        }

        /// <summary>
        /// Returns defaultValue when the key is absent; the type checks mirror SetPreference.
        /// </summary>
        private static T GetPreference<T>(Context context, string key, T defaultValue)
        {
            var settings = context.GetSharedPreferences("VALVAREX", FileCreationMode.Private);
            Type type = typeof(T);

            if (type == typeof(bool) || type == typeof(System.Boolean) || type == typeof(Java.Lang.Boolean))
            {
                return (T)(object)settings.GetBoolean(key, Convert.ToBoolean(defaultValue));
            }
            else if (type == typeof(int) || type == typeof(System.Int32) || type == typeof(Java.Lang.Integer))
            {
                return (T)(object)settings.GetInt(key, Convert.ToInt32(defaultValue));
            }
            else if (type == typeof(long) || type == typeof(System.Int64) || type == typeof(Java.Lang.Long))
            {
                long dv = Convert.ToInt64(defaultValue);
                T rtrn;
                try
                {
                    // GetLong throws if the key holds a value of another type, such as an int.
                    rtrn = (T)(object)settings.GetLong(key, Convert.ToInt64(defaultValue));
                }
                catch (Java.Lang.ClassCastException)
                {
                    // Fallback: the stored value is read as it is and converted, so an int stored
                    // earlier still reads as a long.
                    object val = settings.All[key];
                    rtrn = (T)(object)Convert.ToInt64(val);
                }
                return rtrn;
            }
            else if (type == typeof(string) || type == typeof(System.String) || type == typeof(Java.Lang.String))
            {
                return (T)(object)settings.GetString(key, Convert.ToString(defaultValue));
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Memorizza se la App è andata in crash nell'ultima esecuzione
        /// </summary>
        public static void StoreOnCrash(Context context, bool value)
        {
            // Crash flag for the last run; it stays false until this is called with true.
            SetPreference(context, "IsCrashed", value);
        }
        
        /// <summary>
        /// Recupera se la App è andata in crash nell'ultima esecuzione
        /// </summary>
        public static bool GetOnCrash(Context context)
        {
            return GetPreference(context, "IsCrashed", false);
        }

        /// <summary>
        /// Memorizza se la sincronizzazione del dato centro deve avvenire automaticamente in occasione del salvataggio di un elemento
        /// </summary>
        public static void StoreAutoSync(Context context,long idCenter, bool value)
        {
            // The key is per center, e.g. center 42 gives "AutoSync_42".
            SetPreference(context, "AutoSync_" + idCenter, value);
        }

        /// <summary>
        /// Recupera se la sincronizzazione del dato centro deve avvenire automaticamente in occasione del salvataggio di un elemento.
        /// Se nulla è stata impostato è TRUE.
        /// </summary>
        public static bool GetAutoSync(Context context, long idCenter)
        {
            // True when nothing is stored yet.
            return GetPreference(context, "AutoSync_" + idCenter, true);
        }


        /// <summary>
        /// Memorizza se debbano essere mostrati gli errori relativi alla sincronizzazione dei dati
        /// </summary>
        public static void StoreShowSyncError(Context context, bool value)
        {
            SetPreference(context, "ShowSyncError", value);
        }

        /// <summary>
        /// Recupera se debbano essere mostrati gli errori relativi alla sincronizzazione dei dati.
        /// Se nulla è stata impostato è TRUE.
        /// </summary>
        public static bool GetShowSyncError(Context context)
        {
            return GetPreference(context, "ShowSyncError", true);
        }

        /// <summary>
        /// Memorizza se l'utente ha alle spalle una login avvenuta con successo
        /// </summary>
        public static void StoreLoggedIn(Context context, bool value)
        {
            SetPreference(context, "IsLoggedIn", value);
        }

        /// <summary>
        /// Recupera se l'utente ha alle spalle una login avvenuta con successo
        /// </summary>
        public static bool GetLoggedIn(Context context)
        {
            return GetPreference(context, "IsLoggedIn", false);
        }

        /// <summary>
        /// Memorizza l'ultimo centro loggato
        /// </summary>
        public static void StoreLastLoggedCenter(Context context, long value)
        {
            SetPreference(context, "LastLoggedCenter", value);
        }

        /// <summary>
        /// Recupera l'ultimo centro loggato
        /// </summary>
        public static long GetLastLoggedCenter(Context context)
        {
            // long.MinValue means no center has been stored yet.
            return GetPreference(context, "LastLoggedCenter", long.MinValue);
        }

        /// <summary>
        /// Memorizza se il centro, oggetto della precedente login, è stato correttamente caricato
        /// </summary>
        public static void StoreProfileLoaded(Context context, bool value)
        {
            SetPreference(context, "ProfileLoaded", value);
        }

        /// <summary>
        /// Recupera se il centro, oggetto della precedente login, è stato correttamente caricato
        /// </summary>
        public static bool GetProfileLoaded(Context context)
        {
            return GetPreference(context, "ProfileLoaded", false);
        }

        /// <summary>
        /// Memorizza il numero di tentativi di connessione effettuati verso il db in caso di fallimento della stessa
        /// </summary>
        public static void StoreDbConnectAttempts(Context context, int value)
        {
            SetPreference(context, "DbConnectAttempts", value);
        }

        /// <summary>
        /// Recupera il numero di tentativi di connessione effettuati verso il db in caso di fallimento della stessa
        /// </summary>
        public static int GetDbConnectAttempts(Context context)
        {
            // Zero when no attempts have been recorded.
            return GetPreference(context, "DbConnectAttempts", 0);
        }

        /// <summary>
        /// Memorizza la versione di App per cui siano più presenti i controlli sulle versioni db (Pragma)
        /// </summary>
        public static void StoreSwVersionOfLastPragmaCheck(Context context, string value)
        {
            SetPreference(context, "SwVersionOfLastPragmaCheck", value);
        }

        /// <summary>
        /// Recupera la versione di App per cui siano più presenti i controlli sulle versioni db (Pragma)
        /// </summary>
        public static string GetSwVersionOfLastPragmaCheck(Context context)
        {
            // An empty string means no check has been recorded yet.
            return GetPreference(context, "SwVersionOfLastPragmaCheck", string.Empty);
        }

        /// <summary>
        ///  Memorizza se la vista espansa degli eventi deve essere mostrata
        /// </summary>
        public static void StoreShowExpandedEventView(Context context, long currentCenterId, bool value)
        {
            // Stored per center, like the AutoSync key.
            SetPreference(context, "ShowExpandedEventView_" + currentCenterId, value);
        }

        /// <summary>
        /// Recupera se la vista espansa degli eventi deve essere mostrata
        /// </summary>
        public static bool GetShowExpandedEventView(Context context, long currentCenterId)
        {
            return GetPreference(context, "ShowExpandedEventView_" + currentCenterId, false);
        }
    }
}
