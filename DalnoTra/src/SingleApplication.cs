using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace SingleInstance
{
	/// <summary>
	/// Runs the main form once per user. The first start holds a loopback port for as long as its
	/// form runs; a later start finds the port taken, tells the running copy to come to the front
	/// and returns without showing its own form.
	/// </summary>
	public static class SingleApplication
	{
		private const int Port = 47613;

		public static void Run(Form form)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
			listener.ExclusiveAddressUse = true;
			try
			{
				listener.Start();
			}
			catch (SocketException)
			{
				// Another copy holds the port: a connection is its signal to come to the front.
				using (TcpClient client = new TcpClient())
					client.Connect(IPAddress.Loopback, Port);
				form.Dispose();
				return;
			}
			listener.BeginAcceptTcpClient(OnSignal, new object[] { listener, form });
			try
			{
				Application.Run(form);
			}
			finally
			{
				listener.Stop();
			}
		}

		private static void OnSignal(IAsyncResult result)
		{
			object[] state = (object[])result.AsyncState;
			TcpListener listener = (TcpListener)state[0];
			Form form = (Form)state[1];
			try
			{
				listener.EndAcceptTcpClient(result).Close();
				listener.BeginAcceptTcpClient(OnSignal, state);
				form.BeginInvoke(new MethodInvoker(delegate
				{
					if (form.WindowState == FormWindowState.Minimized)
						form.WindowState = FormWindowState.Normal;
					form.Activate();
					form.BringToFront();
				}));
			}
			catch (ObjectDisposedException)
			{
				// The listener was stopped when the form closed.
			}
			catch (InvalidOperationException)
			{
			}
		}
	}
}
