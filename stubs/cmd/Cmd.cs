// Stand-in for the Windows command interpreter (cmd.exe), which the program runs as
// "cmd.exe /c arp -d" and "cmd.exe /c nbtstat -R" to flush the ARP and NetBIOS name caches before
// it talks to a module. Nothing here keeps such caches, so those two have nothing to flush and
// succeed; any other command is refused.
using System;

static class Cmd
{
    static int Main(string[] args)
    {
        string command = string.Join(" ", args);
        if (command == "/c arp -d" || command == "/c nbtstat -R")
            return 0;
        Console.Error.WriteLine("'{0}' is not recognized as a command here.", command);
        return 1;
    }
}
