/*
 * Null-tolerant wrappers over IProgressListener. A null listener reads as not canceled and every
 * call on it is skipped. Start, Progress and Stop are also skipped once IsParentDisposed is true.
 */
namespace Vrf
{
	public static class ProgressListenerExtensions
	{
		public static bool GetIsCanceled(this IProgressListener progressListener)
		{
			return
				progressListener != null &&
				progressListener.IsCanceled;
		}

		public static void DoStart(this IProgressListener progressListener, uint unitsTotal)
		{
			if (progressListener == null) return;
			if (progressListener.IsParentDisposed) return;
			progressListener.Start(unitsTotal);
		}

		public static void DoProgress(this IProgressListener progressListener, uint units)
		{
			if (progressListener == null) return;
			if (progressListener.IsParentDisposed) return;
			progressListener.Progress(units);
		}

		public static void SetLine3(this IProgressListener progressListener, string line3)
		{
			if (progressListener == null) return;
			// Line3 is set even when IsParentDisposed is true.
			progressListener.Line3 = line3;
		}

		public static void DoStop(this IProgressListener progressListener)
		{
			if (progressListener == null) return;
			if (progressListener.IsParentDisposed) return;
			progressListener.Stop();
		}
	}
}
