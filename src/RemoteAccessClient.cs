/*
 * Connects to a TCP server by IP address and port, then runs request/reply exchanges over that one
 * connection. ConnectToServer replaces any earlier TcpClient and sets Connected.
 * ExchangeTransaction writes the shared FrmMain.outputReportBuffer and gathers the reply as ASCII
 * text. CheckConnection, DisconnectFromServer and ExchangeTransaction all use the TcpClient that
 * ConnectToServer creates, so ConnectToServer must run first.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Net;
using System.Net.Sockets;


namespace MeldeVex
{
    class RemoteAccessClient
    {
        private TcpClient RAClient = null;
        public bool ON = false;
        public bool Connected;
        public string msg;
        /// <summary>
        /// Each Read fills at most these 256 bytes, so a longer reply takes several passes of the
        /// loop in ExchangeTransaction.
        /// </summary>
        public byte[] myReadBuffer = new byte[256];
        IPAddress serverAddress;
        string IPAddrString;

        public void InitClient()
        {
        }

        public bool CheckConnection()
        {
            // A zero timeout makes Poll return at once. It is true when data is waiting or when
            // the peer has closed, and peeking one byte tells the two apart without consuming it.
            // Only the closed case (readable, yet zero bytes) returns true.
            if (RAClient.Client.Poll(0, SelectMode.SelectRead))
            {
                byte[] buff = new byte[1];
                if (RAClient.Client.Receive(buff, SocketFlags.Peek) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

	    public void DisconnectFromServer()
        {
		    RAClient.Close();
		    Connected = false;
        }


        public string ConnectToServer(string IPAddressString, int port)
        {
            try
            {
                if (IPAddress.TryParse(IPAddressString, out serverAddress))
                {
                    // initialize client with command port input
                    if (RAClient != null)
                        RAClient.Close();
                    // A new TcpClient is built on every call because a closed one cannot be
                    // connected again.
                    RAClient = new TcpClient();
                    RAClient.Connect(serverAddress, port);
                    Connected = true;
                    return "Connected";
                }
                else
                    return "Invalid IP Address";
            }
            catch(Exception e)
            {
                Connected = false;
                // An unparsable address returns a fixed text and leaves Connected unchanged; a
                // connect failure clears it and returns the exception text.
                return "Error..... " + e.Message;
            }
        }

        public string ExchangeTransaction()
        {

            NetworkStream stream = RAClient.GetStream();

            if (stream.CanWrite)
            {
                byte[] myWriteBuffer = FrmMain.outputReportBuffer;
                stream.Write(myWriteBuffer, 0, myWriteBuffer.Length);
            }
            else
            {
                Console.WriteLine("Sorry.  You cannot write to this NetworkStream.");
            }

            if (stream.CanRead)
            {
                byte[] readBuffer = myReadBuffer;
                StringBuilder completeMessage = new StringBuilder();
                int numberOfBytesRead = 0;
                // Incoming message may be larger than the buffer size.
                do
                {
                    stream.ReadTimeout = 10000;     // 10 second time-out
                    try
                    {
                        // Example: a 600-byte reply already buffered is read as 256, 256 and 88
                        // bytes. The loop then stops because DataAvailable is false, so bytes that
                        // arrive later are not part of this reply.
                        numberOfBytesRead = stream.Read(readBuffer, 0, readBuffer.Length);
                        if (numberOfBytesRead == 0)
                        {
                            // The server has ended the session.
                            DisconnectFromServer();
                            return "Network connection did not respond";
                        }
                        completeMessage.AppendFormat("{0}", Encoding.ASCII.GetString(readBuffer, 0, numberOfBytesRead));
                    }
                    catch
                    {
                        // Timeouts after the 10-second ReadTimeout and other read errors land
                        // here; the TcpClient is flagged as disconnected but is not closed.
                        Connected = false;
                        return "Network connection did not respond";
                    }
                }
                while (stream.DataAvailable);

                return "You received the following message : " + completeMessage;
            }
            else
            {
                return "Sorry.  You cannot read from this NetworkStream.";
            }
        }

    }
}
