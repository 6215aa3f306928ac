//背包 道具
public class GameData_daoju
{
	public int id;
	public string name;
	public int num;//数量
	public string des;//描述
	public string tu;//图标
}

//装备
public class GameData_zhuangbei
{
	public int zbbagid;
	public string name;
	public string tu;//图标
	public int lv;//强化等级
	public int needlv;//需要等级
	public int fumo;//附魔
	public int buwei;//部位 1-6
	public string[] skillStr;//属性 13条: 0-1 白 2-6 黄 7-11 红 12 橙
}

//锻造
public class GameData_duanzao
{
	public GameData_zhuangbei zhuangbei;
}

//重铸
public class GameData_chongzhu
{
	public GameData_zhuangbei zhuangbei;
}

//附魔 金币 钻石
public class GameData_fumo
{
	public GameData_zhuangbei zhuangbei;
}

//强化
public class GameData_qianghua
{
	public GameData_zhuangbei zhuangbei;
}

//分解
public class GameData_fenjie
{
	public int success;
	public int coinsEarn;//获得的积分
}
