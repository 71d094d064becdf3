/*
 * Checks ClickObject's handlers, SDK callbacks and timed steps against the stub SDK and engine.
 * xUnit makes a new instance for each test, so the constructor points the console at a fresh
 * StringWriter, clears the shared SDK's price list and rebuilds the scene. Take hands back and
 * clears all text written since its last call, so each assertion sees only its own clicks. Flags a
 * test turns off are set back to true when the next scene's first frame logs Init.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
// Each test builds the demo scene with the start's own function, clicks through onClick, runs frames
// through the engine's loop, and reads the Text fields and what the SDK writes on the console.
public class ClickObjectTests
{
	StringWriter console = new StringWriter();
	ASCSDKInterface sdk = ASCSDKInterface.Instance;
	ClickObject clickObject;
	string startLog;
	public ClickObjectTests()
	{
		Console.SetOut(console);
		// Init does not touch PointConfig, so a list left here by an earlier test would otherwise
		// change Pay and the price text.
		sdk.PointConfig = null;
		clickObject = Demo.BuildScene();
		// BuildScene's first frame runs Start; its output is kept apart so that later Take calls
		// begin empty.
		startLog = Take();
	}
	string Take() { string text = console.ToString(); console.GetStringBuilder().Clear(); return text; }
	void Click(string name) { GameObject.Find(name).GetComponent<Button>().onClick.Invoke(); }
	string TextOf(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	[Fact]
	public void StartInitsSubmitsAndShowsRateAfterFiveSeconds()
	{
		Assert.Equal("Init\nSubmitGameData 3\n", startLog);
		sdk.rateFlag = false;
		// Four one-second frames leave Evaluation shown; the fifth brings the time to five
		// seconds, where a check with rateFlag false is expected to hide it.
		for (int i = 0; i < 4; i++) Engine.Frame(1);
		Assert.True(clickObject.Evaluation.activeSelf);
		Engine.Frame(1);
		Assert.False(clickObject.Evaluation.activeSelf);
		// The new scene's Init sets rateFlag back to true, so one five-second frame is expected to
		// show the hidden button again.
		clickObject = Demo.BuildScene();
		clickObject.Evaluation.SetActive(false);
		Engine.Frame(5);
		Assert.True(clickObject.Evaluation.activeSelf);
	}
	[Fact]
	public void LoginShowsOnUnlessItFails()
	{
		Click("BtnLogin");
		Assert.Equal("ON", TextOf("TxtState"));
		// Calling the stored callback plays the SDK's side: a failed login shows OFF, and a
		// successful account switch shows ON.
		sdk.OnLoginSuc(new ASCLoginResult { isSuc = false });
		Assert.Equal("OFF", TextOf("TxtState"));
		sdk.OnLoginSuc(new ASCLoginResult { isSuc = true, isSwitchAccount = true });
		Assert.Equal("ON", TextOf("TxtState"));
	}
	[Fact]
	public void LogoutShowsOff()
	{
		Click("BtnLogin");
		sdk.OnLogout();
		Assert.Equal("OFF", TextOf("TxtState"));
	}
	[Fact]
	public void PriceDataListsEachBillingPointAndAnEmptyListKeepsThem()
	{
		sdk.PointConfig = new List<ASCPointConfig> { new ASCPointConfig { BillingPoint = 1, Price = 6, Quantity = 60 }, new ASCPointConfig { BillingPoint = 2, Price = 30, Quantity = 300 } };
		sdk.OnPriceData();
		string text = TextOf("PayText");
		Assert.Contains("BillingPoint(编号)：1;Price(价格)：6;Quantity(道具数量)：60;\r\nBillingPoint(编号)：2;Price(价格)：30;Quantity(道具数量)：300;", text);
		sdk.PointConfig.Clear();
		// An empty list leaves the earlier text in place instead of clearing it.
		sdk.OnPriceData();
		Assert.Equal(text, TextOf("PayText"));
	}
	[Fact]
	public void PayAsksABillingPointsPriceOrOneAndStaysUnpaid()
	{
		Click("BtnPay");
		Assert.Equal("Pay product 1 at 1: unpaid\n", Take());
		sdk.PointConfig = new List<ASCPointConfig> { new ASCPointConfig { Price = 6 }, new ASCPointConfig { Price = 30 } };
		Click("BtnPay");
		// With PointConfig null the price is 1; with a list, one point's price is picked at
		// random, so either 6 or 30 must match.
		Assert.Matches("^Pay product 1 at (6|30): unpaid\n$", Take());
	}
	[Fact]
	public void RateAsksEvaluationOnlyWhenReady()
	{
		Click("Evaluation");
		sdk.rateFlag = false;
		Click("Evaluation");
		Assert.Equal("Evaluation\n", Take());
	}
	[Fact]
	public void IntersSendsTheNextLevelOnlyWhenReady()
	{
		Click("Inters");
		Click("Inters");
		sdk.intersFlag = false;
		Click("Inters");
		sdk.intersFlag = true;
		Click("Inters");
		// The level rises only on shown ads: 4, 5, then 6 after the skipped click, not 7.
		Assert.Equal("ShowInters 4\nShowInters 5\nShowInters 6\n", Take());
	}
	[Fact]
	public void VideoShowsOnlyWhenReady()
	{
		Click("ShowVideo");
		sdk.videoFlag = false;
		Click("ShowVideo");
		Assert.Equal("ShowVideo\n", Take());
	}
	[Fact]
	public void BannerHidesThenShowsAndRelabels()
	{
		Text label = clickObject.BannerBtn.transform.GetChild(0).GetComponent<Text>();
		Click("Banner");
		Assert.Equal("HideBanner\n展示横幅", Take() + label.text);
		Click("Banner");
		Assert.Equal("ShowBanner\n隐藏横幅", Take() + label.text);
	}
	[Fact]
	public void ShareSendsTheTitle()
	{
		Click("Share");
		Assert.Equal("Share 分享标题\n", Take());
	}
	[Fact]
	public void GiftBagExchangesAndLogsOneResultOnce()
	{
		Click("Gift bag");
		Click("Gift bag");
		sdk.OnGetGiftInfo(2, "ok", GiftBagType.Coin);
		// Both clicks send code 0, and the one callback gives one line, with no separator before
		// propType.
		Assert.Equal("ExchangeGift 0\nExchangeGift 0\npropNumber:2  msg:okpropType:Coin\n", Take());
	}
	[Fact]
	public void BackKeyExitsAndSubmitsDataTypeFive()
	{
		Engine.Frame(1, KeyCode.Escape);
		Assert.Equal("SDKExit\nSubmitGameData 5\n", Take());
	}
}
