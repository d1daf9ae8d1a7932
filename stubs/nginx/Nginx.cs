// Stand-in for nginx for Windows (nginx.exe). Prefix: -p <folder> (Windows separators taken as '/'), else the exe's folder.
// Each run first tests conf/nginx.conf and the files it includes (braces balance, every directive ends with ';', every
// listen is a port) as `nginx -t` does and stops with "nginx: [emerg] …" on a fault. Then: no -s starts the server,
// -s stop stops it, -s reload needs it running. The server is not run here: its state is logs/nginx.pid (this run's id).
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

static class Nginx {
  static int Main(string[] args) {
    int p = Array.IndexOf(args, "-p"), s = Array.IndexOf(args, "-s");
    string prefix = p >= 0 ? args[p + 1].Replace('\\', '/') : AppDomain.CurrentDomain.BaseDirectory;
    string pid = Path.Combine(prefix, "logs/nginx.pid");
    try {
      Test(Path.Combine(prefix, "conf/nginx.conf"));
      string signal = s >= 0 ? args[s + 1] : "";
      if (signal != "" && !File.Exists(pid)) {
        throw new Exception("[error] nginx is not running (no " + pid + ")");
      }
      if (signal == "stop") {
        File.Delete(pid);
      } else if (signal == "") {
        Directory.CreateDirectory(Path.GetDirectoryName(pid));
        File.WriteAllText(pid, System.Diagnostics.Process.GetCurrentProcess().Id + "\n");
      }
      return 0;
    } catch (Exception e) {
      Console.Error.WriteLine("nginx: " + e.Message);
      return 1;
    }
  }

  static void Test(string conf) {
    string text = Regex.Replace(File.ReadAllText(conf), "#[^\n]*", "");
    int depth = 0;
    foreach (Match m in Regex.Matches(text, "\"[^\"]*\"|[{};]|[^\\s{};\"]+")) {
      depth += m.Value == "{" ? 1 : m.Value == "}" ? -1 : 0;
      if (depth < 0) {
        throw new Exception("[emerg] unexpected \"}\" in " + conf);
      }
    }
    if (depth != 0) {
      throw new Exception("[emerg] unexpected end of file, expecting \"}\" in " + conf);
    }
    foreach (string statement in text.Split('{', '}').SelectMany(b => b.Split(';').Reverse().Skip(1)).Select(t => t.Trim()).Where(t => t != "")) {
      string[] words = Regex.Split(statement, "\\s+");
      int port;
      if (words[0] == "listen" && !(int.TryParse(words[1].Split(':').Last(), out port) && port > 0 && port < 65536)) {
        throw new Exception("[emerg] invalid port in \"" + words[1] + "\" of the \"listen\" directive in " + conf);
      }
      if (words[0] == "include") {
        Test(Path.Combine(Path.GetDirectoryName(conf), words[1].Replace('\\', '/')));
      }
    }
    foreach (string block in text.Split('{', '}').Select(b => b.Trim()).Where(b => b != "" && !b.EndsWith(";"))) {
      string last = block.Split(';').Last().Trim();
      // What precedes "{" is a block's name (server, http, location /); anything else lacks its ';'.
      if (!Regex.IsMatch(last, "^(events|http|server|location\\s.+|upstream\\s.+|if\\s.+)$")) {
        throw new Exception("[emerg] directive \"" + last.Split(' ')[0] + "\" is not terminated by \";\" in " + conf);
      }
    }
  }
}
