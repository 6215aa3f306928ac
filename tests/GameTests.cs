// Each job through the example's scene, as a player types it, with the server stand-in on a free loopback port.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds its own bag, starts a server on it and reopens the scene. The scene, the sound
/// log, PlayerPrefs and the server URL are static, so the assembly attribute above keeps the tests
/// from running side by side.
/// </summary>
public class GameTests : IDisposable
{
	GameServer server;

	// a bag of 8 items and gear: lines = how many skill lines from the first are filled
	static string Bag(int items, params (int buwei, int lines)[] gear)
	{
		return new JObject
		{
			["items"] = JArray.FromObject(Enumerable.Range(1, items).Select(i => new { id = i, name = "道具" + i, num = i + 2, des = "描述" + i, tu = "tu" + i })),
			["zhuangbei"] = JArray.FromObject(gear.Select((g, i) => new
			{
				zbbagid = i + 1, name = "装备" + (i + 1), tu = "tu", lv = i + 1, needlv = 10 * (i + 1), fumo = 0, buwei = g.buwei,
				skillStr = Enumerable.Range(0, 13).Select(line => line < g.lines ? "属性" + line : "").ToArray()
			}))
		}.ToString();
	}

	/// <summary>
	/// There are four gear pieces in part 1, with 2, 3, 8 and 13 lines, so one reaches each tier
	/// from white to orange. One more is in part 2 and one in part 6, and the other parts have
	/// none.
	/// </summary>
	static readonly string sampleBag = Bag(8, (1, 2), (1, 3), (1, 8), (1, 13), (2, 2), (6, 7));

