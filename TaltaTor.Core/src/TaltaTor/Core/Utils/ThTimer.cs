/*
 * Wraps a System.Threading.Timer that is created stopped and raises the Tick event on a
 * thread-pool thread. Setting Enabled or Interval reconfigures the timer through SetupTimer. Any
 * exception from a handler is logged instead of escaping.
 */
using System;
using System.Threading;
using TaltaTor.Core.Base;
using TaltaTor.Core.Logging;

namespace TaltaTor.Core.Utils
{
	public class ThTimer : IDisposable
	{
		// Delegates
		public delegate void TickEventHandler();

		// Событие
		public event TickEventHandler Tick;

		// Таймер
		private Timer m_tmr;
		private TimeSpan m_Interval;
		private bool m_Enabled;
		private bool m_Closed;

		public ThTimer()
		{
			TimerCallback tc = TimerTick;
			// Both due time and period are Infinite, so nothing fires until Enabled becomes true.
			m_tmr = new Timer(tc, this, Timeout.Infinite, Timeout.Infinite);
		}

		~ThTimer()
		{
			Close();
		}

		public void Dispose()
		{
			Close();
		}

		private void Close()
		{
			// This guard makes Dispose and the finalizer idempotent: a second call does nothing.
			if (m_Closed)
			    return;

			try
			{
				m_Closed = true;
				m_tmr.Dispose();
			}
			catch (Exception)
			{
			}
		}

		#region ThTimer Methods and Properties

		/// <summary>
		/// Интервал генерации события Tick
		/// </summary>
		public TimeSpan Interval
		{
			get
			{
				return m_Interval;
			}
			set
			{
				// Unchanged values are skipped so the countdown is not reset. A new value restarts
				// it: with the timer enabled, changing 5 s to 10 s schedules the next tick 10 s
				// from now.
				if (m_Interval.Equals(value))
					return;

				m_Interval = value;
				SetupTimer();
			}
		}

		/// <summary>
		/// Признак активности таймера
		/// </summary>
		public bool Enabled
		{
			get
			{
				return m_Enabled;
			}
			set
			{
				if (m_Enabled == value)
					return;

				m_Enabled = value;
				SetupTimer();
			}
		}

		private void SetupTimer()
		{
			if (m_Enabled)
				m_tmr.Change(m_Interval, m_Interval);
			else
				m_tmr.Change(Timeout.Infinite, Timeout.Infinite);
		}

		private void TimerTick(object state)
		{
			try
			{
				if (Tick != null)
					Tick();
			}
			catch (Exception ex)
			{
				App.Instance.Logger.Write("ThTimer.TimerTick: " + ex.ToString(), LogType.Default, LogLevel.Silent);
			}
		}
		#endregion
	}
}
