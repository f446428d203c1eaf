// Stand-in for the BepInEx loader: the plugin attribute and base class.
namespace BepInEx;

public class BepInPlugin(string GUID, string Name, string Version) : System.Attribute
{
    public string GUID = GUID, Name = Name, Version = Version;
}

public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }
