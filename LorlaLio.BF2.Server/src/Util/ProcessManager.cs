using System;
using System.IO;
using System.Diagnostics;

namespace LorlaLio.BF2.Server.Util
{
	/// <summary>
	/// This class handles naming, running and closing a Win32 process.
	/// </summary>
	public class ProcessManager
	{
		private string _filename;
		private string _arguments;
		private string _key;
		public event evtProcessTerminated ProcessTerminated;
		private Process _process;
		private ProcStatus _procStatus = ProcStatus.Stopped;
		public event evtProcessStarted ProcessStarted;
		private bool _autoRestart = false;
		private bool _hideWindow = false;

		/// <summary>
		/// Creates an instance of ProcessManager. Filename is the path and filename of the program, and arguments are optional command line arguments. The working directory is the directory of the program.
		/// </summary>
		public ProcessManager(string Key, string Filename, string Arguments)
		{
			_key = Key;
			_filename = Filename;
			_arguments = Arguments;
		}

		/// <summary>
		/// Get or set the key that identifies the program. This can be any arbitrary key you want to quickly be able to access this instance using Get, which would be useful when managing processes in a Hashtable.
		/// </summary>
		public string Key
		{
			get
			{
				return _key;
			}
			set
			{
				_key = value;
			}
		}

		/// <summary>
		/// The id of the running program's process.
		/// </summary>
		public int ProcessId
		{
			get
			{
				return _process.Id;
			}
		}

		/// <summary>
		/// Gets or sets whether or not this program should be automatically restarted upon its termination.
		/// </summary>
		public bool AutoRestart
		{
			get
			{
				return _autoRestart;
			}
			set
			{
				_autoRestart = value;
			}
		}

		/// <summary>
		/// Get or set whether this program should have a window or not
		/// </summary>
		public bool HideWindow
		{
			get
			{
				return _hideWindow;
			}
			set
			{
				_hideWindow = value;
			}
		}

		/// <summary>
		/// This simple function returns a boolean value if the process is currently running.
		/// </summary>
		public bool IsRunning()
		{
			return _procStatus == ProcStatus.Running;
		}

		/// <summary>
		/// Restart a process. A running process is killed and started again, a stopped process is started, a process that is still starting is left alone, and a process that is stopping throws an exception.
		/// </summary>
		public void Restart()
		{
			if(_procStatus == ProcStatus.Running) {
				Kill();
			} else if(_procStatus == ProcStatus.Stopping) {
				throw new ApplicationException("The process is currently in stopping, please try again later.");
			} else if(_procStatus == ProcStatus.Starting) {
				return;
			}
			Start();
		}

		/// <summary>
		/// This function attempts to start the program. If the start fails and exception will be thrown.
		/// </summary>
		public void Start()
		{
			if(_procStatus != ProcStatus.Stopped) {
				throw new ApplicationException("This process is not in a stopped state and cannot be started.");
			}
			_procStatus = ProcStatus.Starting;
			try {
				ProcessStartInfo psi = new ProcessStartInfo(_filename, _arguments);
				if(_hideWindow)	{
					psi.CreateNoWindow = true;
					psi.WindowStyle = ProcessWindowStyle.Hidden;
				}
				psi.Arguments = _arguments;
				psi.WorkingDirectory = System.IO.Path.GetDirectoryName(_filename);
				// A new process object for each start, so that each run's exit is seen
				_process = new Process();
				_process.EnableRaisingEvents = true;
				_process.Exited += new EventHandler(_process_Exited);
				_process.StartInfo = psi;
				_process.Start();
				// Unless the program has ended already and its exit has been seen
				if(_procStatus == ProcStatus.Starting) {
					_procStatus = ProcStatus.Running;
				}
			}
			catch
			{
				_procStatus = ProcStatus.Stopped;
				throw new ApplicationException("The process could not start, check the path to the executable.");
			}
			if(ProcessStarted != null) {
				ProcessStarted(this);
			}
		}

		/// <summary>
		/// Use this to force the end to the managed program. This could lead to a lost config. Throws an exception if the process is not currently running or in the process of starting.
		/// </summary>
		public void Kill()
		{
			if(_procStatus != ProcStatus.Running) {
				throw new ApplicationException("This process is currently not running, or is in the process of starting.");
			}
			_procStatus = ProcStatus.Stopping;
			try {
				Console.WriteLine("Start Kill");
				_process.Kill();
				_process.WaitForExit();
				_procStatus = ProcStatus.Stopped;
				Console.WriteLine("End Kill");
			}
			catch {}
		}

		private void _process_Exited(object sender, EventArgs e)
		{
			// An earlier run that ends late changes nothing
			if(sender != _process) {
				return;
			}
			ProcStatus procStatus = _procStatus;
			_procStatus = ProcStatus.Stopped;
			if(ProcessTerminated != null) {
				ProcessTerminated(this);
			}
			if(_autoRestart && procStatus == ProcStatus.Running) {
					Start();
			}
			else {
				_procStatus = ProcStatus.Stopped;
			}
		}

		private enum ProcStatus {
			Starting,
			Stopping,
			Running,
			Stopped,
		}

	}
}
