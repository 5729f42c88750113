// Stand-in for EASendMail (SMTP client component): the members FormBulkEmail calls. Mail goes
// through System.Net.Mail.SmtpClient to the server named (host, port, user, password). With
// ConnectSSLAuto, STARTTLS is used when the server offers it. An empty server name would mean
// direct delivery to each recipient's domain, which this stand-in does not do: it reports that no
// server is set. The events are raised on the calling thread: OnConnected once the server has
// greeted, OnSecuring before a STARTTLS session, OnAuthorized once the data starts (the server has
// accepted the login), OnSendingDataStream as the data goes out, OnIdle while waiting. Setting
// cancel stops the send with SmtpTerminatedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace EASendMail
{
	public enum SmtpConnectType { ConnectNormal, ConnectSSLAuto }

	public class MailAddress
	{
		public string Address;

		public MailAddress(string aAddress)
		{
			Address = aAddress;
		}

		public static explicit operator MailAddress(string aAddress)
		{
			return new MailAddress(aAddress);
		}

		public override string ToString()
		{
			return Address;
		}
	}

	public class AddressCollection : List<MailAddress>
	{
		/// <summary>Addresses separated by ';' or ','.</summary>
		public static explicit operator AddressCollection(string Addresses)
		{
			AddressCollection List = new AddressCollection();
			foreach (string Address in Addresses.Split(';', ','))
				if (Address.Trim() != "")
					List.Add(new MailAddress(Address.Trim()));
			return List;
		}

		public AddressCollection Copy()
		{
			AddressCollection List = new AddressCollection();
			List.AddRange(this);
			return List;
		}
	}

	public class HeaderItem
	{
		public string HeaderKey;
		public string HeaderValue;

		public HeaderItem(string aKey, string aValue)
		{
			HeaderKey = aKey;
			HeaderValue = aValue;
		}
	}

	public class SmtpMail
	{
		public MailAddress From;
		public MailAddress ReplyTo;
		public AddressCollection To = new AddressCollection();
		public AddressCollection Cc = new AddressCollection();
		public AddressCollection Bcc = new AddressCollection();
		public string Subject = "";
		public string TextBody = "";
		// System.Net.Mail writes the Date header itself, with the time of sending.
		public DateTime Date = DateTime.Now;
		public List<HeaderItem> Headers = new List<HeaderItem>();
		internal List<string> Attachments = new List<string>();
		internal string MessageID;

		/// <summary>The licence code is not checked.</summary>
		public SmtpMail(string aLicenceCode)
		{
			ResetMessageID();
		}

		/// <summary>To, Cc and Bcc together.</summary>
		public AddressCollection Recipients
		{
			get
			{
				AddressCollection List = To.Copy();
				List.AddRange(Cc);
				List.AddRange(Bcc);
				return List;
			}
		}

		/// <summary>Clears the recipients, headers and attachments; the sender stays.</summary>
		public void Reset()
		{
			To.Clear();
			Cc.Clear();
			Bcc.Clear();
			Headers.Clear();
			Attachments.Clear();
		}

		public void ResetMessageID()
		{
			MessageID = "<" + Guid.NewGuid().ToString("N") + "@" + Environment.MachineName + ">";
		}

		public void AddAttachment(string FileName)
		{
			if (!File.Exists(FileName))
				throw new FileNotFoundException("The attachment " + FileName + " was not found.", FileName);
			Attachments.Add(FileName);
		}
	}

	public class SmtpServer
	{
		public string Server;
		public int Port = 25;
		public string User = "";
		public string Password = "";
		public SmtpConnectType ConnectType = SmtpConnectType.ConnectSSLAuto;
		public string HeloDomain = Environment.MachineName;

		public SmtpServer(string aServer)
		{
			Server = aServer;
		}
	}

	public class SmtpTerminatedException : Exception
	{
		public SmtpTerminatedException(string aMessage) : base(aMessage) { }
	}

	public class SmtpServerException : Exception
	{
		public SmtpServerException(string aMessage) : base(aMessage) { }

		public string ErrorMessage
		{
			get { return Message; }
		}
	}

	public class SmtpClient
	{
		public delegate void OnIdleEventHandler(object sender, ref bool cancel);
		public delegate void OnConnectedEventHandler(object sender, ref bool cancel);
		public delegate void OnAuthorizedEventHandler(object sender, ref bool cancel);
		public delegate void OnSecuringEventHandler(object sender, ref bool cancel);
		public delegate void OnSendingDataStreamEventHandler(object sender, int sent, int total, ref bool cancel);

		public event OnIdleEventHandler OnIdle;
		public event OnConnectedEventHandler OnConnected;
		public event OnAuthorizedEventHandler OnAuthorized;
		public event OnSecuringEventHandler OnSecuring;
		public event OnSendingDataStreamEventHandler OnSendingDataStream;

		private volatile bool mCancel;
		private bool mSending;
		private long mSent;

		public void SendMail(SmtpServer Server, SmtpMail Mail)
		{
			mCancel = false;
			mSending = false;
			mSent = 0;
			if (Server.Server == "")
				throw new SmtpTerminatedException("No SMTP server is set.");

			bool StartTls = ConnectAndAsk(Server);
			if (StartTls)
				Raise(OnSecuring);

			using (System.Net.Mail.MailMessage Message = NewMessage(Mail))
			using (System.Net.Mail.SmtpClient Client = new System.Net.Mail.SmtpClient(Server.Server, Server.Port))
			{
				Client.EnableSsl = StartTls;
				if (Server.User != "")
					Client.Credentials = new NetworkCredential(Server.User, Server.Password);

				// Roughly the message's size; never 0, as the sender's address is not empty.
				int Total = Encoding.UTF8.GetByteCount(Mail.From.Address + Mail.Subject + Mail.TextBody);
				foreach (string FileName in Mail.Attachments)
					Total += (int)new FileInfo(FileName).Length;

				Task Sending = Task.Run(() => Client.Send(Message));
				long Reported = 0;
				mSending = true;
				while (Task.WaitAny(new[] { Sending }, 50) < 0 || Interlocked.Read(ref mSent) != Reported)
				{
					long Sent = Interlocked.Read(ref mSent);
					if (Sent != Reported)
					{
						if (Reported == 0 && Server.User != "")
							Raise(OnAuthorized);
						Reported = Sent;
						RaiseSending((int)Sent, Total);
					}
					Raise(OnIdle);
				}
				if (Sending.IsFaulted)
					Throw(Sending.Exception.InnerException);
				if (Reported == 0 && Server.User != "")
					Raise(OnAuthorized);
				RaiseSending(Total, Total);
			}
		}

		/// <summary>Connects, reads the greeting and asks whether STARTTLS is offered and allowed.</summary>
		private bool ConnectAndAsk(SmtpServer Server)
		{
			using (TcpClient Probe = new TcpClient(Server.Server, Server.Port))
			{
				Probe.ReceiveTimeout = 30000;
				StreamReader Reader = new StreamReader(Probe.GetStream(), Encoding.ASCII);
				StreamWriter Writer = new StreamWriter(Probe.GetStream(), Encoding.ASCII);
				List<string> Reply = ReadReply(Reader, "220");
				Raise(OnConnected);

				Writer.Write("EHLO " + Server.HeloDomain + "\r\n");
				Writer.Flush();
				Reply = ReadReply(Reader, "250");
				Writer.Write("QUIT\r\n");
				Writer.Flush();
				return Server.ConnectType == SmtpConnectType.ConnectSSLAuto
					&& Reply.Exists(Line => Line.Length > 4 && Line.Substring(4).Trim().ToUpperInvariant() == "STARTTLS");
			}
		}

		/// <summary>Reads the lines of one reply ("250-..." up to "250 ...").</summary>
		private static List<string> ReadReply(StreamReader Reader, string Code)
		{
			List<string> Lines = new List<string>();
			string Line;
			do
			{
				Line = Reader.ReadLine();
				if (Line == null || !Line.StartsWith(Code))
					throw new SmtpServerException(Line ?? "The server closed the connection.");
				Lines.Add(Line);
			} while (Line.Length > 3 && Line[3] == '-');
			return Lines;
		}

		private System.Net.Mail.MailMessage NewMessage(SmtpMail Mail)
		{
			System.Net.Mail.MailMessage Message = new System.Net.Mail.MailMessage();
			Message.From = new System.Net.Mail.MailAddress(Mail.From.Address);
			if (Mail.ReplyTo != null)
				Message.ReplyToList.Add(Mail.ReplyTo.Address);
			foreach (MailAddress Address in Mail.To)
				Message.To.Add(Address.Address);
			foreach (MailAddress Address in Mail.Cc)
				Message.CC.Add(Address.Address);
			foreach (MailAddress Address in Mail.Bcc)
				Message.Bcc.Add(Address.Address);
			Message.Subject = Mail.Subject;
			Message.Body = Mail.TextBody;
			Message.Headers.Add("Message-ID", Mail.MessageID);
			foreach (HeaderItem Header in Mail.Headers)
				Message.Headers.Add(Header.HeaderKey, Header.HeaderValue);
			foreach (string FileName in Mail.Attachments)
				Message.Attachments.Add(new System.Net.Mail.Attachment(new CountingStream(this, FileName), Path.GetFileName(FileName)));
			return Message;
		}

		private void Raise(OnIdleEventHandler Handler) { bool Cancel = false; if (Handler != null) Handler(this, ref Cancel); Stop(Cancel); }
		private void Raise(OnConnectedEventHandler Handler) { bool Cancel = false; if (Handler != null) Handler(this, ref Cancel); Stop(Cancel); }
		private void Raise(OnAuthorizedEventHandler Handler) { bool Cancel = false; if (Handler != null) Handler(this, ref Cancel); Stop(Cancel); }
		private void Raise(OnSecuringEventHandler Handler) { bool Cancel = false; if (Handler != null) Handler(this, ref Cancel); Stop(Cancel); }

		private void RaiseSending(int Sent, int Total)
		{
			bool Cancel = false;
			if (OnSendingDataStream != null)
				OnSendingDataStream(this, Math.Min(Sent, Total), Total, ref Cancel);
			Stop(Cancel);
		}

		/// <summary>
		/// A cancel before the send stops it at once; during the send the next read of an
		/// attachment fails and ends it; a send that has ended stays sent.
		/// </summary>
		private void Stop(bool Cancel)
		{
			if (Cancel)
				mCancel = true;
			if (mCancel && !mSending)
				throw new SmtpTerminatedException("The operation was cancelled.");
		}

		private void Throw(Exception e)
		{
			if (mCancel)
				throw new SmtpTerminatedException("The operation was cancelled.");
			if (e is System.Net.Mail.SmtpException && e.InnerException is SocketException)
				throw e.InnerException;
			if (e is System.Net.Mail.SmtpException)
				throw new SmtpServerException(e.Message);
			throw e;
		}

		/// <summary>An attachment's file, counting the bytes read into the message.</summary>
		private class CountingStream : FileStream
		{
			private SmtpClient mClient;

			public CountingStream(SmtpClient aClient, string FileName) : base(FileName, FileMode.Open, FileAccess.Read)
			{
				mClient = aClient;
			}

			public override int Read(byte[] Buffer, int Offset, int Count)
			{
				if (mClient.mCancel)
					throw new OperationCanceledException();
				int Read = base.Read(Buffer, Offset, Count);
				Interlocked.Add(ref mClient.mSent, Read);
				return Read;
			}
		}
	}
}
