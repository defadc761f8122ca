/*
 * Both tests drive the daemon's window inside the test process, and Pump keeps the Windows Forms
 * message loop turning while they wait. The first test writes a config that points at a temporary
 * game folder and loads the settings from it. It then shows the window and checks the log box and
 * the server-state label as the process manager starts and kills the game. The second test answers
 * the configuration dialog from a timer.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Globals;
using Xunit;

namespace Tests
{
	/// <summary>The daemon's Windows Forms window, in this process (it needs a display: the tests run under xvfb-run).</summary>
	public class WindowTests
	{
		/// <summary>
		/// Calls DoEvents every 50 ms until Until is true or the time is up; a timeout does not
		/// fail here, it leaves the next Assert to report it.
		/// </summary>
		static void Pump(int Milliseconds, Func<bool> Until)
		{
			for(DateTime end = DateTime.Now.AddMilliseconds(Milliseconds); DateTime.Now < end && !Until(); System.Threading.Thread.Sleep(50))
				Application.DoEvents();
		}

		[Fact]
		public void WindowShowsTheLogAndWhetherTheGameServerRuns()
		{
			string root = LorlaLio.BF2.Server.Util.Path.RootPath;
			using(GameFolder game = new GameFolder())
			try
			{
				dsdDaemonInfo config = new dsdDaemonInfo();
				config.DaemonInfo.AddDaemonInfoRow(1, "default", false, "127.0.0.1", "4712", game.Folder, "start.sh", "", "bf2142", false, false, "", 64);
				// The config is written before loading settings, so the settings and the process
				// manager pick up this game folder.
				config.WriteXml(root + "config.xml");
				Settings.LoadSettings(false);
				LorlaLio.BF2.Server.Globals.AutoAdmin.LoadAutoAdmin();
				LorlaLio.BF2.Server.Globals.ProcessManager.Filename = Settings.BF2ServerExec;
				LorlaLio.BF2.Server.Globals.ProcessManager.WorkingFolder = Settings.BF2ServerFolder;

				Settings.InitWinCfg();
				WinConfig window = Settings.WinCfg;
				window.Show();
				// Lets WriteLog reach the window's text box; the finally block turns it off again.
				LorlaLio.BF2.Server.Globals.Log.LogToScreen = true;
				LorlaLio.BF2.Server.Globals.Log.WriteLog("", "hello window");
				Assert.Contains("hello window", window.Controls.OfType<TextBox>().First().Text);

				Label state = window.Controls.OfType<Label>().First();
				window.StartupWatcher();
				LorlaLio.BF2.Server.Globals.ProcessManager.Start();
				Pump(5000, () => state.Text.EndsWith("running"));
				Assert.Equal("Game server: running", state.Text);
				LorlaLio.BF2.Server.Globals.ProcessManager.Kill();
				Pump(5000, () => state.Text.EndsWith("stopped"));
				Assert.Equal("Game server: stopped", state.Text);
				window.Close();
			}
			finally
			{
				LorlaLio.BF2.Server.Globals.Log.LogToScreen = false;
				// Removes what the test leaves in the root path, including the pid file.
				foreach(string file in new[] { "config.xml", "default.profile", "autoadmin.xml", "bf2.pid" })
					File.Delete(root + file);
			}
		}

		[Fact]
		public void ConfigurationDialogChecksAndFillsTheDaemonSettings()
		{
			dsdDaemonInfo.DaemonInfoRow row = new dsdDaemonInfo().DaemonInfo.NewDaemonInfoRow();
			row.GameFolder = "/no/such/folder/";
			row.GameExec = "start.sh";
			row.GameExecArgs = "";
			row.DaemonIP = "0.0.0.0";
			row.DaemonPort = "4712";
			// Goes four folders up from the build output to reach stubs.
			string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
			string refusal = null;

			// A Windows Forms timer ticks on the UI thread, so it can work the modal dialog while
			// ConfigServer blocks.
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text == "bf2ccd configuration");
				if(dialog == null) return;
				TextBox[] fields = dialog.Controls.OfType<TextBox>().ToArray();
				Button ok = dialog.Controls.OfType<Button>().First(b => b.Text == "OK");
				// The first tick clicks OK with the missing folder and keeps the refusal from the
				// last label, then fixes the folder and port fields. The second tick clicks OK
				// again.
				if(refusal == null)
				{
					ok.PerformClick();
					refusal = dialog.Controls.OfType<Label>().Last().Text;
					fields[0].Text = stubs;
					fields[4].Text = "14712";
				}
				else
				{
					timer.Stop();
					ok.PerformClick();
				}
			};
			timer.Start();
			Assert.True(new WinConfig().ConfigServer(row));
			Assert.Contains("does not exist", refusal);
			// The folder comes back with a trailing slash added, so ".../stubs" becomes
			// ".../stubs/".
			Assert.Equal(stubs + "/", row.GameFolder);
			Assert.Equal("14712", row.DaemonPort);
		}
	}
}
