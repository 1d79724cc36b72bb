/*
 * Exposes typed application settings, most read straight through the base provider's
 * GetSettingOrDefault. GPS settings first look up a raw value stored for the authenticated user's
 * current center. That value is a pipe-separated mode and validity-seconds string; when it is
 * missing, empty or wrapped in angle brackets, the default GPS settings are returned instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaTor.Core.Base;
using TaltaTor.Core.Logging;
using ValvaRex.Workflows.Serializators;
using ValvaRex.Enums.Settings.CustomSettings;
using CustomSettingValues = ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;
using ValvaRex.Enums.Utils;

namespace TaltaTor.Core.CustomSettingsProviders
{
	public class ApplicationCustomSettingsProvider : CustomSettingsProvider, IApplicationCustomSettingsProvider
	{
		public ApplicationCustomSettingsProvider(ISerializatorFactory serializatorFactory, ILogger logger) : base(serializatorFactory, logger)
		{
		}

		public GPSSettings GpsSettings
		{
			get
			{
				string centerSettings =
					this.GetValue(CustomSettingsTypes.PdaGpsMode.GetValvaRexValue(),
						App.Instance.AuthenticatedUser.CurrentCenter.IdCenter);
				// An empty value, or one enclosed in angle brackets such as "<x>", counts as not
				// set for this center.
				if (String.IsNullOrEmpty(centerSettings) || (centerSettings.StartsWith("<") && centerSettings.EndsWith(">"))) //not set, getting default
				{
					return this.GetSettingOrDefault<GPSSettings>(CustomSettingsTypes.PdaGpsMode);
				}

				GPSSettings retVal = new GPSSettings();
				// The expected layout is "mode|seconds": for "M|30", the mode is read from "M" and
				// the validity becomes 30. Any fields after the second are ignored.
				List<string> retValStrings = centerSettings.Split('|').ToList();

				if (retValStrings.Count > 0)
				{
					retVal.GpsMode = retValStrings[0].AsValvaRexValueOrDefault<CustomSettingValues.PdaGpsMode>();

					if (retValStrings.Count > 1)
					{
						int positionValiditySeconds = 0;
						// A non-numeric second field leaves PositionValiditySeconds at whatever a
						// new GPSSettings holds, while the parsed mode is still kept.
						if (int.TryParse(retValStrings[1], out positionValiditySeconds))
						{
							retVal.PositionValiditySeconds = positionValiditySeconds;
						}
					}
				}

				return retVal;
			}
		}

		public DocumentsVisibility DocumentsVisibility
		{
			get
			{
				return this.GetSettingOrDefault<DocumentsVisibility>(CustomSettingsTypes.UserCenterDocumentsVisibility);
			}
		}

		/// <summary>
		/// These settings have no per-center override and always come from the base default lookup.
		/// </summary>
		public SyncSettings SyncSettings
		{
			get { return this.GetSettingOrDefault<SyncSettings>(CustomSettingsTypes.PdaSyncSettings); }
		}
		public DeviceMenuSettings DeviceMenuSettings
		{
			get { return this.GetSettingOrDefault<DeviceMenuSettings>(CustomSettingsTypes.DeviceMenuSettings); }
		}
		public DeviceAgendaSettings DeviceAgendaSettings
		{
			get { return this.GetSettingOrDefault<DeviceAgendaSettings>(CustomSettingsTypes.DeviceAgendaSettings); }
		}
		public DeviceInstancesSettings DeviceInstancesSettings
		{
			get { return this.GetSettingOrDefault<DeviceInstancesSettings>(CustomSettingsTypes.DeviceInstancesSettings); }
		}
		public AdvancedDataDownloadSettings AdvancedDataDownloadSettings
		{
			get { return this.GetSettingOrDefault<AdvancedDataDownloadSettings>(CustomSettingsTypes.AdvancedDataDownloadSettings); }
		}
	}
}
