using System;
using System.Threading.Tasks;

namespace Utils
{
	public static class Tasks
	{
		/// <summary>
		/// Runs the action on the thread pool without awaiting it; exceptions are written to the console.
		/// </summary>
		public static void RunVoid(Action action) => RunVoid(0, action);

		public static void RunVoid(int delayMilliseconds, Action action)
		{
			Task.Run(async () =>
			{
				try
				{
					if (delayMilliseconds > 0)
						await Task.Delay(delayMilliseconds);
					action();
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
				}
			});
		}
	}
}
