using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DevExpress.XtraEditors;

namespace Cynero.VELTEVIK.SISCOM
{
	/// <summary>
	/// The SC1000 socket: broadcasts requests on the SC1000 port and raises OnDataRecieved for
	/// every answer, which the devices send back to this socket's own port.
	/// </summary>
	class BroadcastSocket
	{
		public const int SC1000_PORT = 1460;
		public event DataRecievedEventHandler OnDataRecieved;

		private ListBoxControl lstLog;
		private Socket socket;
		private IPEndPoint broadcastEndPoint;

		public BroadcastSocket( ListBoxControl plstLog )
		{
			lstLog = plstLog;
			broadcastEndPoint = new IPEndPoint( IPAddress.Parse( System.Configuration.ConfigurationManager.AppSettings["BroadcastAddress"] ), SC1000_PORT );
			socket = new Socket( AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp );
			socket.SetSocketOption( SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1 );
			socket.Bind( new IPEndPoint( IPAddress.Any, 0 ) );

			// A background thread, so that it does not keep the process alive after Exit.
			Thread receiveThread = new Thread( new ThreadStart( ReceiveFrom ) );
			receiveThread.IsBackground = true;
			receiveThread.Start();
		}

		public void Send( string pText )
		{
			AddLog( "Send <" + pText.Substring( 0, 4 ) + ">" );
			try
			{
				socket.SendTo( Encoding.ASCII.GetBytes( pText ), broadcastEndPoint );
			}
			catch( SocketException e )
			{
				AddLog( e.Message );
			}
		}

		/// <summary>
		/// Asks the device with this serial number to take the new address, mask and gateway.
		/// The credentials are sent as given: the caller encodes them when the device asks for it.
		/// </summary>
		public void ChangeIP( string pIp, string pMask, string pGateway, string pSerialNo, string pUserid, string pPassword )
		{
			Send( "CHIP" + pSerialNo + '\0' + pIp + '\0' + pMask + '\0' + pGateway + '\0' + pUserid + '\0' + pPassword + '\0' );
		}

		private void ReceiveFrom()
		{
			try
			{
				while( true )
				{
					byte[] buffer = new byte[1024];
					EndPoint ept = new IPEndPoint( IPAddress.Any, 0 );
					int dataLength = socket.ReceiveFrom( buffer, ref ept );

					DataRecievedEventArgs de = new DataRecievedEventArgs( ept, buffer, dataLength );
					AddLog( "Receive:  <" + de.Msg + "> " + de.Ipaddress + " - " + de.Serno + " - " + de.Ejmp );
					if( OnDataRecieved != null )
						OnDataRecieved( this, de );
				}
			}
			catch( SocketException ex )
			{
				AddLog( "A Socket Exception has occurred!" + ex.ToString() );
			}
		}

		private void AddLog( string aMessage )
		{
			string logMsg = System.DateTime.Now.ToString() + " <SC1000> " + aMessage;
			if( lstLog.InvokeRequired )
				lstLog.Invoke( new Action<string>( AddLog ), new object[] { aMessage } );
			else
			{
				if( lstLog.Items.Count > 200 )
					for( int i = 1; i < 100; ++i )
						lstLog.Items.RemoveAt( 0 );
				lstLog.Items.Add( logMsg );
			}
		}
	}
}
