using System;
using ValvaRex.Workflows.Serializators;
using ValvaRex.Enums.Settings.CustomSettings;
using ValvaRex.Enums.Utils;
using System.Xml.Linq;
using System.Linq;
using TaltaTor.Core.Logging;
using TaltaTor.Core.Base;
using TaltaTor.Core.Data;
using System.Collections.Generic;

namespace TaltaTor.Core.CustomSettingsProviders
{
	/// <summary>
	/// Reads typed per-center settings from SYS22_CUSTOM_SETTINGS and caches them per instance,
	/// keyed by "&lt;setting value&gt;_&lt;idCenter&gt;". The key does not include the user, so an
	/// entry cached for one user is returned to the next until ClearCache is called.
	/// </summary>
	public abstract class CustomSettingsProvider : ICustomSettingsProvider
	{
		#region Declarations

		private const string _RootName = "sys22params";
		private const string _Version = "ver";
		private const string _VersionNumber = "1.0";

		private object __lockDictionary = new object();

		//Dizionario chiave => tipo di stima (settaggio) + idCentro 
		//valore => tipo settaggio valorizzato

		private Dictionary<string, object> _CacheCustomSettingsProvider;

		protected ILogger Logger
		{
			get
			{
				return _Logger;
			}
		}

		/// <summary>
		/// This flag is static, so once the table is found it is never checked again for any
		/// instance. A false result is retried on every call.
		/// </summary>
		private static bool _TableExists;

		private ISerializatorFactory _SerializatorFactory;
		private ILogger _Logger;

		#endregion

		#region Public Methods
		public CustomSettingsProvider(ISerializatorFactory serializatorFactory,
													   ILogger logger)
		{
			_SerializatorFactory = serializatorFactory;
			_Logger = logger;
			_CacheCustomSettingsProvider = new Dictionary<string, object>();
		}

		#endregion

		#region Implementation


		/// <summary>
		/// Recupera dal db locale utilizzando chiave e id centro per ottenere il valore.
		/// </summary>
		/// <param name="setting">Settaggio da leggere</param>
		/// <param name="idCenter">Centro</param>
		/// <returns></returns>
		protected string GetValue(String setting, long idCenter)
		{
			//Se la tabella SYS22_CUSTOM_SETTINGS non esiste non è possibile recuperare il settaggio, ritorno vuoto
			if (!_TableExists)
			{
				_TableExists = App.Instance.Db.ExistsTable("SYS22_CUSTOM_SETTINGS");
			}

			if (!_TableExists)
			{
				// An empty string makes GetSetting fail in XDocument.Parse, while
				// GetSettingOrDefault returns a new T.
				return "";
			}

			string query = " SELECT " +
						   "	TX_VALUE " +
						   " FROM " +
						   "	SYS22_CUSTOM_SETTINGS " +
						   " WHERE " +
						   "	CD_SETTING = " + setting.Q() +
						   "	AND " +
						   "	IS_ENABLED = 1 " +
						   "	AND " +
						   " ID_CENTER = " + idCenter.Q() +
						   "  and (" +
						   "  ID_US = " + App.Instance.AuthenticatedUser.CurrentUser.IdUs.Q() +
						   "   or " +
						   "    ID_US is null " +
						   "  )" +
						   " ORDER BY " +
						   "	CASE " +
						   "		WHEN ID_US is not null and ID_ROLE is not null  THEN 3" +
						   "        WHEN ID_US is not null THEN 2 " +
						   "		ELSE 0 END " +
						   "	DESC  " +
						   "  LIMIT 1 ";

			return App.Instance.Db.QueryValue<string>(query, String.Empty);
		}

		/// <summary>
		/// Restituisce il settaggio parametrizzato in base al tipo <type>T</type>.
		/// </summary>
		/// <typeparam name="T">Tipo atteso dal settaggio</typeparam>
		/// <param name="setting">Settaggio</param>
		/// <returns>Settaggio tipizzato</returns>
		public T GetSetting<T>(ValvaRex.Enums.Settings.CustomSettings.CustomSettingsTypes setting, long idCenter) where T : class
		{
			try
			{
				//Se il settaggio è in cache restituisco il valore
				String key_Setting = setting.GetValvaRexValue();
				String key = key_Setting + "_" + idCenter.ToString();

				// The cache check, the database read and the Add all happen under one lock, so two
				// threads cannot add the same key and make Add throw on a duplicate.
				lock (this.__lockDictionary)
				{
					if (_CacheCustomSettingsProvider.ContainsKey(key))
					{
						return (T)_CacheCustomSettingsProvider[key];
					}

					var result = GetValue(setting.GetValvaRexValue(), idCenter);

					T setting_type = DeserializeSetting<T>(result);

					//Aggiungo in cache il dato letto 

					this._CacheCustomSettingsProvider.Add(key, setting_type);

					//Restituisco il dato recuperato dal dizionario.
					return (T)_CacheCustomSettingsProvider[key];
				}
			}
			catch (InvalidOperationException ex)
			{
				//Se è un InvalidOperationException la devo rilanciare perch
				//potrebbero esserci delle purbe su smartmaster da sistemare
				throw ex;
			}
			catch (Exception ex)
			{
				_Logger.Write("Cannot retrieve setting value", LogType.Default, LogLevel.Silent);
				throw ex;
			}
		}

