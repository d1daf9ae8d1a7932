// Stand-in for the Windows service manager (System.ServiceProcess). Services are the registry keys
// HKLM\SYSTEM\CurrentControlSet\Services\<name>; each one's state is the file /var/lib/selvitia-stubs/services/<name>
// beside it (Mono's registry caches a key's values per process, so a value in the key would not reach other processes).
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace System.ServiceProcess {
  public enum ServiceControllerStatus { Stopped = 1, Running = 4 }

  public class ServiceController {
    const string Services = @"SYSTEM\CurrentControlSet\Services";
    const string States = "/var/lib/selvitia-stubs/services/";

    public string ServiceName { get; private set; }

    ServiceController() {
    }

    public ServiceController(string name) {
      ServiceName = GetServices().Select(s => s.ServiceName).FirstOrDefault(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
      if (ServiceName == null) {
        throw new InvalidOperationException("Service " + name + " was not found on computer '.'.");
      }
    }

    public static ServiceController[] GetServices() {
      using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Services)) {
        return key == null ? new ServiceController[0] : key.GetSubKeyNames().Select(n => new ServiceController { ServiceName = n }).ToArray();
      }
    }

    public ServiceControllerStatus Status {
      get {
        string file = States + ServiceName;
        return File.Exists(file) ? (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(file)) : ServiceControllerStatus.Stopped;
      }
    }

    public void Start() {
      SetStatus(ServiceControllerStatus.Running);
    }

    public void Stop() {
      SetStatus(ServiceControllerStatus.Stopped);
    }

    void SetStatus(ServiceControllerStatus status) {
      if (Status == status) {
        throw new InvalidOperationException("The service " + ServiceName + " is already " + status + ".");
      }
      Directory.CreateDirectory(States);
      File.WriteAllText(States + ServiceName, status.ToString());
    }
  }
}
