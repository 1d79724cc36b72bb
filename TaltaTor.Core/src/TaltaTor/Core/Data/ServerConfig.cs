using System;
using System.Collections;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;


namespace TaltaTor.Core.Data
{
    /// <summary>
    /// Contains server-side configuration values that are important for the client
    /// Geo Work Timeline Server defines in this way the number of hours that confirmed events are valid
    /// even if their associated instance has been already closed, etc
    /// </summary>
    public class ServerConfig
    {
        /// <summary>
        /// Cache of SYS01_CONFIG values keyed by upper-cased setting name; created lazily on first
        /// lookup and never cleared here, so a value read once stays fixed for the process
        /// lifetime.
        /// </summary>
        static public Hashtable m_CachedSYS01_CONFIG;

        static public string GetSetting(string setting)
        {
            if(m_CachedSYS01_CONFIG == null)
                m_CachedSYS01_CONFIG = new Hashtable();

            // Null becomes the empty key and names are upper-cased, so "pda_sync_time" and
            // "PDA_SYNC_TIME" share one cache entry and one query.
            setting = (setting ?? "").ToUpper();
            string settingValue = (string) m_CachedSYS01_CONFIG[setting];
            // The key check rather than a null check decides a hit, so a setting cached as "" is
            // not queried again.
            if (m_CachedSYS01_CONFIG.ContainsKey(setting))
            {
                return settingValue;
            }
            else
            {
                string SQL = "SELECT TX_VALUE FROM SYS01_CONFIG WHERE CD_CONFIG = " + QueryFormatUtility.Q(setting);
                // A missing row or a NULL value is cached as "", which makes GetIntSetting throw
                // for it on every call.
                settingValue = (App.Instance.Db.QueryValue<string>(SQL, string.Empty) ?? "");
                // Add throws on a duplicate key, so two threads missing the same setting at once
                // can collide here.
                m_CachedSYS01_CONFIG.Add(setting, settingValue);
                return settingValue;
            }
        }

        static public int GetIntSetting(string setting)
        {
            string value = GetSetting(setting);
            try
            {
                // Any non-integer, including "" for an absent setting, is turned into a
                // GenericException with code $000 000 000 117.
                return Int32.Parse(value);
            }
            catch (Exception)
            {
                // CD_CONFIG $000 000 000 117 Error processing data downloaded from server
                throw new GenericException("Error in configuration: " + setting + "=" + value, "$000 000 000 117");
            }            
        }

        static public bool GetBoolSetting(string setting)
        {
            string value = GetSetting(setting);
            try
            {
                // Only the exact string "1" is true; "true", " 1" or "" are false.
                return value == "1";
            }
            catch (Exception)
            {
                // CD_CONFIG $000 000 000 117 Error processing data downloaded from server
                throw new GenericException("Error in configuration: " + setting + "=" + value, "$000 000 000 117");
            }
        }

        static public TimeSpan PdaPwLock
        {
            // Stored in minutes: a value of 15 gives a 00:15:00 lock span.
            get { return TimeSpan.FromMinutes((double) GetIntSetting("PDA_PW_LOCK")); }
        }
        static public TimeSpan PdaSyncTime
        {
            get { return TimeSpan.FromMinutes((double) GetIntSetting("PDA_SYNC_TIME")); }
        }
        static public string AutoResetConfiguration
        {
            get { return GetSetting("PDA_AUTO_RESET"); }
        }
        static public int EventsMaxPdaDays
        {
            get { return GetIntSetting("EVENTS_MAX_PDA_DAYS"); }
        }        
        static public int EventsMinPdaDays
        {
            get { return GetIntSetting("EVENTS_MIN_PDA_DAYS"); }
        }

        /// <summary>
        /// When we are in “Trial” mode , maximum number of instances  that can be created “offline”
        /// </summary>
        static public int TrialMaxInstances
        {
            get { return GetIntSetting("TRIAL_NR_MAX_INSTANCES"); }
        }

        /// <summary>
        /// Whether to enable detailed traceing log
        /// </summary>
        static public bool AdvancedLog
        {
            get { return GetBoolSetting("PDA_ENABLE_ADVANCED_LOG"); }
        }        
        
    }
}
