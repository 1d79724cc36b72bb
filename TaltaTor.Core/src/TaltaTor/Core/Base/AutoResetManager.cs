/*
 * Signals through SoftResetNeeded when the application should soft-reset, either once a given time
 * of day has passed or after it has run for a given span. The configuration string picks the mode,
 * a ThTimer with a five-second interval is enabled only while a mode is active, and each tick
 * compares the time with lastStartUp.
 */
using TaltaTor.Core.Utils;
using System;

namespace TaltaTor.Core.Base
{
	public class AutoResetManager
	{
		public enum ResetMode
		{
			D_Disabled = 0,
			H_AtSpecifiedHour = 1,
			R_AfterRunningTime = 2
		}

		public delegate void SoftResetNeededEventHandler(AutoResetManager sender);

		private ThTimer tmr;
		private TimeSpan checkEvery = TimeSpan.FromSeconds(5);
		private TimeSpan m_resetAfter = TimeSpan.FromHours(20);
		private TimeSpan m_resetHour = new TimeSpan(1, 0, 0);
		private DateTime lastStartUp;
		private AutoResetManager.ResetMode m_Mode;
		private bool m_Elapsed;

		public event AutoResetManager.SoftResetNeededEventHandler SoftResetNeeded;

		public AutoResetManager() : this("D")
		{
		}

		public AutoResetManager(string sConfig)
		{
			this.lastStartUp = DateTime.Now;
			this.m_Elapsed = false;
			this.tmr = new ThTimer();
			this.tmr.Interval = this.checkEvery;
			this.tmr.Tick += new ThTimer.TickEventHandler(this.tmr_Tick);
			this.Configure(sConfig);
		}

		~AutoResetManager()
		{
			this.tmr.Tick -= new ThTimer.TickEventHandler(this.tmr_Tick);
			this.tmr.Dispose();
			this.tmr = null;
		}

		public bool Enabled
		{
			get
			{
				return this.tmr.Enabled;
			}
		}

		public AutoResetManager.ResetMode Mode
		{
			get
			{
				return this.m_Mode;
			}
		}

		public TimeSpan ResetAfter
		{
			get
			{
				return this.m_resetAfter;
			}
		}

		public TimeSpan ResetHour
		{
			get
			{
				return this.m_resetHour;
			}
		}

		public void Reset()
		{
			this.m_Elapsed = false;
			this.lastStartUp = DateTime.Now;
		}

		/// <summary>
		/// Expects a mode letter then two digits of hours and two of minutes: "H0130" resets at
		/// 01:30, "R2000" after 20 hours of running, anything else disables the timer. A null,
		/// empty or too short string, or non-numeric digits, throws inside the try and also
		/// disables it. lastStartUp is not touched.
		/// </summary>
		public void Configure(string sConfig)
		{
			try
			{
				int hours, minutes;
				switch (sConfig.Substring(0, 1))
				{
				case "H":
					hours = int.Parse(sConfig.Substring(1, 2));
					minutes = int.Parse(sConfig.Substring(3, 2));
					this.m_resetHour = new TimeSpan(hours, minutes, 0);
					this.m_Mode = AutoResetManager.ResetMode.H_AtSpecifiedHour;
					this.tmr.Enabled = true;
					break;
				case "R":
					hours = int.Parse(sConfig.Substring(1, 2));
					minutes = int.Parse(sConfig.Substring(3, 2));
					this.m_resetAfter = new TimeSpan(hours, minutes, 0);
					this.m_Mode = AutoResetManager.ResetMode.R_AfterRunningTime;
					this.tmr.Enabled = true;
					break;
				default:
					this.m_Mode = AutoResetManager.ResetMode.D_Disabled;
					this.tmr.Enabled = false;
					break;
				}
			}
			catch (Exception)
			{
				this.m_Mode = AutoResetManager.ResetMode.D_Disabled;
				this.tmr.Enabled = false;
			}
		}

		private void tmr_Tick()
		{
			// Once elapsed, the event repeats on each tick without rechecking the time, until
			// Reset clears the flag.
			if (this.m_Elapsed)
			{
				this.OnSoftResetNeeded();
				return;
			}
			bool resetNeeded = false;
			switch (this.Mode)
			{
			case AutoResetManager.ResetMode.H_AtSpecifiedHour:
			{
				DateTime now = DateTime.Now;
				TimeSpan startTime = new TimeSpan(this.lastStartUp.Hour, this.lastStartUp.Minute, this.lastStartUp.Second);
				DateTime resetTime = new DateTime(this.lastStartUp.Year, this.lastStartUp.Month, this.lastStartUp.Day).Add(this.m_resetHour);
				// Example: started at 14:00 with a reset hour of 01:30, the start is later, so the
				// reset is due at 01:30 the next day; started at 00:45 it is due at 01:30 the same
				// day.
				if (TimeSpan.Compare(startTime, this.m_resetHour) > 0)
				{
					resetTime = resetTime.AddDays(1.0);
				}
				resetNeeded = (DateTime.Compare(now, resetTime) > 0);
				break;
			}
			case AutoResetManager.ResetMode.R_AfterRunningTime:
				resetNeeded = (DateTime.Now > this.lastStartUp.Add(this.m_resetAfter));
				break;
			}
			if (resetNeeded)
			{
				this.m_Elapsed = true;
				this.OnSoftResetNeeded();
			}
		}

		protected void OnSoftResetNeeded()
		{
			if (this.SoftResetNeeded != null)
			{
				this.SoftResetNeeded(this);
			}
		}
	}
}
