/*
 * Stores six ON/OFF time pairs for one day of a timer schedule.
 */
using System;

namespace LanriDor
{
	public class TTimerScheduleDay
	{
		public DateTime Timer1_ON;
		public DateTime Timer1_OFF;

		public DateTime Timer2_ON;
		public DateTime Timer2_OFF;

		public DateTime Timer3_ON;
		public DateTime Timer3_OFF;

		public DateTime Timer4_ON;
		public DateTime Timer4_OFF;

		public DateTime Timer5_ON;
		public DateTime Timer5_OFF;

		public DateTime Timer6_ON;
		public DateTime Timer6_OFF;

		/// <summary>
		/// Every pair starts with both times at midnight of the same fixed date, so ON equals OFF
		/// for each of the six timers until they are set.
		/// </summary>
		public TTimerScheduleDay()
		{
			Timer1_ON = new DateTime(1976, 1, 1, 0, 0, 0);
			Timer1_OFF = new DateTime(1976, 1, 1, 0, 0, 0);

			Timer2_ON = new DateTime(1976, 1, 1, 0, 0, 0);
			Timer2_OFF = new DateTime(1976, 1, 1, 0, 0, 0);

			Timer3_ON = new DateTime(1976, 1, 1, 0, 0, 0);
			Timer3_OFF = new DateTime(1976, 1, 1, 0, 0, 0);

			Timer4_ON = new DateTime(1976, 1, 1, 0, 0, 0);
			Timer4_OFF = new DateTime(1976, 1, 1, 0, 0, 0);

			Timer5_ON = new DateTime(1976, 1, 1, 0, 0, 0);
			Timer5_OFF = new DateTime(1976, 1, 1, 0, 0, 0);

			Timer6_ON = new DateTime(1976, 1, 1, 0, 0, 0);
			Timer6_OFF = new DateTime(1976, 1, 1, 0, 0, 0);
		}
	}
}
