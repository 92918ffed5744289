// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the Pocket PC's soft keyboard.
// There is no soft keyboard here: the panel only keeps its Enabled state, raises EnabledChanged
// when that changes, and reports the whole primary screen as the desktop it leaves visible.
using System;
using System.Drawing;

namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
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
			get { return System.Windows.Forms.Screen.PrimaryScreen.WorkingArea; }
		}
	}
}
