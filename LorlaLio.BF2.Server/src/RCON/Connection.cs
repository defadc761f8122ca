using System;
using System.Net.Sockets;
using System.Text;

using System.Security.Cryptography;

namespace LorlaLio.BF2.Server.RCON
{
#region Event Handlers
	/// <summary>
	/// Defines an event to handle an exception in our RCon connection.
	/// </summary>
	/// <param name="e">The exception that was thrown.</param>
	/// <param name="Reconnect">True if we should try to automatically reconnect otherwise false.</param>
	public delegate void evtHandleException(Exception e, ref bool Reconnect);
#endregion Event Handlers

	///<summary>
	///	A class that has functions that allow you to connect to the games RCon server
	///	and run commands.
	///</summary>
	public class Connection
	{
		private string     _host;
		private string     _password;
		private string     _adminName = "Admin";

		private int        _port;

		private bool       _wasConnected = false;

		private TcpClient      _tconn = null;
		private NetworkStream  _ns = null; 

		#region Events

		public event evtHandleException HandleException;

		#endregion Events
 
		public Connection(string Host, int Port, string Password)
		{
			if (Host == "0.0.0.0")
				_host = "127.0.0.1";
			else
				_host = Host;
			_port = Port;
			_password = Password;
		}
        public string AdminName
        {
            get { return _adminName; }
            set { _adminName = value; }
        }

		public bool WasConnected
		{
			get { return _wasConnected; }
		}

		public string Host
		{
			get { return _host; }
			set { if (value == "0.0.0.0")
					_host = "127.0.0.1";
				  else
					_host = value; }
		}

		public int Port
		{
			get { return _port; }
			set { _port = value; }
		}

		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}

