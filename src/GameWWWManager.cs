/*
 * Talks to the game server. Each order is a blocking GET whose reply is JSON, deserialized with
 * Newtonsoft into GameDataManager's statics. After the data is stored, the open package copy or
 * the GamePlay_Panel is refreshed, so the UI reads the new data. Equipment orders reach the
 * package through GameObject.Find, so an active package copy must be open. Item orders instead
 * rebuild it through ClickCangKu(0).
 */
using UnityEngine;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class GameWWWManager {

	//服务器地址 启动时设置
	public static string url_server;

	//发送请求 返回结果
	private static string SendOrder(string order,string param)
	{
		// The request target is url_server, a slash, the order, a question mark and the
		// parameters; for example, order "getbag" with "userId=5" gives url_server +
		// "/getbag?userId=5". The loop spins until isDone, so the caller blocks until the reply
		// arrives.
		WWW www=new WWW(url_server+"/"+order+"?"+param);
		while(!www.isDone){
		}
		return www.text;
	}
	
	//打开的背包
	private static Panel_ui_3_package GetPackage()
	{
		return GameObject.Find("Panel_ui_3_package").GetComponent<Panel_ui_3_package>();
	}
	
	//装备 离开背包
	private static void RemoveZhuangbei(int zbbagid)
	{
		GameDataManager.gameData_getzbbag_1.RemoveAll(zhuangbei=>zhuangbei.zbbagid==zbbagid);
		GameDataManager.gameData_getzbbag_2.RemoveAll(zhuangbei=>zhuangbei.zbbagid==zbbagid);
		GameDataManager.gameData_getzbbag_3.RemoveAll(zhuangbei=>zhuangbei.zbbagid==zbbagid);
		GameDataManager.gameData_getzbbag_4.RemoveAll(zhuangbei=>zhuangbei.zbbagid==zbbagid);
		GameDataManager.gameData_getzbbag_5.RemoveAll(zhuangbei=>zhuangbei.zbbagid==zbbagid);
		GameDataManager.gameData_getzbbag_6.RemoveAll(zhuangbei=>zhuangbei.zbbagid==zbbagid);
	}
	
	//背包 道具
	public static void Order_getbag(int userId)
	{
		// The reply replaces the whole item list rather than merging into it.
		GameDataManager.gameData_getbag=JsonConvert.DeserializeObject<List<GameData_daoju>>(SendOrder("getbag","userId="+userId));
	}
	
	//背包 装备 按部位分开
	public static void Order_getzbbag(int userId)
	{
		List<GameData_zhuangbei> zbbag=JsonConvert.DeserializeObject<List<GameData_zhuangbei>>(SendOrder("getzbbag","userId="+userId));
		// Items are sorted by buwei into six fresh lists; an item whose buwei lies outside 1 to 6
		// lands in none of them.
		GameDataManager.gameData_getzbbag_1=zbbag.FindAll(zhuangbei=>zhuangbei.buwei==1);
		GameDataManager.gameData_getzbbag_2=zbbag.FindAll(zhuangbei=>zhuangbei.buwei==2);
		GameDataManager.gameData_getzbbag_3=zbbag.FindAll(zhuangbei=>zhuangbei.buwei==3);
		GameDataManager.gameData_getzbbag_4=zbbag.FindAll(zhuangbei=>zhuangbei.buwei==4);
		GameDataManager.gameData_getzbbag_5=zbbag.FindAll(zhuangbei=>zhuangbei.buwei==5);
		GameDataManager.gameData_getzbbag_6=zbbag.FindAll(zhuangbei=>zhuangbei.buwei==6);
		
		//背包打开时 刷新装备
		GameObject obj_package=GameObject.Find("Panel_ui_3_package");
		// GameObject.Find sees only active objects, so the refresh runs only while an active
		// package copy exists.
		if(obj_package!=null){
			obj_package.GetComponent<Panel_ui_3_package>().RefreshZhuangbeiUI(0);
		}
	}
	
	//上架 拍卖
	public static void Order_shangjia(int userId,int id,int num,int price)
	{
		// The reply is the whole updated bag. ClickCangKu(0) then replaces the package copy with a
		// fresh one on item page 0.
		GameDataManager.gameData_getbag=JsonConvert.DeserializeObject<List<GameData_daoju>>(SendOrder("shangjia","userId="+userId+"&id="+id+"&num="+num+"&price="+price));
		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().ClickCangKu(0);
	}
	
	//使用 道具
	public static void Order_useitem(int userId,int id,int num)
	{
		GameDataManager.gameData_getbag=JsonConvert.DeserializeObject<List<GameData_daoju>>(SendOrder("useitem","userId="+userId+"&id="+id+"&num="+num));
		GameObject.Find("GamePlay_Panel").GetComponent<GamePlay_Panel>().ClickCangKu(0);
	}
	
	//穿戴
	public static void Order_chuan(int userId,int zbbagid)
	{
		// The reply is a JSON object whose "result" field is read as an int and passed to
		// Res_zhuangbei. Only a result of 1 removes the item locally and refreshes the Chuandai
		// pop-up; any other result changes no data.
		int result=(int)JObject.Parse(SendOrder("chuan","userId="+userId+"&zbbagid="+zbbagid))["result"];
		Panel_ui_3_package package=GetPackage();
		package.Res_zhuangbei(result);
		if(result==1){
			RemoveZhuangbei(zbbagid);
			package.RefreshInfo_packageElementDetailUI_Zhuangbei_5_chuandai();
		}
	}
	
	//锻造 神器
	public static void Order_shenqi(int userId,int zbbagid)
	{
		GameDataManager.gameData_duanzao=JsonConvert.DeserializeObject<GameData_duanzao>(SendOrder("shenqi","userId="+userId+"&zbbagid="+zbbagid));
		GetPackage().RefreshInfo_packageElementDetailUI_Zhuangbei_1_duanzao();
	}
	
	//重铸
	public static void Order_chongzhu(int userId,int zbbagid)
	{
		GameDataManager.gameData_chongzhu=JsonConvert.DeserializeObject<GameData_chongzhu>(SendOrder("chongzhu","userId="+userId+"&zbbagid="+zbbagid));
		GetPackage().RefreshInfo_packageElementDetailUI_Zhuangbei_2_chongzhu();
	}
	
	//附魔 金币
	public static void Order_coinfumo(int userId,int zbbagid)
	{
		GameDataManager.gameData_coinfumo=JsonConvert.DeserializeObject<GameData_fumo>(SendOrder("coinfumo","userId="+userId+"&zbbagid="+zbbagid));
		GetPackage().RefreshInfo_packageElementDetailUI_Zhuangbei_3_fumo(0);
	}
	
	//附魔 钻石
	public static void Order_diamondfumo(int userId,int zbbagid)
	{
		GameDataManager.gameData_diamondfumo=JsonConvert.DeserializeObject<GameData_fumo>(SendOrder("diamondfumo","userId="+userId+"&zbbagid="+zbbagid));
		GetPackage().RefreshInfo_packageElementDetailUI_Zhuangbei_3_fumo(1);
	}
	
	//分解
	public static void Order_fenjie(int userId,int zbbagid)
	{
		GameDataManager.gameData_fenjie=JsonConvert.DeserializeObject<GameData_fenjie>(SendOrder("fenjie","userId="+userId+"&zbbagid="+zbbagid));
		// The item leaves the local lists whatever success holds in the reply.
		RemoveZhuangbei(zbbagid);
		GetPackage().RefreshInfo_packageElementDetailUI_Zhuangbei_4_fenjie();
	}
	
	//强化
	public static void Order_qianghua(int userId,int zbbagid)
	{
		GameDataManager.gameData_qianghua=JsonConvert.DeserializeObject<GameData_qianghua>(SendOrder("qianghua","userId="+userId+"&zbbagid="+zbbagid));
		GetPackage().RefreshInfo_packageElementDetailUI_Zhuangbei_6_qianghua();
	}
}
