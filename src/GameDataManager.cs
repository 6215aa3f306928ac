/*
 * Holds the shared static state of the bag: items, equipment split by slot into six lists, and the
 * last reply of each equipment action. GameWWWManager replaces these fields from server replies,
 * and the element scripts read them each time they display. Because the fields are replaced, a
 * list reference can change between calls. Two helpers read PlayerPrefs ints, which default to 0
 * when unset, and two turn attribute strings into a quality tier and its color tag.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameDataManager {

	//背包 道具
	public static List<GameData_daoju> gameData_getbag=new List<GameData_daoju>();
	
	//背包 装备 部位 1-6
	public static List<GameData_zhuangbei> gameData_getzbbag_1=new List<GameData_zhuangbei>();
	public static List<GameData_zhuangbei> gameData_getzbbag_2=new List<GameData_zhuangbei>();
	public static List<GameData_zhuangbei> gameData_getzbbag_3=new List<GameData_zhuangbei>();
	public static List<GameData_zhuangbei> gameData_getzbbag_4=new List<GameData_zhuangbei>();
	public static List<GameData_zhuangbei> gameData_getzbbag_5=new List<GameData_zhuangbei>();
	public static List<GameData_zhuangbei> gameData_getzbbag_6=new List<GameData_zhuangbei>();
	
	public static GameData_fenjie gameData_fenjie=new GameData_fenjie();
	public static GameData_duanzao gameData_duanzao=new GameData_duanzao();
	public static GameData_chongzhu gameData_chongzhu=new GameData_chongzhu();
	public static GameData_fumo gameData_coinfumo=new GameData_fumo();
	public static GameData_fumo gameData_diamondfumo=new GameData_fumo();
	public static GameData_qianghua gameData_qianghua=new GameData_qianghua();
	
	//声音 0 开 1 关
	public static int GetSoundStatus()
	{
		return PlayerPrefs.GetInt("SoundStatus");
	}
	
	//玩家ID
	public static int GetUserId()
	{
		return PlayerPrefs.GetInt("UserId");
	}
	
	//装备品质 有属性的最高一档 0 白 1 黄 2 红 3 橙
	public static int GetZhuangbeiRate(string[] skillStr)
	{
		int rate=0;
		// Tiers rise with index, so the last non-empty entry decides. For example, entries 0, 3
		// and 8 filled gives 2; only entry 12 filled gives 3.
		for (int i=0; i<skillStr.Length; i++) {
			if(skillStr[i]!=""){
				if(i==12){
					rate=3;
				}else if(i>=7){
					rate=2;
				}else if(i>=2){
					rate=1;
				}
			}
		}
		return rate;
	}
	
	//装备品质的颜色
	public static string GetZhuangbeiColor(int rate)
	{
		string[] colors={GameTextManager.white,GameTextManager.yellow,GameTextManager.red,GameTextManager.orange};
		// rate must be 0 to 3, or the lookup throws. For example, rate 2 gives "[ff0000]".
		return colors[rate];
	}
}