		/// <summary>
		/// Connect to the game server.
		/// </summary>
		/// <returns>True if connected.</returns>
		public bool Connect()
		{
			try 
			{	
				bool Reconnect = false;

				do
				{
					Reconnect = false;

					try
					{
						if (_tconn != null)
							_tconn.Close();

						_tconn = new TcpClient();

						System.Net.IPAddress ipAddress = null;
						// If this server is not a valid IP then
						// do a DNS look up for the IP address.
						try 
						{
							ipAddress = System.Net.IPAddress.Parse(_host);
						}
						catch
						{
							// Resolve DNS name.
							System.Net.IPAddress[] ipAddresses = System.Net.Dns.Resolve(_host).AddressList;
							if (ipAddresses.Length == 0)
								return false;

							ipAddress = ipAddresses[0];
						}

						_tconn.Connect(ipAddress, _port);
					}
					catch(Exception ex)
					{
						// If this is our first time connecting use the standard exception handler.
						if(!_wasConnected)
						{
							return false;
						}

						// We were connected to our server previously so use our special exception handler.
						if (HandleException != null)
						{
							HandleException(ex, ref Reconnect);
							if(!Reconnect) return false;
						}
					}
				}while(Reconnect);
				
				_ns = _tconn.GetStream();

				if (Login())
				{
					_wasConnected = true;
					return true;
				}
		
                return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Send a single command.
		/// </summary>
		/// <param name="Command">Command to send.</param>
		/// <returns>Text data returned from the server.</returns>
		public string SendCommand(string Command)
		{
			if(!_wasConnected)
			{
				if(!Connect())
					throw new ApplicationException("Could not connect or connection was aborted.");
			}
			
			bool Reconnect = false;
			do
			{
				Reconnect = false;

				try
				{
					lock (_ns)
					{
						SendLine(Command);
						return ReadBlock(true);
					}
				}
				catch
				{
					// We could not retrieve data, try to reconnect.
					if (_wasConnected)
					{
						if(Connect())
						{
							_wasConnected = true;
							Reconnect = true;
						}
					}
					else
					{
						throw;
					}
					
					if (!Reconnect)
						throw;
				}

			}while(Reconnect);
			return null;
		}

		/// <summary>
		/// Send one or more commands.
		/// </summary>
		/// <param name="Commands">One (or more) command(s) to send to the server.</param>
		/// <returns>String array containing the responses from the server.</returns>
		public string[] SendCommand(params string[] Commands)
		{
			if(!_wasConnected)
			{
				if(!Connect())
					throw new ApplicationException("Could not connect or connection was aborted.");
			}
		
			bool Reconnect = false;
			do
			{
				Reconnect = false;

				try
				{
					lock (_ns)
					{
						foreach (string c in Commands)
							SendLine(c);

						string[] ret = new string[Commands.Length];
						for (int Idx = 0; Idx < Commands.Length; Idx++)
							ret[Idx] = ReadBlock();
			
						return ret;
					}
				}
				catch
				{
					// We could not retrieve data, try to reconnect.
					if (_wasConnected)
					{
						if(Connect())
						{
							_wasConnected = true;
							Reconnect = true;
						}
					}
					else
					{
						throw;
					}
					
					if (!Reconnect)
						throw;
					
				}
			} while(Reconnect);
			return null;
		}
		
		/// <summary>
		/// Log into the servers RCon interface.
		/// </summary>
		/// <returns>True if login succeeds otherwise false.</returns>
		private bool Login()
		{
			lock (_ns)
			{

				evtHandleException OldHandleException = this.HandleException;
				this.HandleException = null;
				try {
				
					ReadLine(true);										// nag
				
					string Salt = ReadLine(true).Substring(17, 16);		// Salt for password
				
					ReadLine(true);										// EOD
				
					byte[]	TempBytes = Encoding.ASCII.GetBytes(string.Format("{0}{1}", Salt, _password));
					MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
					byte[]	hashBytes = md5Hasher.ComputeHash(TempBytes);
					string	PassHash = BitConverter.ToString(hashBytes).Replace("-", "").ToLower();
				 
					SendLine(string.Format("login {0}", PassHash));
				
					string LoginResult = ReadLine(true);					// login result
				
					bool LoginSuccess = LoginResult.StartsWith("Authentication successful");
				
					ReadBlock();										// EOD

					SendLine(string.Format("bf2cc setadminname {0}", _adminName));								// Set adminname
				
					ReadBlock();
				
					return LoginSuccess;
				} finally {
					this.HandleException = OldHandleException;
				}
			}
		}

		private bool SendLine(string s)
		{
			byte [] byteData = Encoding.ASCII.GetBytes(string.Format("{0}{1}","\x02", s + "\n"));

			_ns.Write(byteData, 0, byteData.Length);
			
			return true;
		}

		private string ReadLine(bool WaitForData)
		{
			if (!WaitForData)
				if (_ns.Length == 0)
					return null;

			StringBuilder sb = new StringBuilder();
			int b;
			while (true)
			{
				b = _ns.ReadByte();
				if (b == -1) // EOB
					throw new ApplicationException("Error EOB received in ReadLine");
				else if (b == '\n' || b == '\x04') // Hit the EOL char.
					break;
				else
					sb.Append((char) b);
			}
			return sb.ToString();
		}
		
		public string ReadBlock()
		{
			StringBuilder sb = new StringBuilder(16000);
			int b;
			while (true)
			{	
				b = _ns.ReadByte();
				
				if (b == -1) // EOB
					throw new ApplicationException("Error EOB received in ReadBlock.");
				else if (b == '\x04') // Hit the EOL char.
					break;
				else
					sb.Append((char) b);
			}

			return sb.ToString();
		}

        public string ReadBlock(bool SingleBlock)
        {
            if (SingleBlock)
                return ReadBlock();

            StringBuilder sb = new StringBuilder();
            Byte[] readBytes = new Byte[16384];

            do
            {
                int bytesRead = _ns.Read(readBytes, 0, readBytes.Length);
                if (bytesRead > 0)
                {
                    if (readBytes[bytesRead - 1] == 4)
                    {
                        sb.Append(ASCIIEncoding.ASCII.GetString(readBytes, 0, bytesRead - 1));
                        break;
                    }
                    else
                        sb.Append(ASCIIEncoding.ASCII.GetString(readBytes, 0, bytesRead));
                }
                else if (bytesRead == -1) // EOB
                    throw new ApplicationException("Error EOB received in ReadBlock.");
            } while (_ns.DataAvailable);

            return sb.ToString();
        }

		public void Disconnect()
		{
			try
			{
				if(_tconn != null)
					_tconn.Close();
			}
			catch
			{
			}
		}
	}
}
