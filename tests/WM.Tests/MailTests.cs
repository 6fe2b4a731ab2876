/*
 * Checks that CommonLibrary.SendEmailFomSMTP delivers a mail with its attachment to a fake SMTP
 * server on loopback port 25250. ReceiveOneMail plays the server side of one session on a worker
 * task and returns every line the client sent. The test method sends on its own thread, then
 * searches that record for the TLS request, sender, recipient, subject, body and attachment names.
 * The listener is started before the send call so the client's connection is queued, and it is
 * stopped in finally.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Bralerio.Shared.VMGold.WM;
using Xunit;

namespace WM.Tests
{
    public class MailTests
    {
        /// <summary>
        /// Takes one SMTP session on 127.0.0.1:25250, the server and port of the test's settings,
        /// answering every command, and returns all that the client sent.
        /// </summary>
        private static string ReceiveOneMail(TcpListener listener)
        {
            // Collects commands and message text alike, so one search covers both headers and
            // body.
            StringBuilder received = new StringBuilder();
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII))
            {
                // SMTP replies end in CRLF, and AutoFlush sends each reply at once so the client
                // never waits on a buffered answer.
                writer.NewLine = "\r\n";
                writer.AutoFlush = true;
                // The client waits for this greeting before sending its first command.
                writer.WriteLine("220 localhost");
                // True between DATA and the lone "." line; lines read in that span are recorded
                // but get no reply.
                bool data = false;
                string line;
                // ReadLine returns null when the client closes the connection, which also ends the
                // session without QUIT.
                while ((line = reader.ReadLine()) != null)
                {
                    received.AppendLine(line);
                    if (data)
                    {
                        // A line holding only "." ends the message text; the 250 reply accepts it
                        // and returns to command mode.
                        if (line == ".")
                        {
                            data = false;
                            writer.WriteLine("250 OK");
                        }
                    }
                    else if (line.StartsWith("DATA"))
                    {
                        data = true;
                        writer.WriteLine("354 End data with .");
                    }
                    else if (line.StartsWith("QUIT"))
                    {
                        writer.WriteLine("221 Bye");
                        // Leaving the loop lets the using blocks close the connection.
                        break;
                    }
                    else
                    {
                        // Any other command gets 250, so the client always goes on to its next
                        // step.
                        writer.WriteLine("250 OK");
                    }
                }
            }
            return received.ToString();
        }

        [Fact]
        public void MailGoesToTheConfiguredServerWithItsAttachment()
        {
            string attachment = Path.Combine(TestFolder.Create(), "statement.txt");
            File.WriteAllText(attachment, "statement");
            TcpListener listener = new TcpListener(IPAddress.Loopback, 25250);
            listener.Start();
            try
            {
                // AcceptTcpClient blocks, so the server side runs on a pool thread while the send
                // call runs here.
                Task<string> session = Task.Run(() => ReceiveOneMail(listener));
                // The attachment list holds an existing file, a null and a path that does not
                // exist; only the existing file is expected in the mail.
                CommonLibrary.SendEmailFomSMTP("client@agency.test", "Monthly statement", "Please find the statement.",
                                               new string[] { attachment, null, attachment + ".missing" });
                // Fails after 20 seconds instead of hanging if the session never ends.
                Assert.True(session.Wait(20000));
                string mail = session.Result;

                Assert.Contains("STARTTLS", mail);
                // The optional space accepts either form of the command; this sender address is
                // not passed by the test, so the send call supplies it itself.
                Assert.Matches("MAIL FROM: ?<reports@agency.test>", mail);
                Assert.Matches("RCPT TO: ?<client@agency.test>", mail);
                Assert.Contains("Subject: Monthly statement", mail);
                Assert.Contains("Please find the statement.", mail);
                Assert.Contains("statement.txt", mail);
                // Needed beside the previous check, since "statement.txt" is also a substring of
                // the missing path's name.
                Assert.DoesNotContain("statement.txt.missing", mail);
            }
            finally
            {
                // Frees the port even when an assertion fails.
                listener.Stop();
            }
        }
    }
}
