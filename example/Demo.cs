// The start: plays Unity's part. It builds the demo scene in code, attaches ClickObject, and runs one
// frame of one second for each line read: a button's name clicks it, Escape releases the back key.
using System;
using UnityEngine;
using UnityEngine.UI;
public static class Demo
{
	public static ClickObject BuildScene()
	{
		Engine.NewScene();
		new GameObject("TxtState").AddComponent<Text>().text = "OFF";
		new GameObject("PayText").AddComponent<Text>();
		foreach (string name in new[] { "BtnLogin", "BtnPay", "Evaluation", "Inters", "ShowVideo", "Share", "Gift bag", "Banner" })
			new GameObject(name).AddComponent<Button>();
		GameObject label = new GameObject("BannerLabel");
		label.AddComponent<Text>().text = "隐藏横幅";
		ClickObject clickObject = new GameObject("ClickObject").AddComponent<ClickObject>();
		clickObject.Evaluation = GameObject.Find("Evaluation");
		clickObject.BannerBtn = GameObject.Find("Banner").GetComponent<Button>();
		label.transform.SetParent(clickObject.BannerBtn.transform);
		Engine.Frame(0);
		return clickObject;
	}
	static void Main()
	{
		ClickObject clickObject = BuildScene();
		Text txtState = GameObject.Find("TxtState").GetComponent<Text>();
		for (string line; (line = Console.ReadLine()) != null; )
		{
			Button clicked = GameObject.Find(line)?.GetComponent<Button>();
			if (clicked != null) clicked.onClick.Invoke();
			Engine.Frame(1, line == "Escape" ? KeyCode.Escape : (KeyCode?)null);
			Console.WriteLine("TxtState: " + txtState.text + " | Banner: " + clickObject.BannerBtn.transform.GetChild(0).GetComponent<Text>().text + " | Evaluation active: " + clickObject.Evaluation.activeSelf);
		}
	}
}
