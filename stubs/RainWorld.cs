// Stand-in for the game, BepInEx, Unity and the Remix menu, which no registry serves; Main is the start.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx;
using Menu.Remix.MixedUI;

public class RainWorld
{
	/// <summary>
	/// Hooks attached here receive an orig that does nothing, whereas a MonoMod hook's orig runs
	/// the game's own OnModsInit; with no hook attached the call is skipped entirely.
	/// </summary>
	public void OnModsInit() => On.RainWorld.OnModsInit?.Invoke(self => { }, this);

	public static void Main(string[] args)
	{
		foreach (Type type in typeof(RainWorld).Assembly.GetTypes().Where(t => t.IsDefined(typeof(BepInPlugin), false)))
		{
			type.GetMethod("OnEnable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Activator.CreateInstance(type), null);
		}
		RainWorld game = new();
		game.OnModsInit();
		game.OnModsInit();
		foreach (OptionInterface options in MachineConnector.Registered.Values)
		{
			options.Initialize();
			foreach (OpTab tab in options.Tabs)
			{
				Console.WriteLine(tab.Name);
				foreach (UIelement item in tab.Items)
				{
					if (item is UIfocusable focusable && args.Contains("hold"))
					{
						focusable.held = true;
					}
					Console.WriteLine(item);
				}
			}
			options.Update();
		}
	}
}
public static class MachineConnector
{
	public static Dictionary<string, OptionInterface> Registered = new();
	public static void SetRegisteredOI(string modID, OptionInterface options) => Registered.Add(modID, options);
}
namespace On
{
	public static class RainWorld
	{
		public delegate void orig_OnModsInit(global::RainWorld self);
		public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);
		public static hook_OnModsInit OnModsInit;
	}
}
namespace BepInEx
{
	public class BepInPlugin(string GUID, string Name, string Version) : Attribute;
	public class BaseUnityPlugin
	{
		protected Logging.ManualLogSource Logger = new();
	}
}
namespace BepInEx.Logging
{
	public class ManualLogSource
	{
		public void LogError(object data) => Console.Error.WriteLine(data);
	}
}
namespace UnityEngine
{
	public record struct Vector2(float x, float y);
}
namespace Menu.Remix.MixedUI
{
	public class OptionInterface
	{
		public OpTab[] Tabs;
		public virtual void Initialize() { }
		public virtual void Update() { }
	}
	public record OpTab(OptionInterface Owner, string Name)
	{
		public List<UIelement> Items = new();
		public void AddItems(params UIelement[] items) => Items.AddRange(items);
	}
	public record UIelement;
	public record UIfocusable : UIelement
	{
		public bool held;
	}
	public record OpLabel(float x, float y, string text, bool bigText) : UIelement;
	public record OpSimpleButton(UnityEngine.Vector2 pos, UnityEngine.Vector2 size, string text) : UIfocusable;
}
