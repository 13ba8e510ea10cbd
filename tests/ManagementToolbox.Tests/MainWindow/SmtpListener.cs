/*
 * A small SMTP server for tests that records the mail it receives. The constructor starts a
 * listener on a loopback port that the operating system picks. It then starts a background thread
 * that accepts connections and gives each client its own session thread. A session answers every
 * command, collects the lines after DATA until a lone dot, and adds the text to a shared list
 * under a lock. Messages hands out a copy of that list. Dispose stops the listener, which ends the
 * accept loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ManagementToolbox.Tests.MainWindow
{
    /// <summary>A small SMTP server on a free loopback port that keeps the messages it is given (no TLS, no AUTH).</summary>
    public sealed class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system choose a free port, so several listeners can run at
        /// once without clashing.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<string> _messages = new List<string>();

        public SmtpListener()
        {
            _listener.Start();
            // The thread is a background thread so it cannot keep the process alive while it is
            // blocked waiting for a client.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Reads the port actually bound; it is only meaningful because Start already ran in the
        /// constructor.
        /// </summary>
        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>The messages received so far (headers and body as sent).</summary>
        public List<string> Messages
        {
            // Locks the same list the sessions lock when adding, and returns a copy, so a caller
            // can enumerate it while sessions keep adding.
            get { lock (_messages) return new List<string>(_messages); }
        }

        /// <summary>
        /// Stopping the listener makes the blocked AcceptTcpClient throw, which Serve catches to
        /// end its loop; sessions already open carry on until their client leaves.
        /// </summary>
        public void Dispose() => _listener.Stop();

        private void Serve()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    // One thread per connection, so a client that never sends QUIT does not block
                    // later connections.
                    new Thread(() => Talk(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        /// <summary>One SMTP session: every command is accepted, the DATA part is kept.</summary>
        private void Talk(TcpClient client)
        {
            try
            {
                using (client)
                {
                    var stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    // SMTP replies end in CRLF, and AutoFlush sends each reply at once so the
                    // client is not left waiting on a buffered line.
                    var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                    writer.WriteLine("220 localhost");
                    StringBuilder data = null;
                    string line;
                    // ReadLine returns null when the client closes the connection, which ends the
                    // session without QUIT.
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (data != null)
                        {
                            // Only a line that is exactly "." ends the message; other lines,
                            // including ones that start with a dot, are kept unchanged.
                            if (line != ".")
                            {
                                data.AppendLine(line);
                                continue;
                            }
                            // Lines were joined with AppendLine, so a body of "a" and "b" is
                            // stored as "a", newline, "b", newline.
                            lock (_messages) _messages.Add(data.ToString());
                            data = null;
                            writer.WriteLine("250 OK");
                            continue;
                        }

                        // The comparison is on upper case, so "ehlo" and "EHLO" are treated alike;
                        // HELO, MAIL, RCPT and anything unknown fall through to 250 OK.
                        var command = line.ToUpperInvariant();
                        if (command.StartsWith("EHLO")) writer.WriteLine("250 localhost");
                        else if (command.StartsWith("DATA"))
                        {
                            data = new StringBuilder();
                            writer.WriteLine("354 End with <CRLF>.<CRLF>");
                        }
                        else if (command.StartsWith("QUIT"))
                        {
                            writer.WriteLine("221 Bye");
                            // Leaving the loop disposes the client through the using block.
                            break;
                        }
                        else writer.WriteLine("250 OK");
                    }
                }
            }
            catch (IOException)
            {
                // The client went away.
            }
        }
    }
}
