// Starts the plugin as BepInEx does, shows an Act 2 card with a decal of each size given, prints its decal renderers.
#:project src/Act2Decals/Act2Decals.csproj
#:property PublishAot=false
using UnityEngine;

new GameObject("BepInEx").AddComponent<Act2Decals.act2decals>();

var displayer = new GameObject("Card").AddComponent<GBC.PixelCardDisplayer>();
displayer.portraitRenderer = new GameObject("Portrait").AddComponent<SpriteRenderer>();
var info = new DiskCardGame.CardInfo();
// Each argument is the side of one square decal texture, so "64" gives 64×64; a non-numeric
// argument makes int.Parse throw.
foreach (var size in args) info.Decals.Add(new Texture2D(int.Parse(size), int.Parse(size)));
displayer.DisplayInfo(new DiskCardGame.CardRenderInfo { baseInfo = info }, null);

// With no direct child named CardDecals, Find gives null and the loop throws.
var decals = displayer.gameObject.transform.Find("CardDecals");
for (int i = 0; i < decals.childCount; i++)
{
	var renderer = decals.GetChild(i).GetComponent<SpriteRenderer>();
	Console.WriteLine(renderer.enabled ? $"{renderer.sprite.rect}" : "off");
}
