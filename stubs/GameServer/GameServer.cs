// 游戏服务器的替身 (stand-in for the game's server): HTTP on 127.0.0.1, one player's bag (items and gear)
// read from a JSON file named at start and kept in memory, with the plain rules of the bag's orders.
// Usage: GameServer PORT BAG.json
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

public class GameServer
{
	static string[] yellowStats = { "力量", "敏捷", "智力", "体力", "暴击" };

	public JObject bag;

	HttpListener listener = new HttpListener();

	Random random = new Random();

	public static void Main(string[] args)
	{
		new GameServer(File.ReadAllText(args[1])).Start(int.Parse(args[0]));
		Console.WriteLine("GameServer on http://127.0.0.1:" + args[0]);
		Thread.Sleep(Timeout.Infinite);
	}

	public GameServer(string bagJson)
	{
		bag = JObject.Parse(bagJson);
	}

	public void Start(int port)
	{
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	public void Stop()
	{
		listener.Close();
	}

	void Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = listener.GetContext(); }
			catch (HttpListenerException) { return; }
			byte[] body;
			try
			{
				lock (bag)
					body = Encoding.UTF8.GetBytes(Answer(context.Request.Url.AbsolutePath.Trim('/'), context.Request.QueryString));
			}
			catch (Exception e)
			{
				context.Response.StatusCode = 400;
				body = Encoding.UTF8.GetBytes(e.Message);
			}
			context.Response.ContentType = "application/json; charset=utf-8";
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}

	public string Answer(string order, NameValueCollection query)
	{
		JArray items = (JArray)bag["items"];
		JArray gear = (JArray)bag["zhuangbei"];
		JToken item = items.FirstOrDefault(i => (string)i["id"] == query["id"]);
		JToken zhuangbei = gear.FirstOrDefault(z => (string)z["zbbagid"] == query["zbbagid"]);
		switch (order)
		{
			case "getbag":
				return items.ToString();
			case "getzbbag":
				return gear.ToString();
			case "useitem":
			case "shangjia":
				item["num"] = (int)item["num"] - int.Parse(query["num"]);
				if ((int)item["num"] <= 0)
					item.Remove();
				return items.ToString();
			case "chuan":
				zhuangbei?.Remove();
				return new JObject { ["result"] = zhuangbei == null ? 0 : 1 }.ToString();
			case "fenjie":
				zhuangbei?.Remove();
				return new JObject
				{
					["success"] = zhuangbei == null ? 0 : 1,
					["coinsEarn"] = zhuangbei == null ? 0 : ((int)zhuangbei["needlv"] + (int)zhuangbei["lv"]) * 10
				}.ToString();
			case "shenqi":
				zhuangbei["skillStr"][12] = "神器 全属性+" + (int)zhuangbei["needlv"];
				break;
			case "chongzhu":
				for (int i = 2; i <= 6; i++)
					zhuangbei["skillStr"][i] = yellowStats[random.Next(yellowStats.Length)] + "+" + random.Next(1, (int)zhuangbei["needlv"] + 10);
				break;
			case "coinfumo":
			case "diamondfumo":
				zhuangbei["fumo"] = (int)zhuangbei["fumo"] + 1;
				break;
			case "qianghua":
				zhuangbei["lv"] = (int)zhuangbei["lv"] + 1;
				break;
			default:
				throw new ArgumentException("no such order: " + order);
		}
		return new JObject { ["zhuangbei"] = zhuangbei }.ToString();
	}
}
