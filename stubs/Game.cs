// Stand-in for the game's own classes that the plugin reads and patches.
using UnityEngine;

public enum ItemType { None, SkullBlue, SkullRed }

public class ItemIdentifier : MonoBehaviour
{
    public ItemType itemType;
}

public class Skull : MonoBehaviour
{
    void Start() { }
}
