/*
 * A Windows form that hosts a one-client TCP server and shows its state in a status box and an
 * LED. Calls are expected in this order: StartServer opens the listener, ConnectionPending polls
 * for a client, and StartSession accepts it and takes its stream. GetIncomingCommand and
 * SendResponse are then called in turn on that stream. ServerEnabled and SessionActive track
 * progress through this sequence and are cleared by failure paths and by the Disable Server
 * button. Commands are read through myReadBuffer into myCompleteMessage, and replies are sent from
 * myWriteBuffer.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

using System.Net;
using System.Net.Sockets;

namespace MeldeVex
{
    public partial class RemoteAccessServer : Form
    {
        public string msg;
        public bool ServerEnabled = false;
        public bool SessionActive = false;
        public int count = 0;
        public bool DataAvailable = false;

        private TcpListener Server = null;
        private NetworkStream Stream;
        private TcpClient Client;
        public string Result;
        public string Command;
        public string Response;
        /// <summary>
        /// Both buffers hold 64 bytes. A longer command is read over several passes, and every
        /// reply sends the whole write buffer whatever it holds.
        /// </summary>
        public byte[] myReadBuffer = new byte[64];
        public byte[] myWriteBuffer = new byte[64];
        /// <summary>
        /// Holds the text of the current command and is cleared at the start of each
        /// GetIncomingCommand call.
        /// </summary>
        StringBuilder myCompleteMessage = new StringBuilder();

        public RemoteAccessServer()
        {
            InitializeComponent();
        }

        public void SetPublicIPAddress(String address)
        {
            textBoxPublicIPAddress.Text = address;
        }

        public void SetLocalIPAddress(String address)
        {
            textBoxServerIPAddress.Text = address;
        }

        public void SetRemoteConnectionStatus(String status)
        {
            textBoxRemoteConnectionStatus.Text = status;
        }

        /// <summary>
        /// state turns the LED on or off. blink only matters when the LED is on, and turning the
        /// LED off also stops it blinking.
        /// </summary>
        public void ServerEnabledLED(bool state, bool blink)
        {
            if (state)
            {
                ledRemoteConnection.Value = true;
                if (blink)
                    ledRemoteConnection.BlinkerEnabled = true;
                else
                    ledRemoteConnection.BlinkerEnabled = false;
            }
            else
            {
                ledRemoteConnection.Value = false;
                ledRemoteConnection.BlinkerEnabled = false;
            }
        }

        public void StartServer(string IPAddressString, int port)
        {
            try
            {
                IPAddress localAddr;
                // The parsed address only gates startup: a malformed string is rejected, but the
                // listener binds to every local interface through IPAddress.Any.
                if (IPAddress.TryParse(IPAddressString, out localAddr))
                {
                    Server = new TcpListener(IPAddress.Any, port);      // IP Address don't matter
                    Server.Start();
                    ServerEnabled = true;
                    textBoxRemoteConnectionStatus.Text = "Server waiting for connection";
                }
                else
                    textBoxRemoteConnectionStatus.Text = "Invalid IP Address";
            }
            catch(Exception e)
            {
                // Start failures, such as a port already in use, leave ServerEnabled false and
                // show the exception text.
                textBoxRemoteConnectionStatus.Text = "Error..... " + e.Message;
            }
        }

        public void StopServer()
        {
            Server.Stop();
            ServerEnabled = false;
        }

        public bool ConnectionPending()
        {
            // Pending does not block, so this can be polled; once it returns true, AcceptTcpClient
            // in StartSession returns without waiting.
            if (ServerEnabled)
                return Server.Pending();
            else
                return false;
        }

        public bool StartSession()
        {
            try
            {
                // AcceptTcpClient blocks until a client arrives, so call this only after
                // ConnectionPending has returned true.
                Client = Server.AcceptTcpClient();
                Stream = Client.GetStream();
                SessionActive = true;
                textBoxRemoteConnectionStatus.Text = "Session started";
                return true;
            }
            catch (SocketException e)
            {
                textBoxRemoteConnectionStatus.Text = "SocketException: " + e.ToString();
                return false;
            }
        }

        public bool GetIncomingCommand()
        {
            // Reads wait at most 10 seconds. A timeout throws, is caught below and returns false
            // while SessionActive stays true.
            Stream.ReadTimeout = 10000;     // 10 second time-out
            if (Stream.CanRead)
            {
                int numberOfBytesRead = 0;
                myCompleteMessage.Clear();
                do
                {

                    try
                    {
                        numberOfBytesRead = Stream.Read(myReadBuffer, 0, myReadBuffer.Length);
                        if (numberOfBytesRead == 0)
                        {
                            // The client has closed the session; the server waits for the next one.
                            textBoxRemoteConnectionStatus.Text = "Session ended";
                            // The listener keeps running, so a later ConnectionPending and
                            // StartSession pair can accept the next client.
                            SessionActive = false;
                            Stream.Close();
                            return false;
                        }
                        myCompleteMessage.AppendFormat("{0}", Encoding.ASCII.GetString(myReadBuffer, 0, numberOfBytesRead));
                        // The status box shows the message as it grows. For example, a 100-byte
                        // command shows 64 characters after the first pass and all 100 after the
                        // second.
                        textBoxRemoteConnectionStatus.Text = myCompleteMessage.ToString();
                    }
                    catch
                    {
                        textBoxRemoteConnectionStatus.Text = "Timed out waiting for data" ;
                        return false;
                    }
                }
                while (Stream.DataAvailable);
                // True means at least one byte was read and nothing more was waiting; the command
                // text is in myCompleteMessage.
                return true;
            }
            else
            {
                textBoxRemoteConnectionStatus.Text = "Sorry. You cannot read from this NetworkStream.";
                SessionActive = false;
                Stream.Close();
                Server.Stop();
                return false;
            }
        }

        public bool SendResponse()
        {
            if (Stream.CanWrite)
            {
                try
                {
                    Stream.Write(myWriteBuffer, 0, myWriteBuffer.Length);
                    return true;
                }
                catch
                {
                    textBoxRemoteConnectionStatus.Text = "Can't write to network";
                    // A failed write also clears ServerEnabled, so ConnectionPending reports false
                    // until StartServer runs again, even though the listener is not stopped here.
                    ServerEnabled = false;
                    SessionActive = false;
                    Stream.Close();
                    return false;
                }
            }
            else
            {
                textBoxRemoteConnectionStatus.Text = "Sorry. You cannot write to this NetworkStream.";
                ServerEnabled = false;
                SessionActive = false;
                Stream.Close();
                return false;
            }

        }

        private void buttonDisableServer_Click(object sender, EventArgs e)
        {
            ServerEnabled = false;
            // Client and Server are checked for null because the button can be pressed before any
            // session or listener exists.
            if (Client != null)
                Client.Close();
            SessionActive = false;
            if (Server != null)
                Server.Stop();

            // Closing the form raises FormClosing, whose handler does nothing, so this method's
            // teardown is all the cleanup that runs.
            this.Close();
        }

        private void RemoteAccessServer_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
