// Stand-in for MySQL's Windows client bin\mysqldump.exe under the server's basedir, which BakMySQLLocal starts directly
// (not through cmd.exe): runs this system's mysqldump with the same arguments, the Windows path separators of the
// --result-file path turned into slashes.
using System.Diagnostics;
using System.Linq;

static class MySqlDump {
  static int Main(string[] args) {
    string line = string.Join(" ", args.Select(a => Quote(a.StartsWith("--result-file=") ? a.Replace('\\', '/') : a)));
    using (Process p = Process.Start(new ProcessStartInfo("/usr/bin/mysqldump", line) { UseShellExecute = false })) {
      p.WaitForExit();
      return p.ExitCode;
    }
  }

  // Mono splits Arguments as a shell does: inside double quotes \ " $ ` are escaped.
  static string Quote(string a) {
    return "\"" + a.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("$", "\\$").Replace("`", "\\`") + "\"";
  }
}
