// Stand-in for MySQL's Windows client programs under the server's basedir, bin\mysqldump.exe (BakMySQLLocal) and
// bin\mysqladmin.exe (modifyRoot), which the panel starts directly (not through cmd.exe). Installed under each name, it
// runs this system's client of its own name with the same arguments, the Windows path separators of a --result-file
// path turned into slashes.
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

static class MySqlClient {
  static int Main(string[] args) {
    string client = "/usr/bin/" + Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
    string line = string.Join(" ", args.Select(a => Quote(a.StartsWith("--result-file=") ? a.Replace('\\', '/') : a)));
    using (Process p = Process.Start(new ProcessStartInfo(client, line) { UseShellExecute = false })) {
      p.WaitForExit();
      return p.ExitCode;
    }
  }

  // Mono splits Arguments as a shell does: inside double quotes \ " $ ` are escaped.
  static string Quote(string a) {
    return "\"" + a.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("$", "\\$").Replace("`", "\\`") + "\"";
  }
}
