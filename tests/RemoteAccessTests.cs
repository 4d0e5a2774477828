/*
 * Tests both sides of remote access with fixed 64-byte messages. As server, the program answers a
 * client's command with its radio's reply and shows each command in its window. As client, it
 * sends its polls to a listener the test runs and takes the answers as its radio's. Exchange pumps
 * messages while it waits for each reply, so the program can act during the wait. Each test closes
 * the server window or listener it opened.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace MeldeVex.Tests
{
    /// <summary>
    /// Remote access over 127.0.0.1: the program serving its radio, and the program reaching a
    /// served radio. The other end of each connection is played by the test.
    /// </summary>
    public class RemoteAccessTests
    {
        static int FreePort()
        {
            // Port 0 lets the system choose a free port, which is read and then released for the
            // server to bind.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static void EnableServer(Program p, int port)
        {
            p.Scan();
            Ui.Run(() => ((TextBox)p["textBoxServerPort"]).Text = port.ToString());
            p.Call("buttonEnableServer_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Sends one 64-byte command and gives the reply, while the program runs.
        /// </summary>
        static byte[] Exchange(TcpClient client, byte[] request)
        {
            // request must hold at least 64 bytes. The read is checked up to 100 times at 50 ms,
            // about 5 s, and must return all 64 bytes in one read.
            client.GetStream().Write(request, 0, 64);
            var reply = new byte[64];
            Task<int> read = client.GetStream().ReadAsync(reply, 0, 64);
            for (int i = 0; i < 100 && !read.IsCompleted; i++)
                Ui.Pump(50);
            Assert.True(read.IsCompleted);
            Assert.Equal(64, read.Result);
            return reply;
        }

        [Fact]
        public void AClientsPollThroughTheServerGetsTheRadiosReply()
        {
            using (var p = new Program())
            {
                int port = FreePort();
                EnableServer(p, port);
                // A second click while it listens starts nothing new.
                p.Call("buttonEnableServer_Click", null, EventArgs.Empty);
                var server = (Form)p["RAServer"];
                var shown = new List<string>();
                Ui.Run(() =>
                {
                    var status = (TextBox)Ui.Get(server, "textBoxRemoteConnectionStatus");
                    // Every text the status box takes is recorded, so the check below sees each
                    // state and not only the last.
                    status.TextChanged += (s, e) => shown.Add(status.Text);
                });
                var request = new byte[64];
                request[0] = 0x3F; request[1] = 0x3E;
                request[2] = 1; request[3] = 1; request[4] = 3; // GUID and firmware version
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    byte[] reply = Exchange(client, request);
                    // Bytes 2 to 9 are printed as hex in pairs: for example, 01 02 03 04 05 06 07
                    // 08 gives 0102-0304-0506-0708, the form of current_guid.
                    string guid = reply[2].ToString("X2") + reply[3].ToString("X2") + "-" + reply[4].ToString("X2") + reply[5].ToString("X2") + "-" +
                                  reply[6].ToString("X2") + reply[7].ToString("X2") + "-" + reply[8].ToString("X2") + reply[9].ToString("X2");
                    Assert.Equal((string)p["current_guid"], guid);
                    // The window shows each command alone.
                    Exchange(client, request);
                    // Each recorded status must be between 1 and 64 characters: never empty and
                    // never longer than one command.
                    Assert.All(shown, text => Assert.InRange(text.Length, 1, 64));
                }
                // Once that client has gone, the next one is served.
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    Exchange(client, request);
                }
                Ui.Run(() => server.Close());
            }
        }

        [Fact]
        public void AServerThatDidNotStartIsDisabledWithoutError()
        {
            using (var p = new Program())
            {
                // 70000 is above 65535, the highest TCP port, so the server cannot listen and must
                // show an error.
                EnableServer(p, 70000);
                var server = (Form)p["RAServer"];
                Assert.StartsWith("Error", Ui.Run(() => ((TextBox)Ui.Get(server, "textBoxRemoteConnectionStatus")).Text));
                // Disabling after the failure must dispose the server window.
                Ui.Run(() => Ui.Call(server, "buttonDisableServer_Click", null, EventArgs.Empty));
                Assert.True(Ui.Run(() => server.IsDisposed));
            }
        }

        [Fact]
        public void AServerWhoseClientSendsNothingTimesOut()
        {
            using (var p = new Program())
            {
                int port = FreePort();
                EnableServer(p, port);
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    // Twelve seconds pass with nothing sent, by which time the server must report
                    // the timeout.
                    Ui.Pump(12000);
                    var server = (Form)p["RAServer"];
                    Assert.Equal("Timed out waiting for data", Ui.Run(() => ((TextBox)Ui.Get(server, "textBoxRemoteConnectionStatus")).Text));
                    Ui.Run(() => server.Close());
                }
            }
        }

        [Fact]
        public void AConnectedClientTakesTheServersReplyAsItsRadios()
        {
            using (var p = new Program())
            {
                // The listener on a system-chosen port plays the remote server.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                Ui.Run(() =>
                {
                    ((TextBox)p["txtProductID"]).Text = "0901"; // no radio of its own
                    ((TextBox)p["textBoxServerIPAddress"]).Text = "not-an-address";
                    ((TextBox)p["textBoxServerPort"]).Text = port.ToString();
                });
                // An address that does not parse must be rejected with a status message.
                p.Call("buttonConnectToServer_Click", null, EventArgs.Empty);
                Assert.Equal("Invalid IP Address", Ui.Run(() => ((TextBox)p["textBoxConnectionStatus"]).Text));

                Ui.Run(() => ((TextBox)p["textBoxServerIPAddress"]).Text = "127.0.0.1");
                // The accept is started before the click so the connection is taken. accept.Result
                // blocks until the program has connected.
                Task<TcpClient> accept = listener.AcceptTcpClientAsync();
                p.Call("buttonConnectToServer_Click", null, EventArgs.Empty);
                using (TcpClient session = accept.Result)
                {
                    // Every request is answered with the same GUID.
                    Task.Run(() =>
                    {
                        var request = new byte[64];
                        var reply = new byte[64];
                        reply[0] = 0x3F; reply[1] = 0x3E;
                        // Bytes 2 to 9 hold A2 to A9, which the program must show as the GUID
                        // A2A3-A4A5-A6A7-A8A9.
                        for (int i = 2; i < 10; i++)
                            reply[i] = (byte)(0xA0 + i);
                        try
                        {
                            // The loop ends when Read returns 0 after the close, and an exception
                            // from the closed socket also ends the task quietly.
                            while (session.GetStream().Read(request, 0, 64) > 0)
                                session.GetStream().Write(reply, 0, 64);
                        }
                        catch (Exception) { }
                    });
                    p.Call("Get_MSP_GUID");
                    Assert.Equal("A2A3-A4A5-A6A7-A8A9", (string)p["current_guid"]);
                    Assert.True((bool)p["myDeviceDetected"]);

                    // The server ends the session: the next exchange reports the connection lost,
                    // and polling goes on without an exception.
                    session.Close();
                    p.Call("Get_MSP_GUID");
                    Assert.Equal("Network connection did not respond", Ui.Run(() => ((TextBox)p["textBoxConnectionStatus"]).Text));
                    Assert.False((bool)p["myDeviceDetected"]);
                    p.Call("timerPollDeviceTimer_Tick", null, EventArgs.Empty);
                }
                // A fresh accept checks that the same button connects again after the loss and
                // reports Connected.
                accept = listener.AcceptTcpClientAsync();
                p.Call("buttonConnectToServer_Click", null, EventArgs.Empty);
                Assert.Equal("Connected", Ui.Run(() => ((TextBox)p["textBoxConnectionStatus"]).Text));
                accept.Result.Close();
                listener.Stop();
            }
        }
    }
}
