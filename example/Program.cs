// The start: plays Unity's part, and no more. For each screen it builds what the screen's scene would hold,
// sends Unity's messages and the button clicks, and prints what the game's own classes do.
using System;
using CustomPromotion;
using EscapeEngine;
using EscapeEngine.UILogic;
using UnityEngine;

// The device: an Android phone on Wi-Fi.
Application.platform = RuntimePlatform.Android;
// The setter overrides the host's real network check, so later internet checks see the phone
// online.
Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
// The first Instance call creates the manager and reads the packs from Resources. Later calls,
// here or in the game's classes, return this same object, so a pack unlocked on one screen stays
// unlocked on the next.
PackConfigManager packs = MonoSingleton<PackConfigManager>.Instance;

Console.WriteLine("== Start menu: Start, then Play");
GameObject startMenu = new GameObject("StartMenu");
startMenu.AddComponent<StartMenuController>();
// SendMessage finds Start by reflection on each component, public or private, as Unity calls it
// once the scene is loaded.
startMenu.SendMessage("Start");
startMenu.SendMessage("OnPlayButtonClick");
Console.WriteLine("Current pack " + packs.ActualPackIndex);

Console.WriteLine("== Select level menu: an open tile clicked, then a locked one");
// Tile indices are full indices, counted across the levels of all packs, so index 1 is the second
// level overall and the tile needs no pack index.
ClickTile(1, UILevelState.level_Open);
// The click turns the full index into a current pack and a level within that pack.
Console.WriteLine("Current pack " + packs.ActualPackIndex + ", level " + packs.ActualLevelIndex);
ClickTile(3, UILevelState.level_Lock);

Console.WriteLine("== Bonus menu: buy all packs");
GameObject bonusMenu = new GameObject("BonusMenu");
AllInPackageUIController allInPackage = bonusMenu.AddComponent<AllInPackageUIController>();
BonusMenuController bonus = bonusMenu.AddComponent<BonusMenuController>();
// The buy button and the bonus menu are given one shared package view, so the purchase result
// shows on the menu.
bonus.allInPackageUIController = allInPackage;
AlertUIController alert = new GameObject("Alert").AddComponent<AlertUIController>();
alert.message = new GameObject("AlertText").AddComponent<UILabel>();
GameObject buyAll = new GameObject("BuyAllButton");
AllInPackageUIClickController buyAllClick = buyAll.AddComponent<AllInPackageUIClickController>();
buyAllClick.bonusMenu = bonus;
buyAllClick.allIntUIController = allInPackage;
buyAllClick.alert = alert;
// Start must come before the printout, because it sets the package to purchased or locked from
// what is owned.
bonusMenu.SendMessage("Start");
Console.WriteLine("All-in package " + allInPackage.GetPackageInState());
// Nothing is owned and no purchase answer is set, so PurchaseHelper calls the error callback.
buyAll.SendMessage("OnClick");
Console.WriteLine("Alert shown " + alert.gameObject.activeSelf + ": " + alert.message.text);

Console.WriteLine("== Walkthroughs menu: paged right to the end, then back");
GameObject walkthroughsMenu = new GameObject("WalkthroughsMenu");
GameObject tiles = new GameObject("WalkthroughTiles");
WalkthroughsPrefabsController prefabs = tiles.AddComponent<WalkthroughsPrefabsController>();
// MovePrefabsToSide fills tiles[i] from full index start + i, so the full level list needs at
// least start + 3 levels or the indexer throws.
prefabs.tiles = new[] { Label(), Label(), Label() };
WalkthroughsMenuController walkthroughs = walkthroughsMenu.AddComponent<WalkthroughsMenuController>();
walkthroughs.walkUIController = prefabs;
walkthroughs.leftButton = new GameObject("LeftArrow");
walkthroughs.rightButton = new GameObject("RightArrow");
walkthroughsMenu.SendMessage("Start");
tiles.SendMessage("Start");
PrintWalkthroughs();
// Pages right until the menu hides the right arrow, which ends the loop at the last page.
while (walkthroughs.rightButton.activeSelf)
{
	walkthroughsMenu.SendMessage("OnRightButtonClick");
	PrintWalkthroughs();
}
walkthroughsMenu.SendMessage("OnBackButtonClick");

Console.WriteLine("== Watch walkthrough: ads on, on Android");
// Full index 4 picks the fifth entry of the walkthrough links when the video plays.
GameManager.Instance.CurrentVideoIndex = 4;
GameManager.Instance.lastTransition[TransitionMenuType.transition_WatchVideo] = "WalkthroughsMenu";
GameObject watchVideo = new GameObject("WatchVideo");
// SetSerializedField fills the private field by reflection, as scene loading would.
watchVideo.AddComponent<WatchVideoController>().SetSerializedField("vungleController", watchVideo.AddComponent<VungleMenuController>());
// Awake comes before OnEnable, the order Unity uses when an object becomes active.
watchVideo.SendMessage("Awake");
watchVideo.SendMessage("OnEnable");
Console.WriteLine("Music muted " + GameManager.Instance.AudioManager.MuteMusic);
watchVideo.SendMessage("OnDestroy");

Console.WriteLine("== Win menu: Exit");
GameObject winMenu = new GameObject("WinGameMenu");
winMenu.AddComponent<WinGameMenuController>();
winMenu.SendMessage("OnExitButtonClick");

Console.WriteLine("== Custom promotion: " + Constants.FolderName + "/" + Constants.XmlFileName + ", " + Constants.FeatureTypeCount + " features");

// Builds one select-level tile as its scene would hold it, draws it in the given state, prints the
// sprites that state chose, and clicks it.
void ClickTile (int fullIndex, UILevelState state)
{
	GameObject tile = new GameObject("LevelTile" + fullIndex);
	tile.AddComponent<UIButton>();
	LevelUIController view = tile.AddComponent<LevelUIController>();
	UISprite frame = new GameObject("Frame").AddComponent<UISprite>();
	UISprite mask = new GameObject("Mask").AddComponent<UISprite>();
	view.SetSerializedField("frame", frame);
	view.SetSerializedField("imageMask", mask);
	tile.AddComponent<LevelUIClickController>().CurrentLevelIndex = fullIndex;
	view.SetLevelState(state);
	// A disabled mask prints as off instead of its sprite name.
	Console.WriteLine("Tile " + fullIndex + " " + view.GetLevelState() + ": frame " + frame.spriteName + ", mask " + (mask.enabled ? mask.spriteName : "off") + ", button " + tile.GetComponent<UIButton>().normalSprite);
	tile.SendMessage("OnClick");
}

UILabel Label ()
{
	return new GameObject("Label").AddComponent<UILabel>();
}

// Reads prefabs and walkthroughs from the top-level statements; both are assigned before the first
// call.
void PrintWalkthroughs ()
{
	Console.WriteLine("Walkthroughs from " + prefabs.StartPrefabIndex + ": " + string.Join(", ", Array.ConvertAll(prefabs.tiles, tile => tile.text))
		+ "; left arrow " + walkthroughs.leftButton.activeSelf + ", right arrow " + walkthroughs.rightButton.activeSelf);
}
