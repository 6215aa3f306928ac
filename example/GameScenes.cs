// 场景 (the scenes): what Unity's GamePlay and GameRestart scenes and the bag panel prefab hold, built in code,
// and the player's commands on them.
using System;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class GameScenes
{
	/// <summary>
	/// Both builders are registered on every call, whatever scene is asked for, so either scene can
	/// be loaded by name afterwards. After the load is requested, frames are run before returning.
	/// Destroy and Invoke only queue work on SceneManager, so nothing they queue shows until frames
	/// run.
	/// </summary>
	public static void Open(string sceneName)
	{
		SceneManager.scenes["GamePlay"] = BuildGamePlay;
		SceneManager.scenes["GameRestart"] = BuildGameRestart;
		SceneManager.LoadSceneAsync(sceneName);
		SceneManager.RunFrames();
	}

	public static void Run(string command)
	{
		// The split makes at most three parts, so the typed text keeps its spaces. For example,
		// "type Auction_Price_Input 12 5" gives {"type", "Auction_Price_Input", "12 5"}. A
		// one-word command throws at words[1], and "type NAME" with no text throws at words[2].
		string[] words = command.Split(' ', 3);
		try
		{
			// GameObject.Find searches only active objects and returns the first name match. An
			// object built hidden, such as a pop-up, can't be targeted until something activates
			// it.
			GameObject target = GameObject.Find(words[1]);
			if (target == null)
				throw new ArgumentException("no active " + words[1]);
			// A click runs the button's onClick delegate list directly, so the target must carry a
			// UIButton. A verb other than click or type does nothing beyond the lookup.
			if (words[0] == "click")
				EventDelegate.Execute(target.GetComponent<UIButton>().onClick);
			else if (words[0] == "type")
				target.GetComponent<UIInput>().value = words[2];
		}
		finally
		{
			// Frames run even when the lookup or the action throws. Whatever was queued before the
			// failure is flushed before the exception reaches the caller.
			SceneManager.RunFrames();
		}
	}

	// what a player would see and hear
	public static string Screen()
	{
		StringBuilder screen = new StringBuilder();
		// Each entry is written by AudioSource.Play as the clip name and the volume.
		foreach (string sound in AudioSource.played)
			screen.AppendLine("sound: " + sound);
		// Clearing here makes each sound appear in exactly one Screen result.
		AudioSource.played.Clear();
		// Only active objects that carry a UILabel are listed. A CRLF in the text becomes a
		// literal backslash-n, so a multi-line label stays on one output line.
		foreach (GameObject obj in SceneManager.ActiveObjects())
			if (obj.GetComponent<UILabel>() is UILabel label)
				screen.AppendLine(obj.name + ": " + label.text.Replace("\r\n", "\\n"));
		return screen.ToString();
	}

	/// <summary>
	/// Creating a GameObject does not put it in the scene. Adding it to SceneManager.roots does,
	/// and here the whole scene is that one controller object.
	/// </summary>
	static void BuildGameRestart()
	{
		GameObject controller = new GameObject("GameRestartSceneController");
		controller.AddComponent<GameRestartSceneController>();
		SceneManager.roots.Add(controller);
	}

	/// <summary>
	/// Everything except the sound manager hangs under uiRoot through Add, so only two roots enter
	/// the scene. Initial states matter: Story_Label is active, while Name_Label, GamePlay_Panel
	/// and PopInfo_Label start hidden and must be activated at run time.
	/// </summary>
	static void BuildGamePlay()
	{
		GameObject uiRoot = new GameObject("UI Root");
		uiRoot.AddComponent<UIRootManager>();

		GameObject startPanel = Add(uiRoot, "Start_Panel");
		GameObject story = Add(startPanel, "Story_Label");
		story.AddComponent<UILabel>();
		story.AddComponent<GameStartStoryPanelManager>();
		Add<UIButton>(story, "Skip_Button");
		// Name_Label starts hidden. Its Name_Input child is handed straight to
		// GameStartNamePanelManager.
		GameObject name = Add(startPanel, "Name_Label", false);
		name.AddComponent<UILabel>();
		name.AddComponent<GameStartNamePanelManager>().name_Input = Add<UIInput>(name, "Name_Input");
		Add<UIButton>(name, "Skip_Button");

		// GamePlay_Panel starts hidden. While it is hidden, GameObject.Find("GamePlay_Panel") in
		// ShowPopInfo and GameWWWManager returns null.
		GamePlay_Panel gamePlay = Add<GamePlay_Panel>(uiRoot, "GamePlay_Panel", false);
		gamePlay.btn_1_battle = Add<UIButton>(gamePlay.gameObject, "Battle_Button");
		gamePlay.btn_4_gear = Add<UIButton>(gamePlay.gameObject, "Gear_Button");
		// PopInfo_Label stays hidden until GamePlay_Panel.SetPopInfo sets its text and activates
		// it.
		gamePlay.label_popInfo = Add<UILabel>(gamePlay.gameObject, "PopInfo_Label", false);
		// The package tree is never added to roots or given a parent, so it stays out of the
		// scene. It is the prefab that GamePlay_Panel.OpenPackage copies with Instantiate.
		gamePlay.obj_package = BuildPackage();

		GameObject sound = new GameObject("GameSoundManager");
		sound.AddComponent<GameSoundManager>();
		sound.AddComponent<AudioSource>();

		SceneManager.roots.Add(uiRoot);
		SceneManager.roots.Add(sound);
	}

	// 背包 prefab
	static GameObject BuildPackage()
	{
		// This root is deliberately left unparented and unregistered, so GameObject.Find never
		// sees it. Only its Instantiate copies, which keep the name Panel_ui_3_package, are found.
		GameObject root = new GameObject("Panel_ui_3_package");
		Panel_ui_3_package p = root.AddComponent<Panel_ui_3_package>();
		// This Close_Button is not stored on the panel; it can be reached only by its name.
		Add<UIButton>(Add(root, "Info_1_Sprite"), "Close_Button");
		p.label_title = Add<UILabel>(root, "Title_Label");
		p.btn_checkDaoju = Add<UIButton>(root, "CheckDaoju_Button");
		p.btn_checkZhuangbe = Add<UIButton>(root, "CheckZhuangbei_Button");

		// 道具
		GameObject daoju = p.Obj_daojuPanel = Add(root, "Daoju_Panel");
		// The tabs become Page_1_Button to Page_6_Button. Their Green and White children fill the
		// two out arrays by the same index.
		p.btn_group = Tabs(daoju, "Page", out p.obj_group_green, out p.obj_group_white);
		p.elementScripts = new Panel_ui_3_packageElement[6];
		for (int i = 0; i < p.elementScripts.Length; i++)
		{
			// Six cells are created, Element_1 to Element_6. The UIButton goes on the cell's own
			// object because Panel_ui_3_packageElement.Start fetches it with GetComponent.
			// Instantiate remaps references that point inside the copied tree, so each copy's
			// cells point at that copy's panel, not at p.
			Panel_ui_3_packageElement element = p.elementScripts[i] = Add<Panel_ui_3_packageElement>(daoju, "Element_" + (i + 1));
			element.gameObject.AddComponent<UIButton>();
			element.script_package = p;
			element.label_name = Add<UILabel>(element.gameObject, "Name_Label");
			element.label_num = Add<UILabel>(element.gameObject, "Num_Label");
		}
		p.label_noDaoju = Add<UILabel>(daoju, "NoDaoju_Label");
		p.label_noDaoju.text = "暂时没有道具";

		// The item detail and its Auction and Use pop-ups all start hidden under Daoju_Panel.
		GameObject daojuDetail = p.packageElementDetailUI_Daoju = Add(daoju, "DaojuDetail", false);
		p.btn_close_packageElementDetail_Daoju = Add<UIButton>(daojuDetail, "DaojuDetail_Close_Button");
		p.label_packageElementDetail_Daoju_title = Add<UILabel>(daojuDetail, "DaojuDetail_Title_Label");
		p.label_packageElementDetail_Daoju_amount = Add<UILabel>(daojuDetail, "DaojuDetail_Amount_Label");
		p.label_packageElementDetail_Daoju_des = Add<UILabel>(daojuDetail, "DaojuDetail_Des_Label");
		p.texture_packageElementDetail_Daoju_icon = Add<UITexture>(daojuDetail, "DaojuDetail_Icon_Texture");
		p.label_packageElementDetail_Daoju_iconName = Add<UILabel>(daojuDetail, "DaojuDetail_IconName_Label");
		p.btn_auction_packageElementDetail_Daoju = Add<UIButton>(daojuDetail, "Auction_Button");
		p.btn_use_packageElementDetail_Daoju = Add<UIButton>(daojuDetail, "Use_Button");

		// 拍卖
		GameObject auction = p.obj_packageElementDetailUI_Daoju_auction = Pop(daojuDetail, "Auction", out p.btn_packageElementDetailUI_Daoju_auction_close, out p.btn_packageElementDetailUI_Daoju_auction_yes, out p.btn_packageElementDetailUI_Daoju_auction_no, out p.btn_packageElementDetailUI_Daoju_auction_itemName);
		// The Auction pop-up's info label has already gone into the ..._itemName field through
		// Pop. The count and price widgets are added beside it.
		p.btn_packageElementDetailUI_Daoju_auction_add = Add<UIButton>(auction, "Auction_Add_Button");
		p.btn_packageElementDetailUI_Daoju_auction_minus = Add<UIButton>(auction, "Auction_Minus_Button");
		p.btn_packageElementDetailUI_Daoju_auction_itemNumberTotal = Add<UILabel>(auction, "Auction_Total_Label");
		p.btn_packageElementDetailUI_Daoju_auction_itemNumberCurrent = Add<UILabel>(auction, "Auction_Number_Label");
		// Each input's onChange is bound by method name to p, as spelled on the panel:
		// OnInputVauleChanged_number, _price and _number_use.
		p.numberInput = Input(auction, "Auction_Number_Input", p, "OnInputVauleChanged_number");
		p.btn_packageElementDetailUI_Daoju_auction_itemPrice = Add<UILabel>(auction, "Auction_Price_Label");
		p.priceInput = Input(auction, "Auction_Price_Input", p, "OnInputVauleChanged_price");

		// 使用
		GameObject use = p.obj_packageElementDetailUI_Daoju_use = Pop(daojuDetail, "Use", out p.btn_packageElementDetailUI_Daoju_use_close, out p.btn_packageElementDetailUI_Daoju_use_yes, out p.btn_packageElementDetailUI_Daoju_use_no, out p.btn_packageElementDetailUI_Daoju_use_itemName);
		p.btn_packageElementDetailUI_Daoju_use_add = Add<UIButton>(use, "Use_Add_Button");
		p.btn_packageElementDetailUI_Daoju_use_minus = Add<UIButton>(use, "Use_Minus_Button");
		p.btn_packageElementDetailUI_Daoju_use_itemNumberTotal = Add<UILabel>(use, "Use_Total_Label");
		p.btn_packageElementDetailUI_Daoju_use_itemNumberCurrent = Add<UILabel>(use, "Use_Number_Label");
		p.numberInput_use = Input(use, "Use_Number_Input", p, "OnInputVauleChanged_number_use");

		// 装备
		GameObject zhuangbei = p.Obj_zhuangbeiPanel = Add(root, "Zhuangbei_Panel", false);
		// Zhuangbei_Panel starts hidden, while Daoju_Panel starts shown. Its six Table tabs follow
		// the same pattern as the item pages.
		p.btn_packageElementDetailUI_Zhuangbei_table = Tabs(zhuangbei, "Table", out p.obj_packageElementDetailUI_Zhuangbei_table_green, out p.obj_packageElementDetailUI_Zhuangbei_table_white);
		p.label_noZhuangbei = Add<UILabel>(zhuangbei, "NoZhuangbei_Label");
		// The ScrollView object is stored in two fields. Its Grid child is kept as the parent for
		// equipment lines.
		p.scrollViewUI = p.scroll_zhuangbei_scrollView_parent = Add<UIPanel>(zhuangbei, "ScrollView").gameObject;
		p.scroll_zhuangbei_prefab_parent = Add(p.scrollViewUI, "Grid");
		// The equipment line list starts empty; no lines exist until something fills it.
		p.elementScripts_zhuangbei = new Panel_ui_3_zhuangbeiElement[0];
		// The line template sits hidden under root, not under Grid. When the package is
		// instantiated, its script_package is remapped to the package copy. Later copies of that
		// line keep pointing at the same package copy, because the package lies outside the line's
		// own tree.
		Panel_ui_3_zhuangbeiElement line = Add<Panel_ui_3_zhuangbeiElement>(root, "Zhuangbei_Line", false);
		line.gameObject.AddComponent<UIButton>();
		line.script_package = p;
		line.label_name = Add<UILabel>(line.gameObject, "Name_Label");
		p.scroll_zhuangbei_prefab = line.gameObject;

		GameObject detail = p.packageElementDetailUI_Zhuangbei = Add(zhuangbei, "ZhuangbeiDetail", false);
		p.btn_packageElementDetailUI_Zhuangbei_close = Add<UIButton>(detail, "ZhuangbeiDetail_Close_Button");
		p.label_packageElementDetailUI_Zhuangbei_icon = Add<UITexture>(detail, "ZhuangbeiDetail_Icon_Texture");
		p.label_packageElementDetailUI_Zhuangbei_iconName = Add<UILabel>(detail, "ZhuangbeiDetail_IconName_Label");
		p.label_packageElementDetailUI_Zhuangbei_name = Add<UILabel>(detail, "ZhuangbeiDetail_Name_Label");
		p.label_packageElementDetailUI_Zhuangbei_type = Add<UILabel>(detail, "ZhuangbeiDetail_Type_Label");
		p.label_packageElementDetailUI_Zhuangbei_level = Add<UILabel>(detail, "ZhuangbeiDetail_Level_Label");
		p.label_packageElementDetailUI_Zhuangbei_rate = Add<UILabel>(detail, "ZhuangbeiDetail_Rate_Label");
		p.label_packageElementDetailUI_Zhuangbei_fumo = Add<UILabel>(detail, "ZhuangbeiDetail_Fumo_Label");
		p.label_packageElementDetailUI_Zhuangbei_needLevel = Add<UILabel>(detail, "ZhuangbeiDetail_NeedLevel_Label");
		// Thirteen skill labels, Skill_1_Label to Skill_13_Label, one per entry of an item's
		// skillStr.
		p.label_packageElementDetailUI_Zhuangbei_skill = new UILabel[13];
		for (int i = 0; i < p.label_packageElementDetailUI_Zhuangbei_skill.Length; i++)
			p.label_packageElementDetailUI_Zhuangbei_skill[i] = Add<UILabel>(detail, "Skill_" + (i + 1) + "_Label");
		// Six action buttons, numbered 1 to 6 in the same order as the pop-ups built below.
		p.btn_packageElementDetailUI_Zhuangbei_1_duanzao = Add<UIButton>(detail, "Duanzao_Button");
		p.btn_packageElementDetailUI_Zhuangbei_2_chongzhu = Add<UIButton>(detail, "Chongzhu_Button");
		p.btn_packageElementDetailUI_Zhuangbei_3_fumo = Add<UIButton>(detail, "Fumo_Button");
		p.btn_packageElementDetailUI_Zhuangbei_4_fenjie = Add<UIButton>(detail, "Fenjie_Button");
		p.btn_packageElementDetailUI_Zhuangbei_5_chuandai = Add<UIButton>(detail, "Chuandai_Button");
		p.btn_packageElementDetailUI_Zhuangbei_6_qianghua = Add<UIButton>(detail, "Qianghua_Button");

		// 弹出窗口
		p.obj_packageElementDetailUI_Zhuangbei_1_duanzao = Pop(detail, "Duanzao", out p.btn_packageElementDetailUI_Zhuangbei_1_duanzao_close, out p.btn_packageElementDetailUI_Zhuangbei_1_duanzao_yes, out p.btn_packageElementDetailUI_Zhuangbei_1_duanzao_no, out p.label_packageElementDetailUI_Zhuangbei_1_duanzao_info);
		p.obj_packageElementDetailUI_Zhuangbei_2_chongzhu = Pop(detail, "Chongzhu", out p.btn_packageElementDetailUI_Zhuangbei_2_chongzhu_close, out p.btn_packageElementDetailUI_Zhuangbei_2_chongzhu_yes, out p.btn_packageElementDetailUI_Zhuangbei_2_chongzhu_no, out p.label_packageElementDetailUI_Zhuangbei_2_chongzhu_info);
		// In the Fumo pop-up the standard yes button is the coin choice. A second, diamond yes
		// button is added on the next line.
		p.obj_packageElementDetailUI_Zhuangbei_3_fumo = Pop(detail, "Fumo", out p.btn_packageElementDetailUI_Zhuangbei_3_fumo_close, out p.btn_packageElementDetailUI_Zhuangbei_3_fumo_yes_coin, out p.btn_packageElementDetailUI_Zhuangbei_3_fumo_no, out p.label_packageElementDetailUI_Zhuangbei_3_fumo_info);
		p.btn_packageElementDetailUI_Zhuangbei_3_fumo_yes_diamond = Add<UIButton>(p.obj_packageElementDetailUI_Zhuangbei_3_fumo, "Fumo_Diamond_Button");
		// For Fenjie and Chuandai, the pop-up's info label fills the ..._info_1 field.
		p.obj_packageElementDetailUI_Zhuangbei_4_fenjie = Pop(detail, "Fenjie", out p.btn_packageElementDetailUI_Zhuangbei_4_fenjie_close, out p.btn_packageElementDetailUI_Zhuangbei_4_fenjie_yes, out p.btn_packageElementDetailUI_Zhuangbei_4_fenjie_no, out p.label_packageElementDetailUI_Zhuangbei_4_fenjie_info_1);
		p.obj_packageElementDetailUI_Zhuangbei_5_chuandai = Pop(detail, "Chuandai", out p.btn_packageElementDetailUI_Zhuangbei_5_chuandai_close, out p.btn_packageElementDetailUI_Zhuangbei_5_chuandai_yes, out p.btn_packageElementDetailUI_Zhuangbei_5_chuandai_no, out p.label_packageElementDetailUI_Zhuangbei_5_chuandai_info_1);
		p.obj_packageElementDetailUI_Zhuangbei_6_qianghua = Pop(detail, "Qianghua", out p.btn_packageElementDetailUI_Zhuangbei_6_qianghua_close, out p.btn_packageElementDetailUI_Zhuangbei_6_qianghua_yes, out p.btn_packageElementDetailUI_Zhuangbei_6_qianghua_no, out p.label_packageElementDetailUI_Zhuangbei_6_qianghua_info);
		return root;
	}

	/// <summary>
	/// Setting transform.parent on a fresh object removes it from roots, which does nothing here,
	/// and links it as a child. Objects made here therefore never become scene roots themselves.
	/// </summary>
	static GameObject Add(GameObject parent, string name, bool active = true)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent.transform;
		obj.SetActive(active);
		return obj;
	}

	static T Add<T>(GameObject parent, string name, bool active = true) where T : Component, new()
	{
		// Returns the component, not the object; callers reach the object through .gameObject.
		return Add(parent, name, active).AddComponent<T>();
	}

	// six tab buttons, each with its green (chosen) and white sprite
	static UIButton[] Tabs(GameObject parent, string name, out GameObject[] green, out GameObject[] white)
	{
		// Always six tabs. For example, name "Table" gives Table_1_Button to Table_6_Button, each
		// with active Green and White children; which one shows is left to other code.
		UIButton[] buttons = new UIButton[6];
		green = new GameObject[6];
		white = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			buttons[i] = Add<UIButton>(parent, name + "_" + (i + 1) + "_Button");
			green[i] = Add(buttons[i].gameObject, "Green");
			white[i] = Add(buttons[i].gameObject, "White");
		}
		return buttons;
	}

	// a hidden pop-up with its close, yes and no buttons and its info line
	static GameObject Pop(GameObject parent, string name, out UIButton close, out UIButton yes, out UIButton no, out UILabel info)
	{
		// For example, "Use" gives a hidden Use object with Use_Close_Button, Use_Yes_Button,
		// Use_No_Button and Use_Info_Label.
		GameObject pop = Add(parent, name, false);
		close = Add<UIButton>(pop, name + "_Close_Button");
		yes = Add<UIButton>(pop, name + "_Yes_Button");
		no = Add<UIButton>(pop, name + "_No_Button");
		info = Add<UILabel>(pop, name + "_Info_Label");
		return pop;
	}

	// an input whose onChange the inspector binds to the panel's method
	static UIInput Input(GameObject parent, string name, MonoBehaviour target, string methodName)
	{
		UIInput input = Add<UIInput>(parent, name);
		// The delegate names the method by string, so renaming the method on the panel breaks the
		// link silently.
		input.onChange.Add(new EventDelegate(target, methodName));
		return input;
	}
}
