/*
 * Provides fake mail servers for the mail tests; each serves a single TCP session on a loopback
 * port the system picks. The private constructor starts listening, then starts a thread that
 * accepts one client and hands it to a conversation delegate with an ASCII reader and a CRLF,
 * auto-flushing writer. Smtp and Pop3 supply that delegate. Tests read Port to configure the mail
 * client, run the code under test, then read Received or Deleted, and Dispose stops the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Veldazo.Tests
{
	/// <summary>A one-connection SMTP sink, or a POP3 server with one message, on a free local port (for the mail tests).</summary>
	public class MailServer : IDisposable
	{
		/// <summary>
		/// Port 0 lets the system choose a free port, and Port reads the chosen one back.
		/// </summary>
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		private readonly Thread thread;
		/// <summary>
		/// received holds the DATA text of the SMTP session and Deleted records a POP3 DELE; the
		/// session thread writes both.
		/// </summary>
		private string received;
		public bool Deleted;

		private MailServer(Action<StreamReader, StreamWriter> conversation)
		{
			// Listening starts before the thread does, so Port is valid, and a client can connect,
			// as soon as the factory returns.
			listener.Start();
			// Runs as a background thread, so a thread still blocked in AcceptTcpClient does not
			// keep the test process alive.
			thread = new Thread(delegate()
			{
				try
				{
					using (TcpClient client = listener.AcceptTcpClient())
					using (NetworkStream stream = client.GetStream())
					using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
					using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
						conversation(reader, writer);
				}
				catch (Exception)
				{
					// the listener was stopped before a session ended
				}
			}) { IsBackground = true };
			thread.Start();
		}

		public int Port
		{
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		public string Received()
		{
			// Waits up to 10 seconds for the session to end at QUIT. It returns null when no DATA
			// command arrived.
			thread.Join(10000);
			return received;
		}

		public static MailServer Smtp()
		{
			// Declared and set to null first so the delegate can capture the variable and store
			// the message on the server.
			MailServer server = null;
			server = new MailServer(delegate(StreamReader reader, StreamWriter writer)
			{
				writer.WriteLine("220 sink");
				// Any command other than EHLO, DATA and QUIT, such as MAIL or RCPT, is answered
				// with 250.
				for (string line; (line = reader.ReadLine()) != null;)
				{
					if (line.StartsWith("EHLO"))
						writer.WriteLine("250 sink");
					else if (line == "DATA")
					{
						writer.WriteLine("354 go on");
						StringBuilder data = new StringBuilder();
						// Collects the message lines up to the line holding a lone '.'.
						for (string dataLine; (dataLine = reader.ReadLine()) != ".";)
							data.AppendLine(dataLine);
						server.received = data.ToString();
						writer.WriteLine("250 ok");
					}
					else if (line == "QUIT")
					{
						writer.WriteLine("221 bye");
						return;
					}
					else
						writer.WriteLine("250 ok");
				}
			});
			return server;
		}

		public static MailServer Pop3(string message)
		{
			MailServer server = null;
			server = new MailServer(delegate(StreamReader reader, StreamWriter writer)
			{
				writer.WriteLine("+OK ready");
				for (string line; (line = reader.ReadLine()) != null;)
				{
					// Commands are matched case-insensitively on their first word and arguments
					// are ignored, so every message number refers to the single message. RETR
					// sends the message followed by '.\r\n', so the message must end in CRLF.
					string command = line.Split(' ')[0].ToUpperInvariant();
					if (command == "STAT")
						writer.WriteLine("+OK 1 " + message.Length);
					else if (command == "LIST")
						writer.Write("+OK\r\n1 " + message.Length + "\r\n.\r\n");
					else if (command == "UIDL")
						writer.Write("+OK\r\n1 one\r\n.\r\n");
					else if (command == "RETR")
						writer.Write("+OK\r\n" + message + ".\r\n");
					else if (command == "CAPA")
						writer.Write("+OK\r\nUSER\r\nUIDL\r\n.\r\n");
					else if (command == "DELE")
					{
						server.Deleted = true;
						writer.WriteLine("+OK");
					}
					else if (command == "QUIT")
					{
						writer.WriteLine("+OK bye");
						return;
					}
					else
						writer.WriteLine("+OK");
				}
			});
			return server;
		}

		public void Dispose()
		{
			// Stopping the listener makes a pending AcceptTcpClient throw, which the session
			// thread catches, so disposing also ends a server nobody connected to.
			listener.Stop();
		}
	}
}
