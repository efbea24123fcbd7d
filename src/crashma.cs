/*
 * Registers an options interface with the game's mod menu once mods initialize, and that interface
 * builds one tab holding a label and a button. Update watches that button.
 */
using System;
using BepInEx;
using BepInEx.Logging;
using Menu.Remix.MixedUI;
using UnityEngine;

namespace KeyItemLocator;
[BepInPlugin("examplemaker.crashma", "this button will crash your game", "0.0.0")]
public class crashma : BaseUnityPlugin
{
	private crashmaOptions Options;

	private bool IsInit;

	public crashma()
	{
		try
		{
			Options = new crashmaOptions(this, Logger);
		}
		catch (Exception ex)
		{
			Logger.LogError(ex);
			throw;
		}
	}

	private void OnEnable()
	{
		On.RainWorld.OnModsInit += RainWorldOnOnModsInit;
	}

	private void RainWorldOnOnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
	{
		// The original init runs first, so the game's own mod setup finishes before the interface
		// is registered.
		orig(self);
		try
		{
			// IsInit keeps the interface from being registered twice if this hook runs again.
			if (IsInit)
			{
				return;
			}
			MachineConnector.SetRegisteredOI("examplemaker.crashma", Options);
			IsInit = true;
		}
		catch (Exception ex)
		{
			Logger.LogError(ex);
			throw;
		}
	}
}
public class crashmaOptions : OptionInterface
{
	private readonly ManualLogSource Logger;

	private UIelement[] UIArrPlayerOptions;

	public crashmaOptions(crashma modInstance, ManualLogSource loggerSource)
	{
		Logger = loggerSource;
	}

	public override void Initialize()
	{
		OpTab tab = new OpTab(this, "Options");
		base.Tabs = new OpTab[1] { tab };
		// Update casts index 1 to OpSimpleButton, so the button must stay at that position.
		UIArrPlayerOptions = new UIelement[2]
		{
			new OpLabel(200f, 330f, "this button will crash your game", bigText: false),
			new OpSimpleButton(new Vector2(300f, 300f), new Vector2(48f, 24f), "okay")
		};
		tab.AddItems(UIArrPlayerOptions);
	}

	public override void Update()
	{
		if (((OpSimpleButton)UIArrPlayerOptions[1]).held)
		{
			Update();
		}
	}
}
