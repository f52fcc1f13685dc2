// The scene table of the stand-in player: scene files are not written, so each scene the build
// holds is listed here with its objects (tag: scripts, then [field = tag: scripts] for each prefab
// field, or [field = tag] for a field bound to another object of the scene), for the GUI the
// elements that each container holds, and the elements that the scene keeps hidden at load.
using System.Collections.Generic;

namespace UnityEngine {

static class Scenes {
	const string ExitDialog = "ExitCollect: ExitColButton ReColButton ExitPan";

	public static readonly Dictionary<string, string> Objects = new Dictionary<string, string> {
		["Intro"] = "Intro: Intro",
		["Title"] = "Title: iGUICode_Title",
		["Manual"] = "Manual: iGUICode_manual",
		["Setting"] = "GUI: iGUICode_Setting | SetCamera: SetCamera | Women: SetCH WomenDamageMCommon | Gun: SetGun"
			+ " | Stick: SetSticks SetSmokeStick | StickSmoke: SetStickSmok | CHStickSmoke: SetCHStickSmok"
			+ " | SmokeCH: SmokeSetCH SmokeCHMaterial | SmokeCHSmoke: SmokeCHSetSmoke | Smoke: SmokeOnOff | SmokeCHSpawn: _SmokeCHSpawn",
		["Game"] = "GUI: iGUICode_Game | Women: _Women [ResetTarget = MainCamera] | MainCamera: _Camera | Ground: _Ground | Sign: _LangugeMaterial"
			+ " | Can: Can | Smoke: SmokeOnOff | SpawnL: SpawnL [SpawnBu = Bul: _Bul] | SpawnR: SpawnR [SpawnBu = Bul: _Bul]"
			+ " | SpawnGround: SpawnGround [SpawnBu = Bul: _Bul]",
		["Shot"] = "GUI: iGUICode_Info | ShotCamera: ShotCamera | ShotSound: ShotSound | ShotCollider:"
			+ " | Spawn: ShotCH_Spawn [Women = Women: CH_Info] [Skull = Skull: Skull_Info]"
			+ " | SmokeSpawn: SmokeCHSpawn [projectile = SmokeCH: SmokeCH SmokeCHShotAni SmokeCH_ShotEffect SmokeCHShotMaterial]",
		["Attack"] = "GUI: iGUICode_Attack | SmokeCH: SmokeCH_Hit SmokeCH_HitMaterial | HitSmoke: SmokeCH_HitSmoke"
			+ " | Ring: SmokeCHClean | HitSound: HitSound | HitCamera: HitCamera | GameStartBox: GameStartBox | Touch: _Attack",
		["Gun"] = "GUI: iGUICode_Gun | Women: GunWomenShot | GunCamera: GunCameraEffect | GunSound: GunSound"
			+ " | GunAletSound: GunAletSound | Spawn: GunSpawn01 [projectile = SmokeCH: SmokeCH_Run]",
		["Fail"] = "GUI: iGUICode_Fail | SmokePan01: SmokePan01 SmokePanTexture | SmokePan02: SmokePan02 SmokePanTexture"
			+ " | FailSound: FailSound | FailBGSound: FailBGSound | Women: FailCH WomenDamageM | AgainEffect: AgainEffect"
			+ " | SmokeCH01: SmokeCH_Attack01 | SmokeCH02: SmokeCH_Attack02 | SmokeCH03: SmokeCH_Attack03"
			+ " | StopCollider: StopCollider | StopPoint1:",
		["Keep"] = "GUI: iGUICode_Keep | Women: WomenKeep WomenDamageMCommon | KeepBG: KeepBGMov",
		["GiveUp"] = "GUI: iGUICode_GiveUp | Women: WomenDamageMCommon",
		["TargetDay"] = "GUI: iGUICode_TargetDay",
		["Edit"] = "GUI: iGUICode_Edit",
		["Develop"] = "GUI: iGUICode_Develop",
		["Buy"] = "GUI: iGUICode_Buy | BuySound: BuySuccessSound | CH: Ch_Licence",
		["_LiteShot"] = "GUI: iGUICode__LiteShot",
		["_LiteGun"] = "GUI: iGUICode__LiteGun",
	};

	public static readonly Dictionary<string, string> Containers = new Dictionary<string, string> {
		["Setting"] = ExitDialog + " | ExitButton: SetExit SetInfo | SetInfos: InfoPan Game01 Game02 InfoExit"
			+ " | Key: Num00 Num01 Num02 Num03 Num04 Num05 Num06 Num07 Num08 Num09 NumJum Reset"
			+ " | Set: Tex01 Tex02 Tex03 Mark01 Mark02 Mark03 InputItem01 InputItem02 InputItem03 Confirm Resets"
			+ " | Info: InfoText01 InfoText02 InfoText03 StarStop | Starts: SYear SMonth SDay SHour StartInfo StopEdit"
			+ " | MainButton: RunModeB ShotModeB MainButtonPan | GameButton: HitGameB ShotGameB GameButtonPan",
		["Game"] = ExitDialog + " | Clock: ClockPan C_Year C_Mon C_Day C_Hour C_Min C_Sec",
		["Shot"] = ExitDialog + " | Info: I_Day I_Hour I_Min I_Sec I_Stick I_Money T_Day TargetBar InfoPan InfoBar01 InfoBar02 InfoBar03 | InfoGuide: Infomation",
		["Attack"] = ExitDialog + " | Results: ResultPan HitScore HitHighScore | HitUI: HitBar HitCount"
			+ " | AttackTouch: Attack01 Attack02 Attack03 Attack04 Attack05 Attack06 Attack07 Attack08 AttackClean",
		["Gun"] = ExitDialog + " | MainButton: ShotButton ReLoadButton | GunResult: ResultImg ResultScore ResultHigh SetButton2 GameAgain",
		["Fail"] = ExitDialog,
		["Keep"] = ExitDialog,
		["GiveUp"] = ExitDialog,
		["Develop"] = "LoginPan: Pass LoginButton | DevPan: Mark01 Mark02 Mark05 Mark06 Mark07 Mark08 Day Month Year"
			+ " ADD1Day ADD1Month ADD1Year Maner1Day Maner1Month Maner1Year Reset Exit",
	};

	public static readonly Dictionary<string, string> Hidden = new Dictionary<string, string> {
		["Setting"] = "Set Starts Po",
		["Attack"] = "Manual",
		["Gun"] = "Manual Manual2",
		["GiveUp"] = "Talk SetButton",
	};
}

}
