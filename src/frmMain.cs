using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeFen
{
	/// <summary>
	/// The main window: its menu opens the parts of the program.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuTools;
		private System.Windows.Forms.MenuItem menuOptions;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.MenuItem menuAbout;

		public frmMain()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuTools = new System.Windows.Forms.MenuItem();
			this.menuOptions = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuAbout = new System.Windows.Forms.MenuItem();
			//
			// mainMenu1
			//
			this.mainMenu1.MenuItems.Add(this.menuTools);
			this.mainMenu1.MenuItems.Add(this.menuHelp);
			//
			// menuTools
			//
			this.menuTools.MenuItems.Add(this.menuOptions);
			this.menuTools.Text = "Tools";
			//
			// menuOptions
			//
			this.menuOptions.Text = "Options";
			this.menuOptions.Click += new System.EventHandler(this.menuOptions_Click);
			//
			// menuHelp
			//
			this.menuHelp.MenuItems.Add(this.menuAbout);
			this.menuHelp.Text = "Help";
			//
			// menuAbout
			//
			this.menuAbout.Text = "About";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			//
			// frmMain
			//
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu1;
			this.Text = "Personal Data Safe";
		}
		#endregion

		private void menuOptions_Click(object sender, System.EventArgs e)
		{
			frmOptions	temp	=	new frmOptions();
			temp.Show();
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			if (Program.GetRegistration("Registered") == "True")
				new Register1(Program.GetRegistration("OwerName"), Program.GetRegistration("Code")).Show();
			else
				new Register(Program.TrialDaysLeft().ToString()).Show();
		}
	}
}
