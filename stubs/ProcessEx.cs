// Stand-in for the outside library erescee.Diagnostics, which no package registry serves.
// ProcessEx is a System.Diagnostics.Process: waiting and reading the output are the framework's
// own work. Start runs the program on the host it is on: on one whose paths take '/', the
// program's Windows path (such as "\tftp.exe") takes '/' and each argument is quoted, so that a
// backslash in it (such as "c:\d.tmp") reaches the program as written.
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace erescee.Diagnostics
{
    public class ProcessEx : Process
    {
        public new bool Start()
        {
            if (Path.DirectorySeparatorChar == '/')
            {
                StartInfo.FileName = StartInfo.FileName.Replace('\\', '/');
                StartInfo.Arguments = string.Join(" ", StartInfo.Arguments.Split(' ').Select(a => "'" + a + "'"));
            }
            return base.Start();
        }
    }
}
