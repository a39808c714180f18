// Stands in for SQL Server: listens on a loopback port and serves each TDS connection from PostgreSQL.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace SqlServerStandIn
{
    internal static class Program
    {
        // SqlServerStandIn.exe PORT "Host=127.0.0.1;Port=5432"
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn.exe PORT \"Host=127.0.0.1;Port=5432\"");
                return 2;
            }
            X509Certificate2 certificate = CreateCertificate();
            // It listens only on loopback, on the given port, with no instance-name lookup, unlike
            // SQL Server, which by default listens on all addresses.
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SqlServerStandIn listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new TdsSession(client, args[1], certificate).Run()) { IsBackground = true }.Start();
            }
        }

        // A self-signed certificate made at start-up, for clients that trust the server certificate.
        static X509Certificate2 CreateCertificate()
        {
            SecureRandom random = new SecureRandom();
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(random, 2048));
            AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();
            X509Name name = new X509Name("CN=localhost");
            X509V3CertificateGenerator builder = new X509V3CertificateGenerator();
            builder.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            builder.SetIssuerDN(name);
            builder.SetSubjectDN(name);
            builder.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            builder.SetNotAfter(DateTime.UtcNow.AddYears(5));
            builder.SetPublicKey(keys.Public);
            Org.BouncyCastle.X509.X509Certificate certificate = builder.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private, random));
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("tds", new AsymmetricKeyEntry(keys.Private), new[] { new X509CertificateEntry(certificate) });
            MemoryStream pfx = new MemoryStream();
            store.Save(pfx, "tds".ToCharArray(), random);
            return new X509Certificate2(pfx.ToArray(), "tds", X509KeyStorageFlags.Exportable);
        }
    }
}
