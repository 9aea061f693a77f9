using System;
using System.Threading;
using System.Windows.Forms;

namespace Alrolio.Tests
{
	/// <summary>
	/// Gives the test thread a WinForms message loop for the time of a test, so the completions of
	/// the ...Async calls arrive on it, and closes every message box it shows, counting them.
	/// </summary>
	sealed class WinFormsThread : IDisposable
	{
		readonly SynchronizationContext _previous = SynchronizationContext.Current;
		readonly System.Windows.Forms.Timer _closer = new System.Windows.Forms.Timer { Interval = 50 };
		public int MessageBoxes;

		public WinFormsThread()
		{
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			_closer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms)
					if (form.GetType().Name.Contains("MessageBox"))
					{
						MessageBoxes++;
						form.Close();
						return;
					}
			};
			_closer.Start();
		}

		/// <summary>Runs the message loop until done, or fails after 30 seconds.</summary>
		public void PumpUntil(Func<bool> done)
		{
			var end = DateTime.Now.AddSeconds(30);
			while (!done())
			{
				if (DateTime.Now > end)
					throw new TimeoutException();
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public void Dispose()
		{
			_closer.Dispose();
			SynchronizationContext.SetSynchronizationContext(_previous);
		}
	}
}
