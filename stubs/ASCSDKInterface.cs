// A stand-in for the game SDK (login, billing, ads, rating, sharing): only the members that
// ClickObject calls. Each request is written as one line on the console. It has no server and no
// screens: price data, a gift's result and a logout come only from a caller that plays that side.
// Pay never reports a payment.
using System;
using System.Collections.Generic;
public enum GiftBagType { Prop, Coin }
public class ASCLoginResult { public bool isSuc; public bool isSwitchAccount; }
public class ASCPointConfig { public int BillingPoint; public int Price; public int Quantity; }
public class ASCExtraGameData
{
	public int dataType; public string roleID; public string roleName; public string roleLevel; public int serverID;
	public string serverName; public int moneyNum; public string roleCreateTime; public string roleLevelUpTime;
}
public class ASCPayParams
{
	public string productId; public string productName; public string productDesc; public int price; public int buyNum; public int coinNum;
	public string serverId; public string serverName; public string roleId; public string roleName; public int roleLevel; public string payNotifyUrl; public string vip;
}
public class ShareParams
{
	public string title; public string titleUrl; public string sourceName; public string sourceUrl; public string content; public string url;
	public string imgUrl; public bool dialogMode; public int notifyIcon; public string notifyIconText; public string comment;
}
public class ASCSDKInterface
{
	public static readonly ASCSDKInterface Instance = new ASCSDKInterface();
	public delegate void PriceData();
	public PriceData OnPriceData;
	public Action<ASCLoginResult> OnLoginSuc;
	public Action OnLogout;
	public Action<int, string, GiftBagType> OnGetGiftInfo;
	public List<ASCPointConfig> PointConfig;
	public bool rateFlag, intersFlag, videoFlag;
	public void NativeLog(string text) { Console.WriteLine(text); }
	public void Init() { rateFlag = intersFlag = videoFlag = true; NativeLog("Init"); }
	public void Login() { NativeLog("Login"); OnLoginSuc(new ASCLoginResult { isSuc = true }); }
	public void Pay(ASCPayParams order) { NativeLog("Pay product " + order.productId + " at " + order.price + ": unpaid"); }
	public void SubmitGameData(ASCExtraGameData data) { NativeLog("SubmitGameData " + data.dataType); }
	public bool GetRateFlag() { return rateFlag; }
	public bool GetIntersFlag() { return intersFlag; }
	public bool GetVideoFlag() { return videoFlag; }
	public void Evaluation() { NativeLog("Evaluation"); }
	public void ShowInters(string level) { NativeLog("ShowInters " + level); }
	public void ShowVideo() { NativeLog("ShowVideo"); }
	public void ShowBanner() { NativeLog("ShowBanner"); }
	public void HideBanner() { NativeLog("HideBanner"); }
	public void Share(ShareParams share) { NativeLog("Share " + share.title); }
	public void ExchangeGift(string code) { NativeLog("ExchangeGift " + code); }
	public void SDKExit() { NativeLog("SDKExit"); }
}
