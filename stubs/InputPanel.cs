// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the Pocket PC's soft keyboard.
// There is no soft keyboard here: the panel keeps its Enabled state, raises EnabledChanged when
// that changes, and reports the desktop that the device leaves visible: the screen less its
// navigation bar at the top and its menu bar at the bottom, and less the keyboard while it is up.
using System;
using System.Drawing;

namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		const int NavigationBarHeight = 26;
		const int MenuBarHeight = 26;
		const int KeyboardHeight = 80;

		private bool enabled;

		public event EventHandler EnabledChanged;

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (enabled == value) return;
				enabled = value;
				if (EnabledChanged != null) EnabledChanged(this, EventArgs.Empty);
			}
		}

		public Rectangle VisibleDesktop
		{
			get
			{
				Rectangle screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
				int height = screen.Height - NavigationBarHeight - MenuBarHeight - (enabled ? KeyboardHeight : 0);
				return new Rectangle(screen.X, screen.Y + NavigationBarHeight, screen.Width, height);
			}
		}
	}
}