	void Start(string bag)
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		server = new GameServer(bag);
		server.Start(port);
		GameWWWManager.url_server = "http://127.0.0.1:" + port;
		// SoundStatus 0 is the setting under which the tests expect sounds to be recorded;
		// NoSoundWhileSoundIsOff sets 1 to silence them.
		PlayerPrefs.SetInt("SoundStatus", 0);
		GameScenes.Open("GamePlay");
		// This is cleared after the scene opens, so only sounds from the test's own steps are
		// compared.
		AudioSource.played.Clear();
	}

	public void Dispose()
	{
		// server is null when the test never called Start, as in RestartSceneLoadsGamePlay.
		server?.Stop();
	}

	static void Click(string name) => GameScenes.Run("click " + name);

	static void Type(string name, string text) => GameScenes.Run("type " + name + " " + text);

	/// <summary>
	/// GameObject.Find only sees active objects, so a hidden object counts as not shown.
	/// </summary>
	static bool Shown(string name) => GameObject.Find(name) != null;

	static string Text(string name) => GameObject.Find(name)?.GetComponent<UILabel>().text;

	/// <summary>
	/// This gathers every active object of that name in parent-before-child order, which is the
	/// order in which a list's rows are compared.
	/// </summary>
	static string[] Texts(string name) => SceneManager.ActiveObjects().Where(o => o.name == name).Select(o => o.GetComponent<UILabel>().text).ToArray();

	/// <summary>
	/// The lookup gives null once the server has removed that gear, as after wearing or decomposing
	/// it.
	/// </summary>
	JToken ServerGear(int zbbagid) => server.bag["zhuangbei"].FirstOrDefault(z => (int)z["zbbagid"] == zbbagid);

	/// <summary>
	/// The count is 0 when the item is gone from the server's bag.
	/// </summary>
	int ServerNum(int id) => (int?)server.bag["items"].FirstOrDefault(i => (int)i["id"] == id)?["num"] ?? 0;

	/// <summary>
	/// The first skip leaves the story for the name panel and the second enters game play, as the
	/// first two tests check; Gear_Button then opens the bag on table 1.
	/// </summary>
	void OpenGear(string bag = null)
	{
		Start(bag ?? sampleBag);
		Click("Skip_Button");
		Click("Skip_Button");
		Click("Gear_Button");
	}

	/// <summary>
	/// This builds the text a gear's name line is expected to show: its tier colour and name, then
	/// the level in blue, as Line(white, "装备1", 1) does for gear 1.
	/// </summary>
	static string Line(string color, string name, int lv) => color + name + " " + GameTextManager.blue + "+" + lv;

	[Fact]
	public void StorySkipShowsNamePanel()
	{
		Start(sampleBag);
		Click("Skip_Button");
		Assert.True(Shown("Name_Label"));
		Assert.False(Shown("Story_Label"));
		Assert.Equal(new[] { "sound_pressBtn 0.4" }, AudioSource.played);
	}

	[Fact]
	public void NameEnterOpensGamePlayAndLoadsTheBag()
	{
		Start(sampleBag);
		Click("Skip_Button");
		Click("Skip_Button");
		Assert.False(Shown("Start_Panel"));
		Assert.True(Shown("GamePlay_Panel"));
		// Transform.Find sees inactive children, so the story label is reached through the hidden
		// Start_Panel to show that it stays active under its hidden parent.
		Assert.True(GameObject.Find("UI Root").transform.Find("Start_Panel").Find("Story_Label").gameObject.activeSelf);
		Assert.Equal(8, GameDataManager.gameData_getbag.Count);
		// Four of sampleBag's gear pieces are in part 1, the table loaded first.
		Assert.Equal(4, GameDataManager.gameData_getzbbag_1.Count);
		Assert.Equal(0, GamePlay_Panel.currentIndex);
	}

	[Fact]
	public void RestartSceneLoadsGamePlay()
	{
		GameScenes.Open("GameRestart");
		// The GameRestart scene is expected to go straight on to GamePlay, so its controller is no
		// longer among the active objects.
		Assert.False(Shown("GameRestartSceneController"));
		Assert.True(Shown("Story_Label"));
	}

	[Fact]
	public void SoundsPlayTheirClipAndVolumeWhileSoundIsOn()
	{
		Start(sampleBag);
		GameSoundManager.playBtn();
		GameSoundManager.playTab();
		GameSoundManager.playClick();
		GameSoundManager.playReward1();
		GameSoundManager.playReward2();
		GameSoundManager.playHit_me();
		GameSoundManager.playHit_enemy();
		GameSoundManager.playHit_skill("骷髅术");
		GameSoundManager.playHit_skill("十字斩");
		GameSoundManager.playHit_skill("无名");
		GameSoundManager.playSound("sound_hit_4");
		// A skill name with no sound of its own, 无名 here, is expected to play sound_hit_2.
		Assert.Equal(new[] { "sound_pressBtn 0.4", "sound_pressTab 1", "sound_click 1", "sound_reward_1 0.5", "sound_reward_2 0.5", "sound_hit_1 1", "sound_hit_1 1",
			"sound_hit_3 0.6", "sound_hit_5 0.6", "sound_hit_2 0.6", "sound_hit_4 1" }, AudioSource.played);
	}

	[Fact]
	public void NoSoundWhileSoundIsOff()
	{
		Start(sampleBag);
		PlayerPrefs.SetInt("SoundStatus", 1);
		Click("Skip_Button");
		GameSoundManager.playHit_skill("骷髅术");
		Assert.Empty(AudioSource.played);
	}

	[Fact]
	public void GearTabOpensTableOne()
	{
		OpenGear();
		Assert.Equal("装备: 帽子", Text("Title_Label"));
		Assert.Equal(new[] { Line(GameTextManager.white, "装备1", 1), Line(GameTextManager.yellow, "装备2", 2), Line(GameTextManager.red, "装备3", 3), Line(GameTextManager.orange, "装备4", 4) },
			Texts("Name_Label"));
		Assert.False(Shown("NoZhuangbei_Label"));
	}

	[Fact]
	public void EmptyGearTableSaysSo()
	{
		OpenGear(Bag(1, (2, 2)));
		Assert.Equal("暂时没有帽子装备", Text("NoZhuangbei_Label"));
		Assert.Empty(Texts("Name_Label"));
	}

	[Fact]
	public void GearTablesReopenOnTheirTable()
	{
		OpenGear();
		string[] names = { "", "帽子", "盔甲", "护手", "鞋靴", "护符", "武器" };
		// These are sampleBag's gear counts per part; index 0 is unused.
		int[] counts = { 0, 4, 1, 0, 0, 0, 1 };
		for (int table = 1; table <= 6; table++)
		{
			Click("Table_" + table + "_Button");
			Assert.Equal("装备: " + names[table], Text("Title_Label"));
			Assert.Equal(counts[table], Texts("Name_Label").Length);
			Assert.Equal(counts[table] == 0, Shown("NoZhuangbei_Label"));
		}
		Assert.Equal(new[] { Line(GameTextManager.yellow, "装备6", 6) }, Texts("Name_Label"));
		// Switching tables six times must leave a single bag panel in the scene.
		Assert.Single(SceneManager.ActiveObjects(), o => o.name == "Panel_ui_3_package");
	}

	[Fact]
	public void GearDetailShowsTheGearAndCloses()
	{
		OpenGear();
		Click("Zhuangbei_Line_3");
		string red = GameTextManager.red;
		Assert.Equal(red + "史诗 " + Line(red, "装备3", 3), Text("ZhuangbeiDetail_Name_Label"));
		Assert.Equal("3", Text("ZhuangbeiDetail_Level_Label"));
		Assert.Equal("0", Text("ZhuangbeiDetail_Fumo_Label"));
		Assert.Equal("30", Text("ZhuangbeiDetail_NeedLevel_Label"));
		Assert.Equal(GameTextManager.white + "属性1", Text("Skill_2_Label"));
		Assert.Equal(GameTextManager.yellow + "属性2", Text("Skill_3_Label"));
		Assert.Equal(red + "属性7", Text("Skill_8_Label"));
		Assert.Equal("", Text("Skill_9_Label"));
		Assert.Equal("装备3", Text("ZhuangbeiDetail_IconName_Label"));
		Assert.False(Shown("ZhuangbeiDetail_Icon_Texture"));
		Assert.False(Shown("Grid"));
		Click("ZhuangbeiDetail_Close_Button");
		Assert.False(Shown("ZhuangbeiDetail"));
		Assert.True(Shown("Grid"));
	}

	[Fact]
	public void RateIsTheHighestTierWithALine()
	{
		OpenGear();
		string[] colors = { GameTextManager.white, GameTextManager.yellow, GameTextManager.red, GameTextManager.orange };
		string[] rates = { "普通", "精良", "史诗", "传说" };
		for (int rate = 0; rate < 4; rate++)
		{
			// Rows 1 to 4 are gears 1 to 4, whose highest filled lines fall in the white, yellow,
			// red and orange ranges in turn.
			Click("Zhuangbei_Line_" + (rate + 1));
			Assert.StartsWith(colors[rate] + rates[rate] + " " + colors[rate] + "装备", Text("ZhuangbeiDetail_Name_Label"));
			Click("ZhuangbeiDetail_Close_Button");
		}
	}

	[Fact]
	public void ItemPagesShowTheirItems()
	{
		OpenGear();
		Click("CheckDaoju_Button");
		Assert.Equal("背包： 第1页", Text("Title_Label"));
		// Eight items at six a page put items 1 to 6 on page 1, and items 7 and 8 plus four blank
		// slots on page 2; a blank slot opens no detail.
		Assert.Equal(new[] { "道具1", "道具2", "道具3", "道具4", "道具5", "道具6" }, Texts("Name_Label"));
		Assert.Equal("3", Texts("Num_Label")[0]);
		Click("Page_2_Button");
		Assert.Equal("背包： 第2页", Text("Title_Label"));
		Assert.Equal(new[] { "道具7", "道具8", "", "", "", "" }, Texts("Name_Label"));
		Click("Element_3");
		Assert.False(Shown("DaojuDetail"));
	}

	[Fact]
	public void ItemDetailShowsTheItemAndCloses()
	{
		OpenGear();
		Click("CheckDaoju_Button");
		Click("Page_2_Button");
		Click("Element_2");
		Assert.Equal("道具8", Text("DaojuDetail_Title_Label"));
		// Item 8 has 8 + 2 = 10.
		Assert.Equal("10", Text("DaojuDetail_Amount_Label"));
		Assert.Equal("描述8", Text("DaojuDetail_Des_Label"));
		Assert.Equal("道具8", Text("DaojuDetail_IconName_Label"));
		Click("DaojuDetail_Close_Button");
		Assert.False(Shown("DaojuDetail"));
	}

	[Fact]
	public void AuctionKeepsTheNumberInRangeRefusesPriceZeroAndSells()
	{
		OpenGear();
		Click("CheckDaoju_Button");
		Click("Element_2");
		Click("Auction_Button");
		// Item 2 starts with 2 + 2 = 4. Traced: minus at 1 stays 1, five adds stop at 4, typing 0
		// gives 1 and typing 9 gives 4, one minus leaves 3, and selling 3 of 4 leaves 1 on the
		// server.
		Assert.Equal("4", Text("Auction_Total_Label"));
		Click("Auction_Minus_Button");
		Assert.Equal("1", Text("Auction_Number_Label"));
		for (int i = 0; i < 5; i++)
			Click("Auction_Add_Button");
		Assert.Equal("4", Text("Auction_Number_Label"));
		Type("Auction_Number_Input", "0");
		Assert.Equal("1", Text("Auction_Number_Label"));
		Type("Auction_Number_Input", "9");
		Assert.Equal("4", Text("Auction_Number_Label"));
		Click("Auction_Minus_Button");
		Click("Auction_Yes_Button");
		Assert.Equal("拍卖价格不能为0", Text("PopInfo_Label"));
		// A price of 0 is refused before any order reaches the server.
		Assert.Equal(4, ServerNum(2));
		Type("Auction_Price_Input", "50");
		Assert.Equal("50", Text("Auction_Price_Label"));
		Click("Auction_Yes_Button");
		Assert.Equal(1, ServerNum(2));
		Assert.Equal("1", Texts("Num_Label")[1]);
		Assert.Equal("背包： 第1页", Text("Title_Label"));
	}

	[Fact]
	public void UseKeepsTheNumberInRangeAndUses()
	{
		OpenGear();
		Click("CheckDaoju_Button");
		Click("Element_1");
		Click("Use_Button");
		// Item 1 starts with 3. Traced: four adds stop at 3, typing -2 gives 1, minus at 1 stays
		// 1, one add gives 2, and using 2 leaves 1.
		Assert.Equal("3", Text("Use_Total_Label"));
		for (int i = 0; i < 4; i++)
			Click("Use_Add_Button");
		Assert.Equal("3", Text("Use_Number_Label"));
		Type("Use_Number_Input", "-2");
		Assert.Equal("1", Text("Use_Number_Label"));
		Click("Use_Minus_Button");
		Click("Use_Add_Button");
		Click("Use_Yes_Button");
		Assert.Equal(1, ServerNum(1));
		Assert.Equal("1", Texts("Num_Label")[0]);
		Assert.False(Shown("DaojuDetail"));
	}

	[Fact]
	public void UsingTheLastItemEmptiesTheBag()
	{
		OpenGear(Bag(1, (1, 2)));
		Click("CheckDaoju_Button");
		Click("Element_1");
		Click("Use_Button");
		// Using all 3 of the only item makes the server drop it. The page must then show its empty
		// message and six blank slots, and still do so after switching away and back.
		Type("Use_Number_Input", "3");
		Click("Use_Yes_Button");
		Assert.Empty((JArray)server.bag["items"]);
		Assert.Equal("暂时没有道具", Text("NoDaoju_Label"));
		Assert.Equal(new[] { "", "", "", "", "", "" }, Texts("Name_Label"));
		Click("CheckZhuangbei_Button");
		Click("CheckDaoju_Button");
		Assert.Equal("暂时没有道具", Text("NoDaoju_Label"));
	}

	[Fact]
	public void CheckGearFromItemsShowsTableOne()
	{
		OpenGear();
		// Viewing table 2 first shows that returning from items opens table 1, not the last table
		// viewed.
		Click("Table_2_Button");
		Click("CheckDaoju_Button");
		Click("CheckZhuangbei_Button");
		Assert.False(Shown("Daoju_Panel"));
		Assert.Equal("装备: 帽子", Text("Title_Label"));
		Assert.Equal(4, Texts("Name_Label").Length);
	}

	// opens gear 1's pop-up, says yes, and gives what the detail's name then shows
	string Confirm(string pop, string yes, string verb)
	{
		OpenGear();
		Click("Zhuangbei_Line_1");
		Click(pop + "_Button");
		// The pop-up's question embeds the detail's current name line; this is checked before yes
		// is clicked.
		Assert.Equal("[ffffff]是否对\r\n\r\n" + Text("ZhuangbeiDetail_Name_Label") + "\r\n\r\n[ffffff]进行" + verb + "?", Text(pop + "_Info_Label"));
		Click(yes);
		Assert.False(Shown(pop));
		Assert.True(Shown("ZhuangbeiDetail"));
		return Text("ZhuangbeiDetail_Name_Label");
	}

	static string FirstLineAfterClose()
	{
		Click("ZhuangbeiDetail_Close_Button");
		return Texts("Name_Label")[0];
	}

	[Fact]
	public void ForgeFillsTheOrangeLine()
	{
		string detail = Confirm("Duanzao", "Duanzao_Yes_Button", "锻造");
		string orange = GameTextManager.orange;
		Assert.Equal("神器 全属性+10", (string)ServerGear(1)["skillStr"][12]);
		Assert.Equal(orange + "传说 " + Line(orange, "装备1", 1), detail);
		Assert.Equal(orange + "神器 全属性+10", Text("Skill_3_Label"));
		Assert.Equal(orange + "传说", Text("ZhuangbeiDetail_Rate_Label"));
		Assert.Equal(Line(orange, "装备1", 1), FirstLineAfterClose());
	}

	[Fact]
	public void RecastRewritesTheYellowLines()
	{
		string detail = Confirm("Chongzhu", "Chongzhu_Yes_Button", "重铸");
		Assert.StartsWith(GameTextManager.yellow + "精良", detail);
		for (int i = 2; i <= 6; i++)
			Assert.Equal(GameTextManager.yellow + (string)ServerGear(1)["skillStr"][i], Text("Skill_" + (i + 1) + "_Label"));
	}

	[Fact]
	public void EnchantWithCoinsAndDiamondsAddsFumo()
	{
		// The coin yes button and then the diamond button each add one to fumo on the server,
		// taking it from 0 to 1 to 2.
		Confirm("Fumo", "Fumo_Yes_Button", "附魔");
		Assert.Equal("1", Text("ZhuangbeiDetail_Fumo_Label"));
		Click("Fumo_Button");
		Click("Fumo_Diamond_Button");
		Assert.False(Shown("Fumo"));
		Assert.Equal("2", Text("ZhuangbeiDetail_Fumo_Label"));
		Assert.Equal(2, (int)ServerGear(1)["fumo"]);
	}

	[Fact]
	public void StrengthenRaisesTheLevel()
	{
		// Gear 1 goes from lv 1 to lv 2, which shows in both the name line and the level label.
		string detail = Confirm("Qianghua", "Qianghua_Yes_Button", "强化");
		Assert.EndsWith("+2", detail);
		Assert.Equal("2", Text("ZhuangbeiDetail_Level_Label"));
		Assert.Equal(Line(GameTextManager.white, "装备1", 2), FirstLineAfterClose());
	}

	[Fact]
	public void NoAndCloseKeepTheGear()
	{
		OpenGear();
		Click("Zhuangbei_Line_4");
		// Gear 4's JSON is kept so the test can show that No and Close on all five pop-ups send
		// nothing that changes it.
		string before = ServerGear(4).ToString();
		foreach (string pop in new[] { "Duanzao", "Chongzhu", "Fumo", "Fenjie", "Qianghua" })
			foreach (string button in new[] { "_No_Button", "_Close_Button" })
			{
				Click(pop + "_Button");
				Click(pop + button);
				Assert.False(Shown(pop));
				Assert.True(Shown("ZhuangbeiDetail"));
			}
		Assert.Equal(before, ServerGear(4).ToString());
	}

	[Fact]
	public void DecomposeTakesTheGearAndTellsThePoints()
	{
		OpenGear();
		Click("Zhuangbei_Line_2");
		Click("Fenjie_Button");
		Click("Fenjie_Yes_Button");
		Assert.Null(ServerGear(2));
		// Gear 2 has needlv 20 and lv 2, so the server's (20 + 2) * 10 gives 220 points.
		Assert.Equal("分解装备成功，获得了220积分", Text("PopInfo_Label"));
		// Substring(8, 3) keeps the three-character gear name that follows the colour prefix, so
		// the remaining lines are compared by name alone.
		Assert.Equal(new[] { "装备1", "装备3", "装备4" }, Texts("Name_Label").Select(t => t.Substring(8, 3)));
		Assert.False(Shown("ZhuangbeiDetail"));
	}

	[Fact]
	public void WearTakesTheGearOutOfTheBag()
	{
		OpenGear();
		Click("Zhuangbei_Line_1");
		Click("Chuandai_Button");
		// The chuan order removes the gear, leaving three lines on table 1.
		Assert.Null(ServerGear(1));
		Assert.Equal("该装备已经成功穿戴", Text("PopInfo_Label"));
		Assert.Equal(3, Texts("Name_Label").Length);
		Assert.Equal("装备: 帽子", Text("Title_Label"));
	}

	[Fact]
	public void WearingGearThatIsGoneChangesNothing()
	{
		OpenGear();
		Click("Zhuangbei_Line_1");
		// With the gear removed from the server first, the server answers result 0; after that, no
		// message is expected and the detail stays open.
		ServerGear(1).Remove();
		Click("Chuandai_Button");
		Assert.False(Shown("PopInfo_Label"));
		Assert.True(Shown("ZhuangbeiDetail"));
	}

	[Fact]
	public void CloseRemovesTheBagAndReopensTabOne()
	{
		OpenGear();
		Click("Close_Button");
		Assert.False(Shown("Panel_ui_3_package"));
		// Closing removes the bag panel and resets the tab index, so Gear_Button builds the panel
		// again on table 1.
		Assert.Equal(0, GamePlay_Panel.currentIndex);
		Click("Gear_Button");
		Assert.Equal("装备: 帽子", Text("Title_Label"));
	}
}
