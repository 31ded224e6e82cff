/*
 * Discovers and configures network devices over UDP. Open creates a broadcast-enabled sending
 * socket and a listener socket, then starts a thread that binds the listener to ipPortNo on every
 * local address and receives datagrams in a loop. Each datagram is copied into RxArray, parsed
 * into the nested DataRecievedEventArgs and its ATopStruct, logged to the list box and raised
 * through OnDataRecieved. Invite and ConfigXport fill a fresh ATopStruct, serialize it into
 * TxArray and send it to ipAddr:ipPortNo. SetPort must run before Open and before any send,
 * because it supplies the address, port and log list they all read. The top-level
 * DataRecievedEventArgs parses a separate reply format of a four-letter tag followed by
 * zero-terminated strings.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using DevExpress.XtraEditors;
using System.Net.NetworkInformation;

namespace Cynero.VELTEVIK.SISCOM
{
	/// <summary>
	/// Parses a reply that starts with a four-character ASCII tag and continues with
	/// zero-terminated text fields. Inside UdpServerSocket this type is hidden by the nested class
	/// of the same name.
	/// </summary>
	public class DataRecievedEventArgs:EventArgs
	{
		public byte[] RXArray;
		public int RXLen;
		public EndPoint Endpoint;
		public string Ipaddress;
		public string Msg = "";
		public string Serno = "";
		public string Ejmp = "";
		public string SecStr = "";

		public DataRecievedEventArgs(EndPoint pEndpoint, byte[] pRXArray, int pRXLen)
		{
			this.RXArray = pRXArray;
			this.RXLen = pRXLen;

			this.Endpoint = pEndpoint;
			Ipaddress = pEndpoint.ToString();
			Ipaddress = Ipaddress.Substring(0, Ipaddress.IndexOf(':'));

			processDevProps(pEndpoint, pRXArray, pRXLen);


		}

		/// <summary>
		/// An "RPLY" reply carries a jumper byte at index 4, where 0 gives "Jumper on", and its
		/// serial starts at index 5. Every other tag has its serial start at index 4. For "EIGN"
		/// followed by "AB12\0XY\0", Serno is "AB12" and SecStr is "XY".
		/// </summary>
		private void processDevProps(EndPoint pEndpoint, byte[] pRXArray, int pRXLen)
		{

			int n = 4;
			for (int i = 0; i < 4; i++)
			{
				Msg += (char)this.RXArray[i]; //RPLY,ERST,EJMP,EIGN
			}
			switch (Msg)
			{
				case "RPLY":					
					if (this.RXArray[4] == 0)
					{
						Ejmp = "Jumper on";
					}
					else
					{
						Ejmp = "Jumper off";
					}
					n = 5;
					break;
				case "EJMP":
					break;
				case "ERST":
					break;
				case "EIGN":
					break;
				case "DONE":
					break;
			}

			// The serial loop stops only at a zero byte. The second loop also stops at RXLen.
			while (RXArray[n] != 0x00)
			{
				Serno += (char)this.RXArray[n++];
			}
			n++; //skip the 0x00
			while (n < RXLen && RXArray[n] != 0x00)
			{
				SecStr += (char)this.RXArray[n++];
			}
		}
	}

	public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs e);

	/// <summary>
	/// Owns both sockets, the receive thread and the shared receive and transmit buffers. Logging
	/// goes to a DevExpress list box, with each write marshalled onto that control's thread.
	/// </summary>
	class UdpServerSocket
	{
		/// <summary>
		/// Holds 1024 bytes to match the receive buffer. Every datagram overwrites it, and the
		/// event args reference this same array, so a handler that keeps the data must copy it
		/// before the next datagram arrives.
		/// </summary>
		protected byte[] RxArray = new byte[1024];
		/// <summary>
		/// Is exactly the size ToByteArray writes: 28 bytes of header and IPs, plus
		/// 16+16+9+2+37+2+126+4+6+4+4+46, gives 300. SendTo sends all of it.
		/// </summary>
		protected byte[] TxArray = new byte[300];
		/// <summary>
		/// The delegate type resolves to the nested DataRecievedEventHandler, so subscribers
		/// receive the nested args class that carries ATOPSTRUCT.
		/// </summary>
		public event DataRecievedEventHandler OnDataRecieved;


		private ListBoxControl lstLog;

		public Thread UdpReceiveThread;
		private Socket sendingSocket;
		private Socket listenerSocket;
		private IPAddress ipAddr;
		private int ipPortNo;


		/// <summary>
		/// These are the command codes for the first byte of the record. Code 4 has no name here,
		/// and logMsg shows unmatched codes as an empty "&lt;&gt;".
		/// </summary>
		public const char SETUP_REQ = (char)0;
		public const char INVITE_ACK = (char)1;
		public const char INVITE_REQ = (char)2;
		public const char ACK = (char)3;
		public const char RESET_REQ = (char)5;

		public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs e);
		protected int RxLen;
		protected int TxLen;


		/// <summary>
		/// Occupies 4 bytes in the record: a mode byte, a baud byte and a 2-byte delimiter.
		/// </summary>
		public class PortCfg
		{
			public char mode;
			public char baud;
			public ushort delimiter;
		}

		/// <summary>
		/// Models a fixed 300-byte record. The byte constructor reads the fields and ToByteArray
		/// writes them in the same order, so a field added to one must be added to the other at the
		/// same offset. Multi-byte numbers use BitConverter and so follow the host's byte order.
		/// </summary>
		public class ATopStruct
		{
			private char m_Cmd = (char)0;
			private char m_htype;
			private char m_hlen;
			private char m_hops;
			private UInt32 m_xid;
			private UInt16 m_secs;
			private UInt16 m_unused;
			private UInt32 m_RemIp;
			private UInt32 m_NewIp;
			private UInt32 m_MyIp;
			private UInt32 m_Gateway;
			private byte[] m_Mac = new byte[16];
			private byte[] m_Model = new byte[16];
			private byte[] m_ModelShort = new byte[9];
			private char m_HwCfg2;
			private char m_HwCfg1;
			private byte[] m_Psw = new byte[37];
			private byte[] m_OSver = new byte[2];
			private byte[] m_APver = new byte[126];
			private UInt32 m_Netmask;
			private byte[] m_NewMac = new byte[6];
			private PortCfg Port1_cfg = new PortCfg();
			private PortCfg Port2_cfg = new PortCfg();
			private byte[] m_Reserved = new byte[46];



			/// <summary>
			/// src must hold at least 300 bytes. Received datagrams pass the 1024-byte RxArray, so
			/// a short datagram parses its missing tail as zeros from the freshly allocated receive
			/// buffer.
			/// </summary>
			public ATopStruct( byte[] src )
			{
				int n = 0;
				m_Cmd = (char)src[n];
				n++;
				m_htype = (char)src[n];
				n++;
                m_hlen = (char)src[n];
				n++;
                m_hops = (char)src[n];
				n++;
                m_xid = BitConverter.ToUInt32(src, n);
                n += 4;
                m_secs = BitConverter.ToUInt16(src, n);
                n += 2;
                m_unused = BitConverter.ToUInt16(src, n);
                n += 2;
				m_RemIp = BitConverter.ToUInt32( src, n );
				n+=4;
                m_NewIp = BitConverter.ToUInt32(src, n);
                n += 4;
                m_MyIp = BitConverter.ToUInt32(src, n);
				n+=4;
                m_Gateway = BitConverter.ToUInt32(src, n);
				n+=4;
				// The field is 16 bytes wide, but MacToStr and StrToMac use only the first 6.
				Buffer.BlockCopy( src, n, m_Mac, 0, m_Mac.Length );
				n+=m_Mac.Length;
				Buffer.BlockCopy( src, n, m_Model, 0, m_Model.Length );
				n+=m_Model.Length;
				Buffer.BlockCopy( src, n, m_ModelShort, 0, m_ModelShort.Length );
				n+=m_ModelShort.Length;
				m_HwCfg2 = (char)src[n];
				n++;
				m_HwCfg1 = (char)src[n];
				n++;
				Buffer.BlockCopy( src, n, m_Psw, 0, m_Psw.Length );
				n+=m_Psw.Length;
				Buffer.BlockCopy( src, n, m_OSver, 0, m_OSver.Length );
				n+=m_OSver.Length;
				Buffer.BlockCopy( src, n, m_APver, 0, m_APver.Length );
				n+=m_APver.Length;
                m_Netmask = BitConverter.ToUInt32(src, n);
				n+=4;
				Buffer.BlockCopy( src, n, m_NewMac, 0, m_NewMac.Length );
				n+=m_NewMac.Length;
				Port1_cfg.mode = (char)src[n];
				n++;
				Port1_cfg.baud = (char)src[n];
				n++;
                Port1_cfg.delimiter = BitConverter.ToUInt16(src, n);
                n += 2;
				Port2_cfg.mode = (char)src[n];
				n++;
				Port2_cfg.baud = (char)src[n];
				n++;
                Port2_cfg.delimiter = BitConverter.ToUInt16(src, n);
                n += 2;
				Buffer.BlockCopy( src, n, m_Reserved, 0, m_Reserved.Length );
				n+=m_Reserved.Length;
			}

			/// <summary>
			/// Leaves every number and array zeroed. Invite and ConfigXport start from this before
			/// setting the fields they send.
			/// </summary>
			public ATopStruct()
			{
			}

			private string IntToIpstr( UInt32 pIP )
			{
				IPAddress ipa = new IPAddress( pIP );
				return( ipa.ToString() );
			}

			/// <summary>
			/// IPAddress.Parse throws FormatException on bad text, which ConfigXport catches to
			/// abort the send.
			/// </summary>
			private UInt32 IpstrToInt( string pIP )
			{
				IPAddress ipa = IPAddress.Parse( pIP );
				return( (UInt32)ipa.Address );
			}

			/// <summary>
			/// Formats the first six bytes as uppercase hex pairs joined by colons, for example
			/// "00:1A:2B:3C:4D:5E".
			/// </summary>
			private string MacToStr( byte[] pMac )
			{
				string str = "";
				for( int i=0; i<6; i++ )
				{
					if( str != "" ) str += ":";
					str += String.Format( "{0:X2}", pMac[ i ] );
				}
				return( str );
			}

			/// <summary>
			/// Reads the two characters at offset i*3, so it expects pairs separated by one
			/// character. Letters become values by subtracting '7' (code 55), so "0A" gives 0*16+10
			/// = 10. A pair past the end of the string throws, and that byte becomes 0.
			/// </summary>
			private void StrToMac( string psMac, byte[] pMac )
			{
				int i;
				char[] c;
				int n, l, d;
				for( i=0; i<6; i++ )
				{
					try
					{
						c = psMac.ToUpper().ToCharArray( i*3, 2 );
						n = 0;
						for( l=0; l<2; ++l )
						{
							if( c[l] >= '0' && c[l] <= '9' )
								d = c[l] - '0';
							else
								d = c[l] - '7';
							n = n*16 + d;
						}
					}
					catch
					{
						n = 0;
					}
					pMac[i] = (byte)n;
				}
			}

			/// <summary>
			/// Encodes as ASCII and copies at most the target's length. Longer text is cut off, and
			/// target bytes past a shorter text keep their old values.
			/// </summary>
			private void  StrToByteArray( string pStr, ref byte[] pChar )
			{
				System.Text.ASCIIEncoding asen= new System.Text.ASCIIEncoding();
				byte[] ba = asen.GetBytes( pStr );
				Buffer.BlockCopy( ba, 0, pChar, 0, Math.Min( ba.Length, pChar.Length ) );				
			}

			/// <summary>
			/// Decodes the whole array and trims NUL characters from both ends only, so an embedded
			/// NUL stays in the string.
			/// </summary>
			private string ByteArrayToStr( byte[] pChar )
			{
				char[] cr = new char[pChar.Length];
				System.Text.Decoder d = System.Text.Encoding.ASCII.GetDecoder();
				d.GetChars( pChar, 0, pChar.Length, cr, 0 );
				System.String str1 = new System.String( cr );
				return( str1.Trim( '\0' ) );
			}

			public char Cmd
			{
				get
				{
					return( m_Cmd );
				}
				set
				{
					m_Cmd = value;
				}
			}

			public char htype
			{
				get
				{
					return( m_htype );
				}
				set
				{
					m_htype = value;
				}
			}

			public char hlen
			{
				get
				{
					return( m_hlen );
				}
				set
				{
					m_hlen = value;
				}
			}

			public char hops
			{
				get
				{
					return( m_hops );
				}
				set
				{
					m_hops = value;
				}
			}

			public UInt32 xid
			{
				get
				{
					return( m_xid );
				}
				set
				{
					m_xid = value;
				}
			}

			public UInt16 secs
			{
				get
				{
					return( m_secs );
				}
				set
				{
					m_secs = value;
				}
			}

			public UInt16 unused
			{
				get
				{
					return( m_unused );
				}
				set
				{
					m_unused = value;
				}
			}

			public string RemIp
			{
				get
				{
					return( IntToIpstr( m_RemIp ) );
				}
				set
				{
					m_RemIp = IpstrToInt( value );
				}
			}

			public string NewIp
			{
				get
				{
					return( IntToIpstr( m_NewIp ) );
				}
				set
				{
					m_NewIp = IpstrToInt( value );
				}
			}

			public string MyIp
			{
				get
				{
					return( IntToIpstr( m_MyIp ) );
				}
				set
				{
					m_MyIp = IpstrToInt( value );
				}
			}

			public string Gateway
			{
				get
				{
					return( IntToIpstr( m_Gateway ) );
				}
				set
				{
					m_Gateway = IpstrToInt( value );
				}
			}

			public string Mac
			{
				get
				{
					return( MacToStr( m_Mac ) );
				}
				set
				{
					StrToMac( value, m_Mac );
				}
			}

			public string Model
			{
				get
				{
					return( ByteArrayToStr( m_Model ) );
				}
				set
				{
					StrToByteArray( value, ref m_Model );
				}
			}

			public string ModelShort
			{
				get
				{
					return( ByteArrayToStr( m_ModelShort ) );
				}
				set
				{
					StrToByteArray( value, ref m_ModelShort );
				}
			}

			public char HwCfg2
			{
				get
				{
					return( m_HwCfg2 );
				}
				set
				{
					m_HwCfg2 = value;
				}
			}

			public char HwCfg1
			{
				get
				{
					return( m_HwCfg1 );
				}
				set
				{
					m_HwCfg1 = value;
				}
			}

			public string Psw
			{
				get
				{
					return( ByteArrayToStr( m_Psw ) );
				}
				set
				{
					StrToByteArray( value, ref m_Psw );
				}
			}

			public string OSver
			{
				get
				{
					// Shows byte 1 before byte 0, so the bytes {3, 2} read as "2.3".
					return( string.Format( "{0}.{1}", m_OSver[ 1 ], m_OSver[ 0 ] ) ); 
				}
				set
				{
					StrToByteArray( value, ref m_OSver );
				}
			}

			public string APver
			{
				get
				{
					return( ByteArrayToStr( m_APver ) );
				}
				set
				{
					StrToByteArray( value, ref m_APver );
				}
			}

			public string Netmask
			{
				get
				{
					return( IntToIpstr( m_Netmask ) );
				}
				set
				{
					m_Netmask = IpstrToInt( value );
				}
			}

			public string NewMac
			{
				get
				{
					return( ByteArrayToStr( m_NewMac ) );
				}
				set
				{
					StrToByteArray( value, ref m_NewMac );
				}
			}

			public string Reserved
			{
				get
				{
					return( ByteArrayToStr( m_Reserved ) );
				}
				set
				{
					StrToByteArray( value, ref m_Reserved );
				}
			}

			/// <summary>
			/// dest must hold at least 300 bytes. Fields are written in the same order the byte
			/// constructor reads them, and the return value is the byte count, 300.
			/// </summary>
			public int ToByteArray( byte[] dest, int maxlen )
			{
				int n = 0;
				dest[ n ] =(byte)m_Cmd;
				n++;
				dest[ n ] =(byte)m_htype;
				n++;
				dest[ n ] =(byte)m_hlen;
				n++;
				dest[ n ] =(byte)m_hops;
				n++;
				
				Buffer.BlockCopy( System.BitConverter.GetBytes( m_xid ), 0, dest, n, 4 );
				n += 4;

				Buffer.BlockCopy( System.BitConverter.GetBytes( m_secs ), 0, dest, n, 2 );
				n += 2;

				Buffer.BlockCopy( System.BitConverter.GetBytes( m_unused ), 0, dest, n, 2 );
				n += 2;

				Buffer.BlockCopy( System.BitConverter.GetBytes( m_RemIp ), 0, dest, n, 4 );
				n+=4;
				
				Buffer.BlockCopy( System.BitConverter.GetBytes(m_NewIp), 0, dest, n, 4 );
				n+=4;

				Buffer.BlockCopy( System.BitConverter.GetBytes(m_MyIp), 0, dest, n, 4 );
				n+=4;
				
				Buffer.BlockCopy( System.BitConverter.GetBytes(m_Gateway), 0, dest, n, 4 );
				n+=4;

				Buffer.BlockCopy( m_Mac, 0, dest, n, m_Mac.Length );
				n+=m_Mac.Length;

				Buffer.BlockCopy( m_Model, 0, dest, n, m_Model.Length );
				n+=m_Model.Length;

				Buffer.BlockCopy( m_ModelShort, 0, dest, n, m_ModelShort.Length );
				n+=m_ModelShort.Length;
	
				dest[ n ] =(byte)m_HwCfg2;
				n++;

				dest[ n ] =(byte)m_HwCfg1;
				n++;

				Buffer.BlockCopy( m_Psw, 0, dest, n, m_Psw.Length );
				n+=m_Psw.Length;

				Buffer.BlockCopy( m_OSver, 0, dest, n, m_OSver.Length );
				n+=m_OSver.Length;

				Buffer.BlockCopy( m_APver, 0, dest, n, m_APver.Length );
				n+=m_APver.Length;

				Buffer.BlockCopy( System.BitConverter.GetBytes(m_Netmask), 0, dest, n, 4 );
				n+=4;

				Buffer.BlockCopy( m_NewMac, 0, dest, n, m_NewMac.Length );
				n+=m_NewMac.Length;

				dest[ n ] =(byte)Port1_cfg.mode;
				n++;

				dest[ n ] =(byte)Port1_cfg.baud;
				n++;

				Buffer.BlockCopy( System.BitConverter.GetBytes( Port1_cfg.delimiter ), 0, dest, n, 2 );
				n += 2;

				dest[ n ] =(byte)Port2_cfg.mode;
				n++;

				dest[ n ] =(byte)Port2_cfg.baud;
				n++;

				Buffer.BlockCopy( System.BitConverter.GetBytes( Port2_cfg.delimiter ), 0, dest, n, 2 );
				n += 2;

				Buffer.BlockCopy( m_Reserved, 0, dest, n, m_Reserved.Length );
				n+=m_Reserved.Length;

				return( n );
			}
		}

		/// <summary>
		/// Hides the top-level class of the same name within UdpServerSocket. Its constructor
		/// parses the buffer into an ATopStruct at once.
		/// </summary>
		public class DataRecievedEventArgs: EventArgs
		{
			public byte[] RXArray;
			public int RXLen;
			public ATopStruct ATOPSTRUCT;

			public DataRecievedEventArgs( byte[] pRXArray, int pRXLen )
			{
				this.RXArray = pRXArray;
				this.RXLen = pRXLen;
				ATOPSTRUCT = new ATopStruct( pRXArray );
			}
		}

		/// <summary>
		/// Parse throws on a malformed address and Convert.ToInt32 throws on a non-numeric port.
		/// Otherwise the method returns true.
		/// </summary>
		public bool SetPort( string pPort, string pAddr, ListBoxControl plstLog )
		{
			this.ipAddr = IPAddress.Parse(pAddr);
			this.ipPortNo = Convert.ToInt32(pPort);
			this.lstLog = plstLog;
			return( true );
		}

		/// <summary>
		/// Broadcast is enabled on the sending socket so that ipAddr may be a broadcast address.
		/// The listener is bound later, on the receive thread.
		/// </summary>
		public void Open()
		{		
			sendingSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			listenerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			sendingSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
			
			//Create the listener socket in a thread
			try
			{					
				UdpReceiveThread = new Thread(new ThreadStart(StartReceiveFrom));
				UdpReceiveThread.Start();
				AddLog("Started UdpServer's UDP Receiver Thread!");
			}
			catch(Exception ex)
			{
				AddLog("An UDP Exception has occurred!" + ex.ToString());
				UdpReceiveThread.Abort();
			}
		}

		public void Close()
		{
			CloseSockets();
		}
		
		/// <summary>
		/// Closes whichever sockets exist, then aborts the receive thread if one was started.
		/// </summary>
		private void CloseSockets()
		{
			if (sendingSocket != null)
				sendingSocket.Close();
			if (listenerSocket != null)        
				listenerSocket.Close();

			if (UdpReceiveThread != null)
				UdpReceiveThread.Abort();
		}
		
		/// <summary>
		/// Runs on its own thread. A failed local host name lookup ends the thread before binding.
		/// After binding, the loop ends only through a SocketException, which is logged.
		/// </summary>
		public void StartReceiveFrom()
		{
			try
			{
				try
				{
					Dns.GetHostEntry(Dns.GetHostName());
				}
				catch (Exception)
				{
					AddLog("Local Host not found");
					return;
				}
		
				IPEndPoint endPointFrom = new IPEndPoint(IPAddress.Any, this.ipPortNo);
				listenerSocket.Bind( endPointFrom);
				while (true)
				{
					// A fresh zeroed buffer for each datagram is what makes the bytes past the
					// received length read as zero when parsed.
					byte[] buffer = new byte[1024];
					EndPoint ept = new IPEndPoint(IPAddress.Any, this.ipPortNo);
					// This call waits (blocks) until the data is available on the network
					int dataLenght = listenerSocket.ReceiveFrom( buffer, ref ept );
					
					ComNotify(buffer,dataLenght);
				}
			}
			catch(SocketException ex)
			{
				AddLog("A Socket Exception has occurred!" + ex.ToString());
			}
		}

		/// <summary>
		/// Runs on the receive thread, so OnDataRecieved handlers run there as well and must
		/// marshal any UI work themselves.
		/// </summary>
		protected void ComNotify(byte[] pBuffer, int pLen)
		{
            pBuffer.CopyTo(RxArray, 0);
            RxLen = pLen;
            DataRecievedEventArgs de = new DataRecievedEventArgs(RxArray, RxLen);
			logMsg( de );
			if( OnDataRecieved != null )
				OnDataRecieved(this, de);
		}

		/// <summary>
		/// Builds one log line from the parsed record. A command byte outside the five named codes
		/// appears as "&lt;&gt;".
		/// </summary>
		private void logMsg( DataRecievedEventArgs e )
        {
			string command ="";
			switch (e.ATOPSTRUCT.Cmd)
			{
				case SETUP_REQ:
					command = "SETUP_REQ";
					break;
				case INVITE_ACK:
					command = "INVITE_ACK";
					break;
				case INVITE_REQ:
					command = "INVITE_REQ";
					break;
				case ACK:
					command = "ACK";
					break;
				case RESET_REQ:
					command = "RESET_REQ";
					break;
			}
			AddLog("Receive:  <" + command + "> " + e.ATOPSTRUCT.RemIp + " - "
				+ e.ATOPSTRUCT.Mac + " - " + e.ATOPSTRUCT.Gateway + " - "
				+ e.ATOPSTRUCT.Netmask + " - " + e.ATOPSTRUCT.Model + " - "
                + e.ATOPSTRUCT.OSver + " - " + e.ATOPSTRUCT.APver
                );
		}

		/// <summary>
		/// Prefixes each message with the current local time and a fixed tag.
		/// </summary>
		private void AddLog( string aMessage )
		{
            string logMsg = System.DateTime.Now.ToString() + " <SWIP> " + aMessage;
            addlstLog( logMsg );
        }

		private delegate void safe_AddlstLog( string aMessage );

		/// <summary>
		/// Invoke blocks the calling thread until the list box's thread has added the line.
		/// </summary>
		private void addlstLog( string aMessage )
		{
			if( lstLog.InvokeRequired )
			{
                safe_AddlstLog sC = new safe_AddlstLog( iAddlstLog );
                lstLog.Invoke(sC, new object[] {aMessage});
			}
			else
				iAddlstLog(aMessage);
		}

		/// <summary>
		/// When the list holds more than 200 lines, the loop removes 99 of the oldest. For example,
		/// 201 lines drop to 102 and then become 103 with the new line.
		/// </summary>
		private void  iAddlstLog( string aMessage )
		{
			if( lstLog.Items.Count > 200 )
			{
				for ( int i=1; i<100; ++i)
				lstLog.Items.RemoveAt(0);
			}
            lstLog.Items.Add(aMessage);
		}

		/// <summary>
		/// Sends an INVITE_REQ record carrying the listening port in xid and this host's Ethernet
		/// IPv4 address in MyIp. Replies arrive on the listener, which is bound to the same port.
		/// </summary>
		public void Invite()
		{
			AddLog("Send <INVITE_REQ>");
			try
			{
				Dns.GetHostEntry(Dns.GetHostName());
			}
			catch (Exception)
			{
				AddLog("Local Host not found");
				return;
			}
			ATopStruct ats = new ATopStruct();
			ats.Cmd = INVITE_REQ;
			ats.htype = (char)1;
			ats.hlen = (char)6;
			ats.hops = (char)0;
			ats.xid = (uint)this.ipPortNo;
			ats.MyIp = GetLocalIPv4(NetworkInterfaceType.Ethernet);
			TxLen = ats.ToByteArray( TxArray, 300 );
			IPEndPoint endPointTo = new IPEndPoint(this.ipAddr, this.ipPortNo  );
			try
			{
				sendingSocket.SendTo( TxArray, endPointTo );
			}
			catch( SocketException e )
			{
				AddLog(e.Message);
			}
		}

		/// <summary>
		/// Sends a SETUP_REQ record addressed by the MAC text, which StrToMac parses. The user id
		/// and password are joined with a space, NUL-terminated and cut to 37 bytes. A malformed
		/// new IP, gateway or mask logs the FormatException and sends nothing.
		/// </summary>
		public void ConfigXport( string pMacAddress, 
								 string pNewip, 
								 string pNewGateway,
								 string pNewMask, 
								 string pUserid, 
								 string pPassword )
		{
			AddLog("Send <SETUP_REQ>");
			try
			{
				Dns.GetHostEntry(Dns.GetHostName());
			}
			catch (Exception)
			{
				AddLog("Local Host not found");
				return;
			}

			ATopStruct ats = new ATopStruct();
			ats.Cmd = SETUP_REQ;
			ats.htype = (char)1;
			ats.hlen = (char)6;
			ats.hops = (char)0;
			ats.xid = (uint)this.ipPortNo;
			ats.RemIp = "0.0.0.0";
			ats.MyIp = GetLocalIPv4(NetworkInterfaceType.Ethernet);
			ats.Mac = pMacAddress;
			ats.Psw = pUserid + " " + pPassword + (char)0 ;
			try
			{
				ats.NewIp = pNewip;
				ats.Gateway = pNewGateway;
				ats.Netmask = pNewMask;
			}
			catch( FormatException e )
			{
				AddLog(e.Message);
				return;
			}
			ats.HwCfg1 = (char)2;
			TxLen = ats.ToByteArray( TxArray, 300 );
			IPEndPoint endPointTo = new IPEndPoint(this.ipAddr, this.ipPortNo  );
			try
			{
				sendingSocket.SendTo( TxArray, endPointTo );
			}
			catch( SocketException e )
			{
				AddLog(e.Message);
			}
		}

        public static string GetLocalIPv4(NetworkInterfaceType _type)
        {
            string output = IPAddress.Any.ToString();
            foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (item.NetworkInterfaceType == _type && item.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            output = ip.Address.ToString();
                        }
                    }
                }
            }
            return output;
        }
	}
}
