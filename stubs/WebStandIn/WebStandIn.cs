using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

// A stand-in web server that the programs reach as their HTTP proxy (http_proxy). It answers
// `GET http://host/path?query` and, after `CONNECT host:443`, TLS with a certificate for host signed by
// the local CA in the state folder, from files in the data folder: <data>/<host>/<path><query>.
// A POST (a SOAP call) is answered from the same file, or from <path><query>#<method> when its SOAPAction
// header names a method (".../ndfdXML.wsdl#NDFDgen" -> ndfdXMLserver.php#NDFDgen) and that file exists, as text/xml.
// Anything else is 404. Usage: mono WebStandIn.exe <port> <data folder> <state folder with ca.pem, ca.key>
static class WebStandIn
{
    static string data, state;
    static readonly object certLock = new object();

    static void Main(string[] args)
    {
        data = Path.GetFullPath(args[1]);
        state = Path.GetFullPath(args[2]);
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("WebStandIn on 127.0.0.1:" + args[0] + ", data " + data);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => { using (client) try { Serve(client.GetStream(), null); } catch (Exception e) { Console.WriteLine(e.Message); } }).Start();
        }
    }

    // Answers one request on s; host is the CONNECT target once inside a tunnel, else null.
    static void Serve(Stream s, string host)
    {
        string[] request = ReadLine(s).Split(' ');
        int length = 0;
        string action = "";
        for (string header; (header = ReadLine(s)).Length > 0;) // the headers: only a POST's length and SOAP action
        {
            if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(header.Substring(15).Trim());
            if (header.StartsWith("SOAPAction:", StringComparison.OrdinalIgnoreCase)) action = header.Substring(11).Trim().Trim('"');
        }
        for (int i = 0; i < length && s.ReadByte() >= 0; i++) { } // a POST body: read, not needed
        if (request.Length < 2) return;
        if (request[0] == "CONNECT" && host == null)
        {
            host = request[1].Split(':')[0].ToLowerInvariant();
            Write(s, "HTTP/1.1 200 Connection established\r\n\r\n");
            using (var ssl = new SslStream(s))
            {
                ssl.AuthenticateAsServer(Certificate(host), false, System.Security.Authentication.SslProtocols.Tls12, false);
                Serve(ssl, host);
            }
            return;
        }
        Uri uri = new Uri(host == null ? request[1] : "https://" + host + request[1]);
        string file = Path.GetFullPath(Path.Combine(data, uri.Host, Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/') + uri.Query));
        if ((uri.AbsolutePath + uri.Query).EndsWith("/")) file = Path.Combine(file, "index.html"); // a folder URL: its index.html
        if (request[0] == "POST" && action.Contains("#") && File.Exists(file + action.Substring(action.IndexOf('#')))) file += action.Substring(action.IndexOf('#'));
        bool found = file.StartsWith(data + Path.DirectorySeparatorChar) && File.Exists(file);
        byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("Not found\n");
        Console.WriteLine(request[0] + " " + uri + " -> " + (found ? file : "404"));
        Write(s, (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: " + (request[0] == "POST" ? "text/xml; charset=utf-8" : "application/octet-stream") + "\r\nContent-Length: "
            + body.Length + "\r\nConnection: close\r\nProxy-Connection: close\r\n\r\n");
        if (request[0] != "HEAD") s.Write(body, 0, body.Length);
        s.Flush();
    }

    // The certificate for host, made once with openssl and signed by the CA; kept as state/host.pfx.
    static X509Certificate2 Certificate(string host)
    {
        if (!Regex.IsMatch(host, "^[a-z0-9.-]+$")) throw new ArgumentException("bad host " + host);
        lock (certLock)
        {
            string pfx = Path.Combine(state, host + ".pfx");
            if (!File.Exists(pfx))
            {
                File.WriteAllText(Path.Combine(state, host + ".ext"), "subjectAltName=DNS:" + host + "\nextendedKeyUsage=serverAuth\n");
                OpenSsl("req -new -newkey rsa:2048 -nodes -keyout {0}.key -subj /CN={0} -out {0}.csr", host);
                OpenSsl("x509 -req -in {0}.csr -CA ca.pem -CAkey ca.key -CAcreateserial -days 825 -sha256 -extfile {0}.ext -out {0}.pem", host);
                OpenSsl("pkcs12 -export -in {0}.pem -inkey {0}.key -out {0}.pfx -passout pass: -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1", host);
            }
            return new X509Certificate2(pfx, "");
        }
    }

    static void OpenSsl(string args, string host)
    {
        var p = Process.Start(new ProcessStartInfo("openssl", string.Format(args, host)) { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = state });
        string errors = p.StandardError.ReadToEnd();
        p.WaitForExit();
        if (p.ExitCode != 0) throw new Exception("openssl " + args + " failed: " + errors);
    }

    static string ReadLine(Stream s)
    {
        var line = new StringBuilder();
        for (int b; (b = s.ReadByte()) >= 0 && b != '\n';)
            if (b != '\r') line.Append((char)b);
        return line.ToString();
    }

    static void Write(Stream s, string text)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        s.Write(bytes, 0, bytes.Length);
    }
}
