
/// <summary>
/// Fixed display text and color tags. Slot names are indexed by buwei 1 to 6 with index 0 blank,
/// and quality names by rate 0 to 3.
/// </summary>
public class GameTextManager {

	//装备部位 1-6
	public static string[] gearTypeName={"","帽子","盔甲","护手","鞋靴","护符","武器"};
	
	//装备品质 0 白 1 黄 2 红 3 橙
	public static string[] gearRateName={"普通","精良","史诗","传说"};
	
	//颜色
	public static string white="[ffffff]";
	public static string yellow="[ffff00]";
	public static string red="[ff0000]";
	public static string orange="[ff8000]";
	public static string blue="[00a0ff]";
}
