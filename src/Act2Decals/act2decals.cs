/*
 * Draws a card's decal textures on pixel-style card displays by patching the display routine
 * through Harmony. Awake stores the plugin statically and applies every patch class in the
 * assembly. After each DisplayInfo call, the postfix builds five sprite renderers under the card
 * once, then fills them from the card's decal list in order.
 */
using System.Collections.Generic;
using BepInEx;
using BepInEx.Logging;
using DiskCardGame;
using GBC;
using HarmonyLib;
using UnityEngine;

namespace Act2Decals
{
	[BepInPlugin(PluginGuid, PluginName, PluginVersion)]
	public class act2decals : BaseUnityPlugin
	{
		private const string PluginGuid = "peldelia.inscryption.act2decals";
		private const string PluginName = "Act2Decals";
		private const string PluginVersion = "0.0.1";

		/// <summary>
		/// The static postfix logs through this, so Awake must run before any patched display.
		/// </summary>
		public static act2decals instance;

		private void Awake()
		{
			act2decals.instance = this;
			Harmony harmony = new Harmony(PluginGuid);
			harmony.PatchAll();
		}

		[HarmonyPatch(typeof(GBC.PixelCardDisplayer), "DisplayInfo")]
		public class Decal
		{
			public static void Postfix(ref GBC.PixelCardDisplayer __instance, CardRenderInfo renderInfo, PlayableCard playableCard)
			{
				if (__instance.gameObject != null)
				{
					instance.Logger.LogInfo("before decal texture");
					List<Texture> _DecalsList = renderInfo.baseInfo.Decals;
					// The holder is found by name, so renderers are built on a card object's first
					// display and reused afterward.
					if(!__instance.gameObject.transform.Find("CardDecals")){

						instance.Logger.LogInfo("lets make renderers");
						GameObject _Decals = new GameObject("CardDecals");
						_Decals.transform.parent = __instance.gameObject.transform;
						// Five slots, so decals past the fifth are never shown.
						for (int i = 1; i < 6; i++)
						{
							GameObject _Decal = new GameObject("Decal_" + i);
							_Decal.transform.parent = _Decals.transform;
							_Decal.AddComponent<SpriteRenderer>();
							_Decal.GetComponent<SpriteRenderer>().sortingOrder = 9;
							_Decal.AddComponent<PixelSnapSprite>();
							_Decal.layer = 17;
							
							if (playableCard == null) _Decal.layer = 24;
							_Decal.transform.position = __instance.portraitRenderer.gameObject.transform.position;
						}
					}
					
					Transform _DecalsObject = __instance.gameObject.transform.Find("CardDecals");

					
					
					instance.Logger.LogInfo("after d");

					for (int i = 0; i < _DecalsObject.childCount; i++)
					{
						instance.Logger.LogInfo("before assigning");
						// With two decals, slots 0 and 1 show and slots 2 to 4 are hidden,
						// clearing ones left from an earlier card.
						if (_DecalsList.Count > i)
						{
							_DecalsObject.GetChild(i).GetComponent<SpriteRenderer>().enabled = true;
							Texture2D _t2d = _DecalsList[i] as Texture2D;
							// The sprite covers the whole texture, centred, at 100 pixels per
							// unit.
							_DecalsObject.GetChild(i).GetComponent<SpriteRenderer>().sprite = Sprite.Create(_t2d, new Rect(0f, 0f, _t2d.width, _t2d.height), new Vector2(0.5f, 0.5f), 100f);
						}
						else
						{
							_DecalsObject.GetChild(i).GetComponent<SpriteRenderer>().enabled = false;
						}
						instance.Logger.LogInfo("after assigning");
					}

					
				}
			}
		}
	}
}
