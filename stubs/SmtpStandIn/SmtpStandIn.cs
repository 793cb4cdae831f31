using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

// Stand-in for the outgoing mail (SMTP) server of the user's settings, to which the main program sends
// its e-mail and text messages. It accepts every message, unauthenticated and without TLS, and writes
// each one, as received (headers and body), to a file <n>-<ticks>.eml in its folder.
// Run: mono SmtpStandIn.exe <port> <folder>   (or call SmtpStandIn.Start(port, folder) in process).
public static class SmtpStandIn
{
    static int m_iCount;

    static void Main(string[] args)
    {
        Start(int.Parse(args[0]), args[1]);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Listens on 127.0.0.1:port in the background; returns the listener.</summary>
    public static TcpListener Start(int iPort, string sFolder)
    {
        Directory.CreateDirectory(sFolder);
        var oListener = new TcpListener(IPAddress.Loopback, iPort);
        oListener.Start();
        new Thread(() =>
        {
            while (true)
            {
                TcpClient oClient;
                try { oClient = oListener.AcceptTcpClient(); } catch { return; }
                new Thread(() => Serve(oClient, sFolder)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
        return oListener;
    }

    static void Serve(TcpClient oClient, string sFolder)
    {
        using (oClient)
        using (var oStream = oClient.GetStream())
        using (var oReader = new StreamReader(oStream, Encoding.ASCII))
        using (var oWriter = new StreamWriter(oStream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
        {
            try
            {
                oWriter.WriteLine("220 localhost SMTP stand-in");
                string sLine;
                while ((sLine = oReader.ReadLine()) != null)
                {
                    string sVerb = sLine.Length >= 4 ? sLine.Substring(0, 4).ToUpperInvariant() : sLine.ToUpperInvariant();
                    if (sVerb == "EHLO") { oWriter.WriteLine("250-localhost"); oWriter.WriteLine("250 8BITMIME"); }
                    else if (sVerb == "DATA")
                    {
                        oWriter.WriteLine("354 end with <CRLF>.<CRLF>");
                        var oMessage = new StringBuilder();
                        while ((sLine = oReader.ReadLine()) != null && sLine != ".")
                            oMessage.Append(sLine.StartsWith("..") ? sLine.Substring(1) : sLine).Append("\r\n");
                        string sFile = Path.Combine(sFolder, Interlocked.Increment(ref m_iCount) + "-" + DateTime.Now.Ticks + ".eml");
                        File.WriteAllText(sFile, oMessage.ToString());
                        oWriter.WriteLine("250 OK");
                    }
                    else if (sVerb == "QUIT") { oWriter.WriteLine("221 bye"); return; }
                    else oWriter.WriteLine("250 OK");   // HELO, MAIL FROM, RCPT TO, RSET, NOOP
                }
            }
            catch (IOException) { }
        }
    }
}
