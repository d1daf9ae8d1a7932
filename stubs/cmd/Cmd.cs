// Stand-in for the Windows command shell cmd.exe: runs the command lines written to its input (or given after /c), one
// after another. net start|stop go to the service manager stand-in (System.ServiceProcess); sc config|create write the
// service's registry key; taskkill, ren, copy, del, start [/WAIT] ["title"], Cacls and exit are done here; any other
// line (mysql … < file, mysqldump … > file) goes to /bin/sh with Windows path separators turned into slashes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using Microsoft.Win32;

static class Cmd {
  static int Main(string[] args) {
    if (args.Length > 0 && args[0].Equals("/c", StringComparison.OrdinalIgnoreCase)) {
      return Run(string.Join(" ", args.Skip(1).Select(a => a.Contains(" ") ? "\"" + a + "\"" : a)));
    }
    int code = 0;
    string line;
    while ((line = Console.ReadLine()) != null && !line.Trim().Equals("exit", StringComparison.OrdinalIgnoreCase)) {
      code = Run(line);
    }
    return code;
  }

  static int Run(string line) {
    line = Regex.Replace(line, @">\s*nul\b", ">/dev/null", RegexOptions.IgnoreCase);
    List<string> quoted = Regex.Matches(line.Replace(">/dev/null", ""), "\"[^\"]*\"|[^\\s\"]+").Cast<Match>().Select(m => m.Value).ToList();
    List<string> a = quoted.Select(s => s.Trim('"')).ToList();
    if (a.Count == 0) {
      return 0;
    }
    try {
      switch (a[0].ToLower()) {
        case "net":
          ServiceController service = new ServiceController(a[2]);
          bool start = a[1].Equals("start", StringComparison.OrdinalIgnoreCase);
          if (start) {
            service.Start();
          } else {
            service.Stop();
          }
          Console.WriteLine("The " + a[2] + " service was " + (start ? "started" : "stopped") + " successfully.");
          return 0;
        case "sc":
          string name = @"SYSTEM\CurrentControlSet\Services\" + a[2];
          using (RegistryKey key = a[1] == "create" ? Registry.LocalMachine.CreateSubKey(name) : Registry.LocalMachine.OpenSubKey(name, true)) {
            for (int i = 3; i + 1 < a.Count; i += 2) {
              if (a[i] == "start=") {
                key.SetValue("Start", new[] { "boot", "system", "auto", "demand", "disabled" }.ToList().IndexOf(a[i + 1]));
              } else if (a[i] == "binPath=") {
                key.SetValue("ImagePath", a[i + 1]);
              }
            }
          }
          return 0;
        case "taskkill":
          string image = Path.GetFileNameWithoutExtension(a[a.FindIndex(s => s.Equals("/im", StringComparison.OrdinalIgnoreCase)) + 1]);
          Process[] found = Process.GetProcessesByName(image);
          foreach (Process p in found) {
            p.Kill();
          }
          return found.Length > 0 ? 0 : 128;
        case "ren":
          string from = Unix(a[1]);
          string to = Path.Combine(Path.GetDirectoryName(from), a[2]);
          if (Directory.Exists(from)) {
            Directory.Move(from, to);
          } else {
            File.Move(from, to);
          }
          return 0;
        case "copy":
          List<string> files = a.Skip(1).Where(s => !Switch(s)).Select(Unix).ToList();
          File.Copy(files[0], Directory.Exists(files[1]) ? Path.Combine(files[1], Path.GetFileName(files[0])) : files[1], true);
          Console.WriteLine("        1 file(s) copied.");
          return 0;
        case "del":
          foreach (string f in a.Skip(1).Where(s => !Switch(s))) {
            File.Delete(Unix(f));
          }
          return 0;
        case "start":
          int at = a[1].Equals("/WAIT", StringComparison.OrdinalIgnoreCase) ? 2 : 1;
          bool wait = at == 2;
          if (quoted[at].StartsWith("\"")) {
            at++; // the first quoted argument is the window's title, as cmd has it
          }
          string program = Unix(a[at]);
          program = program.Contains("/") ? Path.GetFullPath(program) : program; // a relative path is taken from the current folder, as cmd does
          Process started = Process.Start(new ProcessStartInfo(program, string.Join(" ", quoted.Skip(at + 1))) { UseShellExecute = false });
          if (wait) {
            started.WaitForExit();
          }
          return 0;
        case "cacls":
          // Files here carry no Windows access lists: the folder must exist, and the grant is reported.
          if (!Directory.Exists(Unix(a[1])) && !File.Exists(Unix(a[1]))) {
            throw new FileNotFoundException("The system cannot find the file specified.");
          }
          Console.WriteLine("processed dir: " + a[1]);
          return 0;
      }
    } catch (Exception e) {
      Console.Error.WriteLine(e.Message);
      return 1;
    }
    Process sh = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + Unix(line).Replace("\"", "\\\"") + "\"") { UseShellExecute = false });
    sh.WaitForExit();
    return sh.ExitCode;
  }

  // A switch such as /Y or /Q, not a path (paths here start with / too).
  static bool Switch(string s) {
    return Regex.IsMatch(s, "^/-?[A-Za-z]$");
  }

  static string Unix(string path) {
    return path.Replace('\\', '/');
  }
}
