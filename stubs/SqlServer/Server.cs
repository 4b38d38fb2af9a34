// Stand-in for the central Microsoft SQL Server: listens on 127.0.0.1, speaks TDS 7.4 to System.Data.SqlClient
// (a thread per connection) and runs the requests on a SQLite file through Engine.
// Start: mono SqlServerStub.exe <port> <dbfile> [datafile.sql]   (the data file runs once, when dbfile is created)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStub
{
    public sealed class Server : IDisposable
    {
        readonly TcpListener listener;
        readonly string dbFile;
        readonly List<TcpClient> clients = new List<TcpClient>();
        volatile bool stopped;

        public int Port { get; private set; }

        Server(int port, string dbFile)
        {
            this.dbFile = dbFile;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start(100);
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true, Name = "tds-accept" }.Start();
        }

        /// <summary>Starts the server on 127.0.0.1:port (0 = any free port, see Port). A new dbFile gets
        /// schema.sql (beside this assembly) and then dataFile, when given.</summary>
        public static Server Start(int port, string dbFile, string dataFile = null)
        {
            Engine.Prepare(dbFile, dataFile);
            return new Server(port, dbFile);
        }

        public void Stop()
        {
            if (stopped) return;
            stopped = true;
            listener.Stop();
            lock (clients) foreach (TcpClient c in clients) c.Close();
        }

        public void Dispose() { Stop(); }

        void Accept()
        {
            while (!stopped)
            {
                TcpClient c;
                try { c = listener.AcceptTcpClient(); }
                catch (Exception) { if (stopped) return; continue; }
                c.NoDelay = true;
                lock (clients) clients.Add(c);
                new Thread(() => Serve(c)) { IsBackground = true, Name = "tds-session" }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (var engine = new Engine(dbFile))
                    new Session(client.GetStream(), engine).Run();
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is SocketException) { }
            catch (Exception ex) { if (!stopped) Console.Error.WriteLine("session: " + ex); }
            finally { lock (clients) clients.Remove(client); }
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServerStub <port> <dbfile> [datafile.sql]");
                return 2;
            }
            using (Server s = Start(int.Parse(args[0]), args[1], args.Length > 2 ? args[2] : null))
            {
                Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + s.Port + ", database " + args[1]);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }

    /// <summary>One client connection: PRELOGIN, LOGIN7, then SQL batches, RPCs and transaction requests.</summary>
    sealed class Session
    {
        readonly Stream stream;
        readonly Engine engine;
        int packetSize = 4096;

        public Session(Stream stream, Engine engine) { this.stream = stream; this.engine = engine; }

        public void Run()
        {
            byte type, status;
            byte[] msg;
            while ((msg = TokenWriter.Receive(stream, out type, out status)) != null)
            {
                if ((status & 0x18) != 0) engine.Reset((status & 0x08) != 0);
                var w = new TokenWriter();
                switch (type)
                {
                    case 18: Prelogin(w); break;
                    case 16: Login(msg, w); break;
                    case 1:
                        {
                            var r = new TdsReader(msg, 0);
                            r.SkipAllHeaders();
                            engine.Batch(Encoding.Unicode.GetString(msg, r.Pos, msg.Length - r.Pos), w);
                            break;
                        }
                    case 3: Rpc(msg, w); break;
                    case 14:
                        {
                            var r = new TdsReader(msg, 0);
                            r.SkipAllHeaders();
                            engine.Transaction(r.U16(), w);
                            break;
                        }
                    case 6: w.Done(0xFD, TokenWriter.DoneAttn, 0, 0); break;
                    default:
                        w.Error(16, 16, "Unsupported TDS message type " + type + ".", "");
                        w.Done(0xFD, TokenWriter.DoneError, 0, 0);
                        break;
                }
                TokenWriter.Send(stream, 4, w.ToArray(), packetSize);
            }
        }

        static void Prelogin(TokenWriter w)
        {
            // options: VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS; data follows the 26-byte table
            byte[][] data = { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                w.B(i); w.B(offset >> 8); w.B(offset); w.B(data[i].Length >> 8); w.B(data[i].Length);
                offset += data[i].Length;
            }
            w.B(0xFF);
            foreach (byte[] d in data) w.Raw(d);
        }

        void Login(byte[] msg, TokenWriter w)
        {
            var r = new TdsReader(msg, 8);
            int size = r.I32();
            r.Pos = 68;
            int dbOffset = r.U16(), dbLength = r.U16();
            r.Pos = dbOffset;
            string db = dbLength > 0 ? r.Unicode(dbLength) : "master";
            int newSize = size >= 512 && size <= 32767 ? size : 4096;
            w.EnvChange(1, db, "master");
            w.EnvChangeBytes(7, TokenWriter.Collation, new byte[0]);
            w.LoginAck();
            w.EnvChange(4, newSize.ToString(), packetSize.ToString());
            w.Done(0xFD, 0, 0, 0);
            packetSize = newSize;
        }

        void Rpc(byte[] msg, TokenWriter w)
        {
            var r = new TdsReader(msg, 0);
            r.SkipAllHeaders();
            while (!r.End)
            {
                int nameLength = r.U16();
                string proc = nameLength == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "sp_unsupported") : r.Unicode(nameLength);
                r.U16();
                var ps = new List<Engine.Param>();
                while (!r.End)
                {
                    byte next = msg[r.Pos];
                    if (next == 0x80 || next == 0xFF || next == 0xFE) { r.Pos++; break; }
                    var p = new Engine.Param { Name = r.BVarChar() };
                    p.Output = (r.U8() & 1) != 0;
                    p.Value = r.TypedValue(out p.Type);
                    ps.Add(p);
                }
                engine.Rpc(proc, ps, w, r.End);
            }
        }
    }
}
