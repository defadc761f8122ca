using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server.Globals
{
	/// <summary>
	/// The daemon's window where Windows Forms are the way to talk to it: the log, the configuration
	/// dialog (the console questions of Settings.ConfigServer) and whether the game server runs.
	/// </summary>
	public class WinConfig : Form
	{
		private TextBox _log = new TextBox();
		private Label _status = new Label();

		public WinConfig()
		{
			Text = "bf2ccd";
			Width = 700;
			Height = 450;
			_log.Multiline = true;
			_log.ReadOnly = true;
			_log.ScrollBars = ScrollBars.Vertical;
			_log.Dock = DockStyle.Fill;
			_status.Dock = DockStyle.Bottom;
			_status.Text = "Game server: stopped";
			Controls.Add(_log);
			Controls.Add(_status);
		}

		/// <summary>
		/// Shows the window until it is closed, the daemon starting in the background once it is up.
		/// </summary>
		public void ShowProcessDialog()
		{
			Shown += delegate
			{
				Thread tInit = new Thread(new ThreadStart(Init.RunInit));
				tInit.IsBackground = true;
				tInit.Start();
			};
			Application.Run(this);
		}

		/// <summary>
		/// Adds a line to the window's log.
		/// </summary>
		public void WriteLine(string Text)
		{
			if (IsHandleCreated && InvokeRequired)
				BeginInvoke(new Action<string>(WriteLine), Text);
			else
				_log.AppendText(Text + Environment.NewLine);
		}

		/// <summary>
		/// Shows in the window, every second, whether the game server runs.
		/// </summary>
		public void StartupWatcher()
		{
			Thread tWatch = new Thread(new ThreadStart(delegate
			{
				while (!IsDisposed)
				{
					string text = "Game server: " + (ProcessManager.IsRunning() ? "running" : "stopped");
					if (IsHandleCreated)
						BeginInvoke(new Action(delegate { _status.Text = text; }));
					Thread.Sleep(1000);
				}
			}));
			tWatch.IsBackground = true;
			tWatch.Start();
		}

		/// <summary>
		/// Asks for the daemon's settings in a dialog, with the checks of the console questions.
		/// </summary>
		/// <returns>True when the dialog was closed with OK</returns>
		public bool ConfigServer(dsdDaemonInfo.DaemonInfoRow dr)
		{
			Form dialog = new Form();
			dialog.Text = "bf2ccd configuration";
			dialog.Width = 520;
			dialog.Height = 350;
			TextBox folder = AddField(dialog, 0, "Root game folder", dr.GameFolder, false);
			TextBox exec = AddField(dialog, 1, "Game executable", dr.GameExec, false);
			TextBox args = AddField(dialog, 2, "Game executable arguments", dr.GameExecArgs, false);
			TextBox ip = AddField(dialog, 3, "Daemon listen IP", dr.DaemonIP, false);
			TextBox port = AddField(dialog, 4, "Daemon listen port", dr.DaemonPort, false);
			TextBox pass = AddField(dialog, 5, "Admin password (blank to skip)", "", true);
			TextBox confirm = AddField(dialog, 6, "Confirm password", "", true);
			Button ok = new Button();
			ok.Text = "OK";
			ok.Top = 250;
			ok.Left = 330;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.Top = 250;
			cancel.Left = 415;
			cancel.DialogResult = DialogResult.Cancel;
			Label errorText = new Label();
			errorText.Top = 285;
			errorText.Left = 10;
			errorText.Width = 490;
			dialog.Controls.Add(ok);
			dialog.Controls.Add(cancel);
			dialog.Controls.Add(errorText);
			dialog.AcceptButton = ok;
			dialog.CancelButton = cancel;

			ok.Click += delegate
			{
				string gameFolder = folder.Text;
				if (!gameFolder.EndsWith(Convert.ToString(Path.DirectorySeparatorChar)))
					gameFolder = gameFolder + Path.DirectorySeparatorChar;
				string error = null;
				IPAddress address;
				short portNumber;
				if (!Directory.Exists(gameFolder))
					error = "Path " + gameFolder + " does not exist.";
				else if (!File.Exists(gameFolder + exec.Text))
					error = "File " + gameFolder + exec.Text + " does not exist.";
				else if (!IPAddress.TryParse(ip.Text, out address))
					error = "IP address " + ip.Text + " is invalid.";
				else if (!short.TryParse(port.Text, out portNumber))
					error = "Port " + port.Text + " is invalid.";
				else if (pass.Text != confirm.Text)
					error = "Passwords do not match";
				errorText.Text = error == null ? "" : " * ERROR * " + error;
				if (error != null)
					return;
				dr.GameFolder = gameFolder;
				dr.GameExec = exec.Text;
				dr.GameExecArgs = args.Text;
				dr.DaemonIP = ip.Text;
				dr.DaemonPort = port.Text;
				if (pass.Text != "")
				{
					dsdUsers dsUsers = Users.GetUsers();
					dsUsers.Tables["Users"].Select("Username='admin'")[0]["Password"] = Util.Password.GenerateMD5Hash(pass.Text);
					dsUsers.AcceptChanges();
					Users.Merge(dsUsers);
				}
				dialog.DialogResult = DialogResult.OK;
			};
			return dialog.ShowDialog() == DialogResult.OK;
		}

		private static TextBox AddField(Form dialog, int row, string label, string value, bool secret)
		{
			Label l = new Label();
			l.Text = label;
			l.Top = 12 + row * 33;
			l.Left = 10;
			l.Width = 200;
			TextBox t = new TextBox();
			t.Text = value;
			t.Top = 10 + row * 33;
			t.Left = 215;
			t.Width = 280;
			t.UseSystemPasswordChar = secret;
			dialog.Controls.Add(l);
			dialog.Controls.Add(t);
			return t;
		}
	}
}
