// Stands in for the outside servers the app calls: an HTTP proxy on 127.0.0.1 that answers every
// request itself (Answers.cs). Plain http comes in absolute form; https comes as CONNECT, answered with
// a certificate for that host signed by this program's own CA, then HTTP/1.1 inside TLS.
// Settings: WEB_STANDIN_PORT (default 18080, 0 = any free port), WEB_STANDIN_CA (the CA's PEM file,
// default web-standin-ca.pem in the temp folder).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace Web
{
    public static class Program
    {
        static X509Certificate2 _authority;
        static readonly ConcurrentDictionary<string, SslStreamCertificateContext> Certificates = new ConcurrentDictionary<string, SslStreamCertificateContext>();

        public static void Main()
        {
            int port = int.Parse(Environment.GetEnvironmentVariable("WEB_STANDIN_PORT") ?? "18080");
            string caFile = Environment.GetEnvironmentVariable("WEB_STANDIN_CA") ?? Path.Combine(Path.GetTempPath(), "web-standin-ca.pem");

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            _authority = MakeAuthority();
            Console.WriteLine($"web stand-in on 127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}, CA {caFile}");
            // Written whole, then moved, so whoever waits for the file never reads half of it.
            File.WriteAllText(caFile + ".part", _authority.ExportCertificatePem() + "\n");
            File.Move(caFile + ".part", caFile, true);

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    string tunnel = null;
                    while (true)
                    {
                        string requestLine = ReadLine(stream);
                        if (string.IsNullOrEmpty(requestLine))
                            return;
                        string[] parts = requestLine.Split(' ');
                        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        for (string line = ReadLine(stream); !string.IsNullOrEmpty(line); line = ReadLine(stream))
                        {
                            int colon = line.IndexOf(':');
                            headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                        }

                        // Any CONNECT target is accepted and nothing is dialled: the 200 goes out
                        // at once and the tunnel ends in this program, where a real proxy would
                        // first connect to the host.
                        if (parts[0] == "CONNECT")
                        {
                            tunnel = parts[1];
                            Write(stream, "HTTP/1.1 200 Connection established\r\n\r\n", null);
                            var ssl = new SslStream(stream);
                            ssl.AuthenticateAsServer(new SslServerAuthenticationOptions { ServerCertificateContext = CertificateFor(tunnel.Split(':')[0]) });
                            stream = ssl;
                            continue;
                        }

                        byte[] body = ReadBody(stream, headers);
                        string target = tunnel == null ? parts[1] : "https://" + tunnel + parts[1];
                        (int status, string type, string text) answer = Uri.TryCreate(target, UriKind.Absolute, out Uri uri)
                            ? Answers.Answer(parts[0], uri, Encoding.UTF8.GetString(body))
                            : (400, "text/plain", "absolute-form request expected");
                        Console.WriteLine($"{parts[0]} {target} -> {answer.status}");

                        byte[] content = Encoding.UTF8.GetBytes(answer.text);
                        Write(stream, $"HTTP/1.1 {answer.status} {Reason(answer.status)}\r\nContent-Type: {answer.type}\r\nContent-Length: {content.Length}\r\n\r\n", content);
                        // Only an explicit Connection: close ends the connection; the request's
                        // HTTP version is not read, so an HTTP/1.0 client, which a real server
                        // would close on after the answer, is kept open.
                        if (headers.TryGetValue("Connection", out string connection) && connection.Equals("close", StringComparison.OrdinalIgnoreCase))
                            return;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("connection ended: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Statuses other than these three all get the phrase Error instead of their standard
        /// reason phrase.
        /// </summary>
        static string Reason(int status) => status switch { 200 => "OK", 400 => "Bad Request", 404 => "Not Found", _ => "Error" };

        static void Write(Stream stream, string head, byte[] content)
        {
            stream.Write(Encoding.ASCII.GetBytes(head));
            if (content != null)
                stream.Write(content);
            stream.Flush();
        }

        // Byte by byte, so nothing past the line is taken from the stream (the TLS handshake follows CONNECT).
        static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0)
                    return line.Length == 0 ? null : line.ToString();
                if (b != '\r')
                    line.Append((char)b);
            }
            return line.ToString();
        }

        static byte[] ReadBody(Stream stream, Dictionary<string, string> headers)
        {
            var body = new MemoryStream();
            if (headers.TryGetValue("Content-Length", out string length))
            {
                Copy(stream, body, int.Parse(length));
            }
            else if (headers.TryGetValue("Transfer-Encoding", out string encoding) && encoding.Contains("chunked"))
            {
                for (int size = Convert.ToInt32(ReadLine(stream).Split(';')[0], 16); size > 0; size = Convert.ToInt32(ReadLine(stream).Split(';')[0], 16))
                {
                    Copy(stream, body, size);
                    ReadLine(stream);
                }
                while (!string.IsNullOrEmpty(ReadLine(stream))) { }
            }
            return body.ToArray();
        }

        static void Copy(Stream from, Stream to, int count)
        {
            var buffer = new byte[count];
            from.ReadExactly(buffer);
            to.Write(buffer);
        }

        static X509Certificate2 MakeAuthority()
        {
            var request = new CertificateRequest("CN=Web stand-in CA", ECDsa.Create(ECCurve.NamedCurves.nistP256), HashAlgorithmName.SHA256);
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
            request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
            return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        }

        static SslStreamCertificateContext CertificateFor(string host) => Certificates.GetOrAdd(host, name =>
        {
            ECDsa key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            var request = new CertificateRequest("CN=" + name, key, HashAlgorithmName.SHA256);
            var names = new SubjectAlternativeNameBuilder();
            if (IPAddress.TryParse(name, out IPAddress address))
                names.AddIpAddress(address);
            else
                names.AddDnsName(name);
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature, true));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(_authority, true, false));
            byte[] serial = RandomNumberGenerator.GetBytes(12);
            serial[0] &= 0x7F;
            X509Certificate2 certificate = request.Create(_authority, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(300), serial);
            return SslStreamCertificateContext.Create(certificate.CopyWithPrivateKey(key), null, offline: true);
        });
    }
}
