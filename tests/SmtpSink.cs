using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Veldazo.Tests
{
	/// <summary>A local SMTP server that accepts one session and keeps the message it was sent.</summary>
	public sealed class SmtpSink : IDisposable
	{
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		private readonly Thread thread;
		private readonly StringBuilder message = new StringBuilder();

		public SmtpSink()
		{
			listener.Start();
			thread = new Thread(delegate()
			{
				try { Serve(); }
				catch (Exception) { } // the listener was stopped before a session ended
			}) { IsBackground = true };
			thread.Start();
		}

		public int Port
		{
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		/// <summary>The message text, once the session has ended.</summary>
		public string Message()
		{
			thread.Join(5000);
			return message.ToString();
		}

		private void Serve()
		{
			using (TcpClient client = listener.AcceptTcpClient())
			using (StreamReader reader = new StreamReader(client.GetStream()))
			using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
			{
				writer.WriteLine("220 localhost");
				bool data = false;
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					if (data)
					{
						if (line == ".")
						{
							data = false;
							writer.WriteLine("250 OK");
						}
						else
							message.AppendLine(line);
					}
					else if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
					{
						data = true;
						writer.WriteLine("354 Go ahead");
					}
					else if (line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase))
					{
						writer.WriteLine("221 Bye");
						break;
					}
					else
						writer.WriteLine("250 OK");
				}
			}
		}

		public void Dispose()
		{
			listener.Stop();
		}
	}
}
