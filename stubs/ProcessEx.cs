// Stand-in for the outside library erescee.Diagnostics, which no package registry serves.
// ProcessEx is a System.Diagnostics.Process: starting, waiting and reading the output are the
// framework's own work.
using System.Diagnostics;

namespace erescee.Diagnostics
{
    public class ProcessEx : Process
    {
    }
}
