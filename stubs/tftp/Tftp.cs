// Stand-in for the Windows TFTP client (tftp.exe), which the program runs to send a firmware image
// to the module's boot loader. A real TFTP client (RFC 1350) for the one form the program uses:
//
//   tftp HOST PUT FILE
//
// It writes FILE to UDP port 69 of HOST in octet mode, under the file's own name.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

static class Tftp
{
    static int Main(string[] args)
    {
        if (args.Length < 3 || args[1].ToUpperInvariant() != "PUT")
        {
            Console.Error.WriteLine("usage: tftp HOST PUT FILE");
            return 1;
        }
        byte[] file = File.ReadAllBytes(args[2]);
        IPEndPoint server = new IPEndPoint(Dns.GetHostAddresses(args[0]).First(a => a.AddressFamily == AddressFamily.InterNetwork), 69);
        using (UdpClient udp = new UdpClient(server.AddressFamily))
        {
            udp.Client.ReceiveTimeout = 3000;
            byte[] packet = Encoding.ASCII.GetBytes("\0\u0002" + Path.GetFileName(args[2]) + "\0octet\0");
            for (int block = 0; ; block++)
            {
                // The packet goes again until its block is acknowledged, five times at most.
                for (int tries = 0; ; tries++)
                {
                    udp.Send(packet, packet.Length, server);
                    try
                    {
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] answer = udp.Receive(ref from);
                        if (answer[1] == 5)
                        {
                            Console.Error.WriteLine("Error on server: " + Encoding.ASCII.GetString(answer, 4, answer.Length - 5));
                            return 1;
                        }
                        if (answer[1] == 4 && (answer[2] << 8 | answer[3]) == (block & 0xFFFF))
                        {
                            server = from;
                            break;
                        }
                    }
                    catch (SocketException)
                    {
                        if (tries == 4)
                        {
                            Console.Error.WriteLine("Timeout occurred");
                            return 1;
                        }
                    }
                }
                if (block > 0 && packet.Length < 516)
                    break;
                int length = Math.Max(0, Math.Min(512, file.Length - block * 512));
                packet = new byte[4 + length];
                packet[1] = 3;
                packet[2] = (byte)((block + 1) >> 8);
                packet[3] = (byte)(block + 1);
                Array.Copy(file, block * 512, packet, 4, length);
            }
        }
        Console.WriteLine("Transfer successful: {0} bytes", file.Length);
        return 0;
    }
}
