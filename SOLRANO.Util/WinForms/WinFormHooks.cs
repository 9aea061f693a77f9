using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRANO.Util.WinForms
{
	public static class WinFormHooks
	{
		const int BCM_SETSHIELD = 0x160C;

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Puts the UAC shield on the button. Only Windows has it; elsewhere nothing changes.
		/// </summary>
		public static void EnableSelfElevateIcon(Button button)
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				return;

			button.FlatStyle = FlatStyle.System;
			SendMessage(button.Handle, BCM_SETSHIELD, IntPtr.Zero, new IntPtr(1));
		}
	}
}
