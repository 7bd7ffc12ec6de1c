/*
 * Runs FTP commands over one control connection that the first command opens and later commands
 * reuse until it fails or is closed. Every public operation takes the sync lock, so commands and
 * their replies never interleave; the keep-alive timer sends NOOP only when it can get that lock
 * at once. Connect logs in, optionally upgrades to TLS and sets binary type, while Transfer opens
 * a passive data connection for LIST, RETR and STOR. Both control and data connections go through
 * Open, which can tunnel them through an HTTP proxy, and ReadLine reads replies one byte at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

/// <summary>
/// The program's FTP client: one control connection to a server (binary mode, passive data connections),
/// opened on the first command, optionally over explicit TLS (AUTH TLS) and through an HTTP proxy (CONNECT tunnel).
/// </summary>
public class FtpConnection
{
	private readonly string address;
	private readonly string host;
	private readonly int port = 21;
	private readonly string user;
	private readonly string password;
	private readonly bool useSsl;
	private readonly bool keepAlive;
	private bool useProxy;
	private readonly object sync = new object();
	/// <summary>
	/// Null while not connected; Command tests it to reconnect, and Close sets it back to null.
	/// </summary>
	private TcpClient control;
	private Stream controlStream;
	private Timer keepAliveTimer;

	public WebProxy Proxy { get; set; }

	public FtpConnection(string address, string user, string password, bool useSsl, bool keepAlive)
	{
		this.address = address.Trim();
		this.host = this.address;
		// "files.local:2121" splits into host and port 2121. A second colon, as in an IPv6
		// literal, or a leading colon keeps the whole text as the host on port 21. A non-numeric
		// port makes int.Parse throw.
		int colon = this.address.LastIndexOf(':');
		if (colon > 0 && this.address.IndexOf(':') == colon)
		{
			this.host = this.address.Substring(0, colon);
			this.port = int.Parse(this.address.Substring(colon + 1), CultureInfo.InvariantCulture);
		}
		this.user = user;
		this.password = password;
		this.useSsl = useSsl;
		this.keepAlive = keepAlive;
	}

	public string GetAddress()
	{
		return this.address;
	}

	public void EnableProxy(bool on)
	{
		this.useProxy = on;
	}

	public void ChangeDirectory(string path)
	{
		lock (this.sync)
		{
			this.Command("CWD " + path, 250);
		}
	}

	public void CreateDirectory(string path)
	{
		lock (this.sync)
		{
			this.Command("MKD " + path, 257);
		}
	}

	public FtpEntry[] ListDirectory(string path)
	{
		string listing;
		lock (this.sync)
		{
			// The CWD also changes the server's current directory for later commands.
			this.Command("CWD " + path, 250);
			MemoryStream buffer = new MemoryStream();
			this.Transfer("LIST", () => buffer, true);
			listing = Encoding.UTF8.GetString(buffer.ToArray());
		}
		// Parsing runs outside the lock because it needs only the copied text; lines for which
		// FtpEntry.Parse returns null are skipped.
		List<FtpEntry> entries = new List<FtpEntry>();
		foreach (string line in listing.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
		{
			FtpEntry entry = FtpEntry.Parse(line, path);
			if (entry != null)
			{
				entries.Add(entry);
			}
		}
		return entries.ToArray();
	}

	public void DownloadFile(string remotePath, string localPath)
	{
		lock (this.sync)
		{
			this.Transfer("RETR " + remotePath, () => new FileStream(localPath, FileMode.Create, FileAccess.Write), true);
		}
	}

	public void UploadFile(string localPath, string remotePath)
	{
		lock (this.sync)
		{
			using (FileStream file = new FileStream(localPath, FileMode.Open, FileAccess.Read))
			{
				this.Transfer("STOR " + remotePath, () => file, false);
			}
		}
	}

	public void DeleteFile(string remotePath)
	{
		lock (this.sync)
		{
			this.Command("DELE " + remotePath, 250);
		}
	}

	public void RemoveDirectory(string remotePath)
	{
		lock (this.sync)
		{
			this.Command("RMD " + remotePath, 250);
		}
	}

	public void Rename(string fromPath, string toPath)
	{
		lock (this.sync)
		{
			// Both steps share one lock, so no other command can come between RNFR and its RNTO.
			this.Command("RNFR " + fromPath, 350);
			this.Command("RNTO " + toPath, 250);
		}
	}

	public void Disconnect()
	{
		lock (this.sync)
		{
			if (this.control != null)
			{
				try
				{
					this.Send("QUIT");
					this.ReadReply();
				}
				catch (Exception)
				{
				}
				this.Close();
			}
		}
	}

	private void Connect()
	{
		try
		{
			this.control = this.Open(this.host, this.port);
			this.controlStream = this.control.GetStream();
			// 220 is the server greeting. With TLS, AUTH TLS must be answered with 234 before the
			// stream is wrapped, so the login that follows travels encrypted.
			this.Expect(this.ReadReply(), 220);
			if (this.useSsl)
			{
				this.Send("AUTH TLS");
				this.Expect(this.ReadReply(), 234);
				this.controlStream = this.Secure(this.controlStream);
			}
			this.Send("USER " + this.user);
			string reply = this.ReadReply();
			// A 331 asks for a password; a server that accepts the user alone answers 230 at once,
			// which Expect also accepts.
			if (reply.StartsWith("331"))
			{
				this.Send("PASS " + this.password);
				reply = this.ReadReply();
			}
			this.Expect(reply, 230);
			if (this.useSsl)
			{
				// PBSZ 0 and PROT P make the server protect the data connections too, matching
				// Transfer wrapping them in TLS.
				this.Send("PBSZ 0");
				this.Expect(this.ReadReply(), 200);
				this.Send("PROT P");
				this.Expect(this.ReadReply(), 200);
			}
			this.Send("TYPE I");
			this.Expect(this.ReadReply(), 200);
		}
		catch (Exception)
		{
			// Dropping the half-open connection leaves control null, so the next command starts a
			// fresh login.
			this.Close();
			throw;
		}
		if (this.keepAlive)
		{
			// Fires every 60 seconds; SendNoop skips a tick while another command holds the lock.
			this.keepAliveTimer = new Timer(this.SendNoop, null, 60000, 60000);
		}
	}

	private void SendNoop(object state)
	{
		if (Monitor.TryEnter(this.sync))
		{
			try
			{
				if (this.control != null)
				{
					// Failures are swallowed here. When ReadReply finds the connection gone it has
					// already closed it, so the next real command reconnects.
					this.Command("NOOP", 200);
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				Monitor.Exit(this.sync);
			}
		}
	}

	private void Close()
	{
		if (this.keepAliveTimer != null)
		{
			this.keepAliveTimer.Dispose();
			this.keepAliveTimer = null;
		}
		if (this.control != null)
		{
			this.control.Close();
			this.control = null;
			this.controlStream = null;
		}
	}

	private string Command(string command, int expected)
	{
		// Any command may first connect and log in again.
		if (this.control == null)
		{
			this.Connect();
		}
		this.Send(command);
		return this.Expect(this.ReadReply(), expected);
	}

	// A data transfer over a passive connection: the local stream is opened once the server accepted the command;
	// download receives into it, upload sends from it.
	private void Transfer(string command, Func<Stream> openData, bool download)
	{
		string reply = this.Command("PASV", 227);
		Match match = Regex.Match(reply, @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
		if (!match.Success)
		{
			throw new AppException(reply);
		}
		string dataHost = match.Groups[1].Value + "." + match.Groups[2].Value + "." + match.Groups[3].Value + "." + match.Groups[4].Value;
		int dataPort = int.Parse(match.Groups[5].Value) * 256 + int.Parse(match.Groups[6].Value);
		// In passive mode the data connection is opened before the command is sent.
		using (TcpClient dataClient = this.Open(dataHost, dataPort))
		{
			this.Send(command);
			reply = this.ReadReply();
			// 125 and 150 both mean the server is about to transfer; any other reply fails before
			// a local stream is opened.
			if (!reply.StartsWith("125") && !reply.StartsWith("150"))
			{
				throw new AppException(reply);
			}
			try
			{
				Stream dataStream = dataClient.GetStream();
				if (this.useSsl)
				{
					dataStream = this.Secure(dataStream);
				}
				using (Stream data = openData())
				{
					if (download)
					{
						dataStream.CopyTo(data);
					}
					else
					{
						data.CopyTo(dataStream);
						// Shutting down TLS before closing sends the close alert, so the server
						// sees the upload end cleanly rather than a cut connection.
						if (dataStream is SslStream)
						{
							((SslStream)dataStream).ShutdownAsync().Wait();
						}
					}
				}
				dataStream.Close();
			}
			finally
			{
				dataClient.Close();
				// The final transfer reply is read even when the copy failed, which keeps the
				// control connection in step with the server; that reply must then be 226.
				reply = this.ReadReply();
			}
		}
		this.Expect(reply, 226);
	}

	// A TCP connection to host:port, direct or through the HTTP proxy as a CONNECT tunnel.
	private TcpClient Open(string toHost, int toPort)
	{
		if (!this.useProxy || this.Proxy == null)
		{
			return new TcpClient(toHost, toPort);
		}
		Uri proxyUri = this.Proxy.Address;
		TcpClient client = new TcpClient(proxyUri.Host, proxyUri.Port);
		try
		{
			StringBuilder request = new StringBuilder();
			// CONNECT asks the proxy for a raw tunnel; when credentials exist, user:password is
			// sent Base64-encoded as Basic authentication.
			request.Append("CONNECT " + toHost + ":" + toPort + " HTTP/1.1\r\nHost: " + toHost + ":" + toPort + "\r\n");
			NetworkCredential credential = this.Proxy.Credentials == null ? null : this.Proxy.Credentials.GetCredential(proxyUri, "Basic");
			if (credential != null)
			{
				request.Append("Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(credential.UserName + ":" + credential.Password)) + "\r\n");
			}
			request.Append("\r\n");
			NetworkStream stream = client.GetStream();
			byte[] bytes = Encoding.ASCII.GetBytes(request.ToString());
			stream.Write(bytes, 0, bytes.Length);
			string status = ReadLine(stream);
			// Any 2xx status, such as "HTTP/1.1 200 Connection established", opens the tunnel.
			if (status == null || !Regex.IsMatch(status, @"^HTTP/\d\.\d 2\d\d"))
			{
				throw new AppException(status ?? "The proxy closed the connection.");
			}
			string header;
			// Headers are read up to the blank line, so the next byte on the stream comes from the
			// FTP server.
			do
			{
				header = ReadLine(stream);
			}
			while (!string.IsNullOrEmpty(header));
		}
		catch (Exception)
		{
			client.Close();
			throw;
		}
		return client;
	}

	private Stream Secure(Stream stream)
	{
		// Certificates are checked by the process-wide ServicePointManager callback, and the name
		// checked is always the control host, data connections included. The SslStream owns the
		// inner stream and closes it along with itself.
		SslStream ssl = new SslStream(stream, false, ServicePointManager.ServerCertificateValidationCallback);
		ssl.AuthenticateAsClient(this.host);
		return ssl;
	}

	private void Send(string command)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(command + "\r\n");
		this.controlStream.Write(bytes, 0, bytes.Length);
	}

	// One reply, multi-line replies joined; the connection is closed when the server closed it.
	private string ReadReply()
	{
		string line = ReadLine(this.controlStream);
		// 421 means the server is closing the session, so it is handled like a lost connection.
		if (line == null || line.StartsWith("421"))
		{
			this.Close();
			throw new AppException(line ?? "The server closed the connection.");
		}
		string reply = line;
		// A dash after the code starts a multi-line reply, which ends at a line beginning with the
		// same code and a space, as "230-Welcome" runs up to "230 Logged in".
		if (line.Length > 3 && line[3] == '-')
		{
			string end = line.Substring(0, 3) + " ";
			do
			{
				line = ReadLine(this.controlStream);
				if (line == null)
				{
					this.Close();
					throw new AppException(reply);
				}
				reply = reply + "\n" + line;
			}
			while (!line.StartsWith(end));
		}
		return reply;
	}

	private string Expect(string reply, int expected)
	{
		// Only the leading code counts, so 250 matches "250 Directory changed".
		if (!reply.StartsWith(expected.ToString(CultureInfo.InvariantCulture)))
		{
			throw new AppException(reply);
		}
		return reply;
	}

	private static string ReadLine(Stream stream)
	{
		MemoryStream line = new MemoryStream();
		int b;
		// Reading one byte at a time consumes nothing past the line. This matters after the proxy
		// headers, where the rest of the stream belongs to FTP or TLS. Carriage returns are
		// dropped.
		while ((b = stream.ReadByte()) != -1 && b != '\n')
		{
			if (b != '\r')
			{
				line.WriteByte((byte)b);
			}
		}
		// Returns null only when the stream ended before any byte. A last line without a newline
		// is still returned, and a blank line gives an empty string.
		if (b == -1 && line.Length == 0)
		{
			return null;
		}
		return Encoding.UTF8.GetString(line.ToArray());
	}
}
