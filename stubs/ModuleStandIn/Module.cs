// Stand-in for the 12-channel Ethernet I/O module (a device, which is not rebuilt here). It answers
// the commands of the module's wire protocol (shared/protocol.md) on TCP, 127.0.0.1:2222 unless
// told otherwise, from the state it holds in memory, and prints each command it gets. After
// TC_BLOADERSTART it takes one firmware image by TFTP write (UDP port 69); writing it to flash
// takes 7 s, after which it reports the version named on the image's first line
// ("MODEL.MAJOR.MINOR", its own model only).
//
//   ModuleStandIn.exe [EIO12S|EIO8S|EIO12D] [MAJOR.MINOR] [--address A] [--port P] [--tftp-port P]
//
// Lines typed on its standard input set what the program only reads:
//   in N on|off          input N (1-12)
//   water on|off         the water sensor
//   sensor N T H | nc    sensor N (1-2): temperature and humidity, or not connected
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ModuleStandIn
{
    public class Module
    {
        public string Model;
        public string Version;
        public IPAddress Address = IPAddress.Loopback;
        public int Port = 2222;
        public int TftpPort = 69;
        public int FlashMilliseconds = 7000;

        public byte[] Inputs = new byte[12];
        public byte Water;
        public byte[] Outputs = new byte[12];
        public byte[] VirtualInputs = new byte[12];
        public byte[] Levels = new byte[13];
        /// <summary>Raw sensor words: temperature 1, humidity 1, temperature 2, humidity 2.</summary>
        public ushort[] Sensors = { 20000, 0, 20000, 0 };
        public byte[] Configuration = Enumerable.Repeat((byte)0xFF, 1024).ToArray();
        public byte[] Names = new byte[1024];
        public string HostName = "EIO12_0000";
        public byte Dhcp;
        public byte[] Ip = { 192, 168, 1, 100, 255, 255, 255, 0, 192, 168, 1, 1, 192, 168, 1, 1 };
        public byte[] Mac = { 0x00, 0x04, 0xA3, 0x12, 0x00, 0x00 };
        public byte DimmingMode;
        public byte LoadPresent = 1;
        /// <summary>Fault bits as the program reads them; 0x0C reads as no fault.</summary>
        public byte Faults = 0x0C;
        public byte[] DimmerConfig = new byte[2];
        public uint Hours;
        public byte[] Image;

        // Network settings take effect at TC_RESET.
        string newHostName;
        byte newDhcp;
        byte[] newIp, newMac;
        byte[] firstHalf = new byte[512];
        TcpListener listener;
        List<TcpClient> clients = new List<TcpClient>();
        UdpClient bootLoader;

        public Module(string model, string version)
        {
            Model = model;
            Version = version;
        }

        public static void Main(string[] args)
        {
            Module module = new Module(args.Length > 0 && !args[0].StartsWith("--") ? args[0] : "EIO12S",
                args.Length > 1 && !args[1].StartsWith("--") ? args[1] : "1.20");
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "--address") module.Address = IPAddress.Parse(args[i + 1]);
                if (args[i] == "--port") module.Port = int.Parse(args[i + 1]);
                if (args[i] == "--tftp-port") module.TftpPort = int.Parse(args[i + 1]);
            }
            module.Start();
            Console.WriteLine("{0}.{1} listening on {2}:{3}", module.Model, module.Version, module.Address, module.Port);
            string line;
            while ((line = Console.ReadLine()) != null)
                Console.WriteLine(module.Command(line));
        }

        public void Start()
        {
            listener = new TcpListener(Address, Port);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        lock (clients)
                            clients.Add(client);
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
                clients.ForEach(c => c.Close());
            if (bootLoader != null)
                bootLoader.Close();
        }

        /// <summary>
        /// Applies one line of the standard input; returns what it did.
        /// </summary>
        public string Command(string line)
        {
            string[] w = line.Trim().ToLowerInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                lock (this)
                {
                    if (w[0] == "in")
                        Inputs[int.Parse(w[1]) - 1] = (byte)(w[2] == "on" ? 1 : 0);
                    else if (w[0] == "water")
                        Water = (byte)(w[1] == "on" ? 1 : 0);
                    else if (w[0] == "sensor" && w[2] == "nc")
                        Sensors[(int.Parse(w[1]) - 1) * 2] = 20000;
                    else if (w[0] == "sensor")
                    {
                        int n = (int.Parse(w[1]) - 1) * 2;
                        Sensors[n] = (ushort)Math.Round((double.Parse(w[2], System.Globalization.CultureInfo.InvariantCulture) + 1000) * 10);
                        Sensors[n + 1] = (ushort)Math.Round(double.Parse(w[3], System.Globalization.CultureInfo.InvariantCulture) * 10);
                    }
                    else
                        return "unknown: " + line;
                }
                return "ok: " + line;
            }
            catch (Exception)
            {
                return "unknown: " + line;
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                Stream stream = client.GetStream();
                try
                {
                    int command;
                    while ((command = stream.ReadByte()) != -1)
                    {
                        Console.WriteLine("command 0x{0:X2}", command);
                        byte[] reply;
                        lock (this)
                            reply = Answer((byte)command, stream);
                        if (reply != null)
                            stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException) { }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }
        }

        static byte[] Read(Stream stream, int count)
        {
            byte[] payload = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(payload, read, count - read)) == 0)
                    throw new IOException("connection closed");
            return payload;
        }

        static byte[] Reply(byte command, params byte[][] parts)
        {
            List<byte> reply = new List<byte> { command };
            foreach (byte[] part in parts)
                reply.AddRange(part);
            return reply.ToArray();
        }

        static byte[] Text(string text, int length)
        {
            return Encoding.ASCII.GetBytes(text.PadRight(length).Substring(0, length));
        }

        static bool ChecksumRight(byte[] block)
        {
            uint sum = 0;
            for (int i = 0; i < 1022; i++)
                sum += block[i];
            sum = (sum & 0xffff) + (sum >> 16);
            return (ushort)~sum == (ushort)(block[1022] | block[1023] << 8);
        }

        /// <summary>
        /// Reads the request that follows the command byte and returns the reply, or null for none.
        /// </summary>
        byte[] Answer(byte command, Stream stream)
        {
            byte[] p;
            switch (command)
            {
                case 10:   // identify
                case 0x59: // TC_SARS485: model and version
                    return Reply(command, new byte[] { 0 }, Encoding.ASCII.GetBytes(Model + "." + Version));
                case 0x50: return Reply(command, Text(HostName, 16));
                case 0x51: return Reply(command, new[] { Dhcp });
                case 0x52: return Reply(command, Ip);
                case 0x53: return Reply(command, Mac);
                case 0x54:
                    p = Read(stream, 16);
                    newHostName = Encoding.ASCII.GetString(p, 1, Math.Min((int)p[0], 15)).Trim();
                    return Reply(command);
                case 0x55: newDhcp = Read(stream, 1)[0]; return Reply(command);
                case 0x56: newIp = Read(stream, 16); return Reply(command);
                case 0x57: newMac = Read(stream, 6); return Reply(command);
                case 0x58: // TC_RESET applies the network settings
                    HostName = newHostName ?? HostName;
                    Dhcp = newDhcp;
                    Ip = newIp ?? Ip;
                    Mac = newMac ?? Mac;
                    newHostName = null; newIp = null; newMac = null;
                    return Reply(command);
                case 0x5A: // TC_BLOADERSTART
                    if (bootLoader == null)
                    {
                        bootLoader = new UdpClient(new IPEndPoint(Address, TftpPort));
                        new Thread(TakeImage) { IsBackground = true }.Start();
                    }
                    return Reply(command);
                case 0x64:
                    p = new byte[48];
                    Inputs.CopyTo(p, 0);
                    p[12] = Water;
                    Outputs.CopyTo(p, 16);
                    VirtualInputs.CopyTo(p, 32);
                    return Reply(command, p);
                case 0x65: // SET_STATUS: opcode, value
                    p = Read(stream, 2);
                    if (p[0] >= 50 && p[0] <= 61) Outputs[p[0] - 50] = p[1];
                    else if (p[0] >= 100 && p[0] <= 111) VirtualInputs[p[0] - 100] = p[1];
                    return Reply(command);
                case 0x67:
                    p = new byte[16];
                    Levels.CopyTo(p, 0);
                    return Reply(command, p);
                case 0x68: // channel, level; 128 is level 0
                    p = Read(stream, 2);
                    if (p[0] < Levels.Length) Levels[p[0]] = (byte)(p[1] == 128 ? 0 : p[1]);
                    return Reply(command);
                case 0x6C: // dimming mode: Factory, CFL, LED, Inductive, Capacitive, Learning
                    p = Read(stream, 1);
                    byte[] reported = { 0, 7, 8, 2, 1, 3 };
                    if (p[0] < reported.Length) DimmingMode = reported[p[0]];
                    return Reply(command);
                case 0x70: return Reply(command, Configuration.Take(512).ToArray());
                case 0x72: return Reply(command, Configuration.Skip(512).ToArray());
                case 0x74: return Reply(command, Names.Take(512).ToArray());
                case 0x76: return Reply(command, Names.Skip(512).ToArray());
                case 0x71:
                case 0x75:
                    firstHalf = Read(stream, 512);
                    return Reply(command);
                case 0x73:
                case 0x77:
                    // The second half completes the block; it is kept only when its checksum is right.
                    p = firstHalf.Concat(Read(stream, 512)).ToArray();
                    if (!ChecksumRight(p))
                        return null;
                    if (command == 0x73) Configuration = p; else Names = p;
                    return Reply(command);
                case 0x78:
                    p = new byte[8];
                    for (int i = 0; i < 4; i++)
                    {
                        p[i * 2] = (byte)(Sensors[i] >> 8);
                        p[i * 2 + 1] = (byte)Sensors[i];
                    }
                    return Reply(command, p);
                case 0x82: return Reply(command, DimmerConfig);
                case 0x83: DimmerConfig = Read(stream, 2); return Reply(command);
                case 0x84: return Reply(command, BitConverter.GetBytes(Hours));
                case 0x85: Hours = BitConverter.ToUInt32(Read(stream, 4), 0); return Reply(command);
                case 0x86: return Reply(command, new byte[] { DimmingMode, 0, LoadPresent, Faults });
            }
            Console.WriteLine("unknown command 0x{0:X2}", command);
            return null;
        }

        /// <summary>
        /// The boot loader: one TFTP write (RFC 1350), answered from a port of its own.
        /// </summary>
        void TakeImage()
        {
            try
            {
                using (UdpClient transfer = new UdpClient(new IPEndPoint(Address, 0)))
                {
                    IPEndPoint client = new IPEndPoint(IPAddress.Any, 0);
                    byte[] request = bootLoader.Receive(ref client);
                    // Only the first two bytes of the request are examined, so the file name and
                    // mode go unchecked. A read request or any other opcode ends the boot loader
                    // silently, whereas a TFTP server under the standard answers a request it
                    // cannot serve with an error packet.
                    if (request[1] != 2)
                        return;
                    Console.WriteLine("TFTP write of {0}", Encoding.ASCII.GetString(request, 2, Array.IndexOf(request, (byte)0, 2) - 2));
                    // When 10 s pass with no packet, Receive throws and the transfer ends, after
                    // which finally closes the boot loader. The TFTP standard instead lets the
                    // receiver retransmit its last acknowledgement on a timeout.
                    transfer.Client.ReceiveTimeout = 10000;
                    MemoryStream image = new MemoryStream();
                    ushort block = 0;
                    while (true)
                    {
                        transfer.Send(new byte[] { 0, 4, (byte)(block >> 8), (byte)block }, 4, client);
                        // Packets are taken from any sender, and client then follows the latest
                        // one. Under the TFTP standard, a packet from an unknown port gets an
                        // error reply and is kept out of the transfer.
                        byte[] packet = transfer.Receive(ref client);
                        // A block sent again is acknowledged again.
                        if (packet[1] != 3 || (ushort)(packet[2] << 8 | packet[3]) != (ushort)(block + 1))
                            continue;
                        block++;
                        // The mode named in the request is never read, so a netascii transfer is
                        // stored byte for byte, without the line-end translation that TFTP asks of
                        // that mode.
                        image.Write(packet, 4, packet.Length - 4);
                        if (packet.Length - 4 < 512)
                        {
                            Console.WriteLine("writing {0} bytes to flash", image.Length);
                            Thread.Sleep(FlashMilliseconds);
                            transfer.Send(new byte[] { 0, 4, (byte)(block >> 8), (byte)block }, 4, client);
                            break;
                        }
                    }
                    lock (this)
                    {
                        Image = image.ToArray();
                        string first = new StringReader(Encoding.ASCII.GetString(Image)).ReadLine() ?? "";
                        if (first.StartsWith(Model + ".") && first.Split('.').Length == 3)
                            Version = first.Substring(Model.Length + 1);
                    }
                    Console.WriteLine("running version {0}", Version);
                }
            }
            catch (SocketException e)
            {
                Console.WriteLine("TFTP: {0}", e.Message);
            }
            catch (ObjectDisposedException) { }
            finally
            {
                bootLoader.Close();
                bootLoader = null;
            }
        }
    }
}
