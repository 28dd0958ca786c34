// Stands in for BepInEx, the plug-in loader: a plain stand-in that lets the plug-in run.
using BepInEx.Logging;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }
    public class BepInDependency : Attribute
    {
        public BepInDependency(string guid) { }
    }
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected ManualLogSource Logger { get; } = new();
    }
}
namespace BepInEx.Configuration
{
    class ConfigFile { }
}
namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine(data);
    }
}