		/// <summary>
		/// Recupera le informazioni del settaggio se presenti oppure restituisce una nuova istanza di <typeparamref name="T"/>
		/// </summary>
		/// <typeparam name="T">Tipologia di settaggio.</typeparam>
		/// <param name="setting">Macrofamiglia settaggio, cercherà in chiave l'8e la stringa del macrosettaggio.</param>
		/// <returns>Settaggi di tipo <typeparamref name="T"/></returns>
		public T GetSettingOrDefault<T>(ValvaRex.Enums.Settings.CustomSettings.CustomSettingsTypes setting, long idCenter) where T : class
		{
			string key_Setting = setting.GetValvaRexValue();

			string key = key_Setting + "_" + idCenter.ToString();

			lock (this.__lockDictionary)
			{
				//Se il settaggio è in cache restituisco il valore
				if (_CacheCustomSettingsProvider.ContainsKey(key))
				{
					return (T)_CacheCustomSettingsProvider[key];
				}

				var result = GetValue(setting.GetValvaRexValue(), idCenter);

				if (!String.IsNullOrEmpty(result))
				{
					try
					{
						T setting_type = DeserializeSetting<T>(result);
						//Aggiungo in cache il dato letto 
						this._CacheCustomSettingsProvider.Add(key, setting_type);

						//Restituisco il dato recuperato dal dizionario.
						return (T)_CacheCustomSettingsProvider[key];
					}
					catch (InvalidOperationException ex)
					{
						//Se è un InvalidOperationException la devo rilanciare perch
						//potrebbero esserci delle purbe su smartmaster da sistemare
						throw ex;
					}
					catch (Exception ex)
					{
						_Logger.Write("Cannot retrieve setting value", LogType.Default, LogLevel.Silent);
						throw ex;
					}
				}

				// A missing or empty value is not cached, so every call queries the database again
				// and returns a new instance.
				return Activator.CreateInstance<T>();
			}
		}

		/// <summary>
		/// Restituisce il settaggio parametrizzato in base al tipo <type>T</type> oppure null se il settaggio non è presente.
		/// </summary>
		/// <typeparam name="T">Tipo atteso dal settaggio</typeparam>
		/// <param name="setting">Settaggio</param>
		/// <returns>Settaggio tipizzato</returns>
		public T GetSettingOrDefault<T>(ValvaRex.Enums.Settings.CustomSettings.CustomSettingsTypes setting) where T : class
		{
			return this.GetSettingOrDefault<T>(setting, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter);
		}

		public T GetSetting<T>(ValvaRex.Enums.Settings.CustomSettings.CustomSettingsTypes setting) where T : class
		{
			return this.GetSetting<T>(setting, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter);
		}

		/// <summary>
		/// Clears the cache.
		/// </summary>
		public void ClearCache()
		{
			lock (this.__lockDictionary)
			{
				this._CacheCustomSettingsProvider.Clear();
			}
		}
		private T DeserializeSetting<T>(string customSettingProviderValue) where T : class
		{
			XDocument setting_xml = XDocument.Parse(customSettingProviderValue);
			// A document with no root element is not possible here, because XDocument.Parse
			// rejects it.
			var root = setting_xml.Elements().FirstOrDefault();
			var root_attributes = root.Attributes().FirstOrDefault(a => a.Name == _Version);
			// This checks for any attribute whose value is "1.0", not for the value of "ver"
			// itself. A root with ver="2.0" and another attribute equal to "1.0" still passes.
			var root_attributes_value = root.Attributes().FirstOrDefault(a => a.Value == _VersionNumber);
			if (root_attributes != null && root_attributes_value != null)
			{
				//Version Ok
				try
				{
					// The payload is the first descendant not named sys22params. The root itself
					// is not a descendant, so this is normally its first child element.
					XElement xml_serializatore = setting_xml.Descendants().FirstOrDefault(e => e.Name != _RootName);
					return this._SerializatorFactory.GetSerializator<T>(SerializatorType.Xml).Deserialize(xml_serializatore.ToString());
				}
				catch (Exception ex)
				{
					// Every deserialization fault is turned into InvalidOperationException, which
					// the callers rethrow without logging.
					throw new InvalidOperationException("Cannot deserialize setting", ex);
				}
			}

			throw new InvalidOperationException("Cannot deserialize setting");
		}
		#endregion
	}
}
