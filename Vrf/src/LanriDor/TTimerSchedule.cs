/*
 * Groups one TTimerScheduleDay per weekday, Sunday through Saturday; the constructor creates all
 * seven, so a new schedule never has a null day.
 */
namespace LanriDor
{
	public class TTimerSchedule
	{
		public TTimerScheduleDay sunday;
		public TTimerScheduleDay monday;
		public TTimerScheduleDay tuesday;
		public TTimerScheduleDay wednesday;
		public TTimerScheduleDay thursday;
		public TTimerScheduleDay friday;
		public TTimerScheduleDay saturday;

		public TTimerSchedule()
		{
			sunday = new TTimerScheduleDay();
			monday = new TTimerScheduleDay();
			tuesday = new TTimerScheduleDay();
			wednesday = new TTimerScheduleDay();
			thursday = new TTimerScheduleDay();
			friday = new TTimerScheduleDay();
			saturday = new TTimerScheduleDay();

		}
	}
}
