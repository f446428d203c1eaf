/*
 * Loads an embedded asset bundle when the plugin starts, stores two prefabs from it under string
 * keys, and patches Skull.Start so that blue and red skulls hide their own mesh and show the
 * matching prefab as a child instead. The patch reads the static dictionary that Awake fills.
 */
using BepInEx;
using HarmonyLib;
using System.Collections.Generic;
using UnityEngine;

namespace CoolMod
{
    [BepInPlugin("BELVATEC", "LVIV", "1.0.0")]
    public class Plugin : BaseUnityPlugin
    {
        public static AssetBundle LvivBundle;
        void Awake()
        {
            LvivBundle = AssetBundle.LoadFromMemory(Resource1.lvivbundle);
            LvivBundle.LoadAllAssets();
            // PatchAll applies every class in this assembly marked with HarmonyPatch, which here
            // is SkullStartPatch.
            new Harmony("belvatec.lviv").PatchAll();
            allPivo.Add("LvivBlue", LvivBundle.LoadAsset<GameObject>("LvivBlueGO"));
            allPivo.Add("LvivRed", LvivBundle.LoadAsset<GameObject>("LvivRedGO"));
        }

        public static Dictionary<string, GameObject> allPivo = new Dictionary<string, GameObject>();

        [HarmonyPatch(typeof(Skull), "Start")]
        public static class SkullStartPatch
        {
            /// <summary>
            /// Runs before the game's Skull.Start. A skull with no Renderer, or with an item type
            /// other than SkullBlue or SkullRed, is left unchanged.
            /// </summary>
            public static void Prefix(Skull __instance)
            {
                Renderer target = __instance.gameObject.GetComponent<Renderer>();
                if (target)
                {
                    string key;
                    switch (__instance.GetComponent<ItemIdentifier>().itemType)
                    {
                        case ItemType.SkullBlue:
                            {
                                key = "LvivBlue";
                                break;
                            }

                        case ItemType.SkullRed:
                            {
                                key = "LvivRed";
                                break;
                            }

                        default:
                            return;
                    }
                    // Only the skull's own mesh is hidden, because disabling a parent's Renderer
                    // does not hide its children's renderers.
                    target.enabled = false;

                    // Indexing throws KeyNotFoundException if Awake did not fill the dictionary;
                    // keys here always match the two added in Awake.
                    // Parenting to the renderer's transform makes the local offsets below relative
                    // to the skull.
                    GameObject instantiatedPivo = Instantiate(allPivo[key], target.transform);
                    // Unity applies these Euler angles around Z first, then X, then Y.
                    instantiatedPivo.transform.localRotation = Quaternion.Euler(0f, 20f, 100f);
                    instantiatedPivo.transform.localPosition = new Vector3(0f, 0f, -0.05f);
                    // Local scale multiplies with the skull's scale, so the prefab appears at 100
                    // times its authored size relative to the skull.
                    instantiatedPivo.transform.localScale = new Vector3(100f, 100f, 100f);
                }
            }
        }
    }
}
