/*
 * Demo controller that wires scene buttons to the ASCSDKInterface singleton. Start finds each
 * control by scene name and attaches click handlers. It assigns the price, login and logout
 * callbacks before calling Init, submits game data of type 3, and schedules a rate check five
 * seconds later. The price list held by the SDK, PointConfig, is read in two places:
 * OnGetParameters shows it and OnPayClick takes a price from it. Pressing Escape calls SDKExit and
 * then submits game data of type 5.
 */
using UnityEngine;
using UnityEngine.UI;
public class ClickObject : MonoBehaviour
{
	/// <summary>
	/// lg records the banner toggle. It starts false, so the first banner click hides the banner.
	/// </summary>
	Text txtState; Button IntersBtn; Button VideoBtn; public Button BannerBtn; public GameObject Evaluation; public bool lg = false;
	/// <summary>
	/// Incremented before each interstitial is shown, so the first level string passed is "4".
	/// </summary>
	public int level_index = 3;
	Text streamerState;
	Text PayText;
	/// <summary>
	/// Every named object must exist and be active when Start runs, otherwise GetComponent is
	/// called on a null result and throws. BannerBtn is not looked up here and must be assigned in
	/// the inspector.
	/// </summary>
	void Start()
	{
		txtState = GameObject.Find("TxtState").GetComponent<Text>();
		PayText = GameObject.Find("PayText").GetComponent<Text>();
		// This callback is assigned before Init is called further down.
		ASCSDKInterface.Instance.OnPriceData = OnGetParameters;
		Button loginBtn = GameObject.Find("BtnLogin").GetComponent<Button>();
		loginBtn.onClick.AddListener(() => {
			OnLoginClick();
		});
		Button payBtn = GameObject.Find("BtnPay").GetComponent<Button>();
		payBtn.onClick.AddListener(() => {
			OnPayClick();
		});
		Button evaluationBtn = GameObject.Find("Evaluation").GetComponent<Button>();
		evaluationBtn.onClick.AddListener(() => {
			OnEvaluationClick();
		});
		IntersBtn = GameObject.Find("Inters").GetComponent<Button>();
		IntersBtn.onClick.AddListener(() => {
			OnIntersClick();
		});
		VideoBtn = GameObject.Find("ShowVideo").GetComponent<Button>();
		VideoBtn.onClick.AddListener(() => {
			OnshowVideo();
		});
		Button share = GameObject.Find("Share").GetComponent<Button>();
		share.onClick.AddListener(() => {
			Share();
		});
		Button Giftbag = GameObject.Find("Gift bag").GetComponent<Button>();
		Giftbag.onClick.AddListener(() => {
			GiftBagClick();
		});
		BannerBtn.onClick.AddListener(() => {
			OnBannerClick();
		});
		// 设置登录成功的方法回调
		ASCSDKInterface.Instance.OnLoginSuc = delegate (ASCLoginResult result)
		{
			OnLoginSuc(result);
		};

		// 设置用户注销的方法回调
		ASCSDKInterface.Instance.OnLogout = delegate ()
		{
			OnLogout();
		};
		// 调用初始化方法
		ASCSDKInterface.Instance.Init();
		// Runs right after Init. Type 3 is the value used at startup, and 5 is used on exit.
		SubmitGameDataAfferent(3);
		// Delays the rate-flag check by five seconds after startup.
		Invoke("OnGetRate", 5);
	}
	public void GiftBagClick()
	{
		ASCSDKInterface.Instance.ExchangeGift("0");
		// Clearing the delegate before adding the handler keeps repeated clicks from stacking up
		// duplicate log handlers.
		ASCSDKInterface.Instance.OnGetGiftInfo = null;
        ASCSDKInterface.Instance.OnGetGiftInfo += delegate(int propNumber, string msg, GiftBagType type)
        {
            ASCSDKInterface.Instance.NativeLog(  "propNumber:" + propNumber + "  msg:" + msg + "propType:" + type);
        };
	}
	/// <summary>
	/// Shows the Evaluation object only when the SDK reports the rate flag as true.
	/// </summary>
	void OnGetRate()
	{
		bool flag = ASCSDKInterface.Instance.GetRateFlag();
		Evaluation.SetActive(flag);
		ASCSDKInterface.Instance.NativeLog("GetRateFlag:" + flag);
	}
	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			ASCSDKInterface.Instance.SDKExit();
			SubmitGameDataAfferent(5);
		}
	}
	/// <summary>
	/// Fills fixed role and server data. Both time fields use only the current second, from 0 to
	/// 59, so at 12:30:07 both are "7".
	/// </summary>
	void SubmitGameDataAfferent(int type)
	{
		ASCExtraGameData gameData = new ASCExtraGameData();
		gameData.dataType = type;
		gameData.roleID = "role01";
		gameData.roleName = "role01";
		gameData.roleLevel = "10";
		gameData.serverID = 1;
		gameData.serverName = "asc";
		gameData.moneyNum = 1;
		gameData.roleCreateTime = System.DateTime.Now.Second.ToString();
		gameData.roleLevelUpTime = System.DateTime.Now.Second.ToString();
		ASCSDKInterface.Instance.SubmitGameData(gameData);
	}
	/// <summary>
	/// A failed login shows OFF and a successful one shows ON.
	/// </summary>
	void OnLoginSuc(ASCLoginResult result)
    {
        if (!result.isSuc)
        {
            txtState.text = "OFF";
            return;
        }
        txtState.text = "ON";
    }
	/// <summary>
	/// Writes a header line, then one line for each PointConfig entry. A null or empty list leaves
	/// PayText unchanged.
	/// </summary>
	public void OnGetParameters()
	{
		ASCSDKInterface.Instance.NativeLog("PointConfig");
		if (ASCSDKInterface.Instance.PointConfig != null && ASCSDKInterface.Instance.PointConfig.Count > 0)
		{
			string text = "动态价格计费示例（Dynamic pricing example）\r\n";
			for (int i = 0; i < ASCSDKInterface.Instance.PointConfig.Count; i++)
			{
				text = text + "BillingPoint(编号)：" + ASCSDKInterface.Instance.PointConfig[i].BillingPoint + ";";
				text = text + "Price(价格)：" + ASCSDKInterface.Instance.PointConfig[i].Price + ";";
				text = text + "Quantity(道具数量)：" + ASCSDKInterface.Instance.PointConfig[i].Quantity + ";\r\n";
			}
			PayText.text = text;
		}
	}
	void OnLogout()
    {

        txtState.text = "OFF";
    }

    void OnLoginClick()
    {

        ASCSDKInterface.Instance.Login();
    }
	/// <summary>
	/// The evaluation runs only while the rate flag is true.
	/// </summary>
	void OnEvaluationClick() {
		if (ASCSDKInterface.Instance.GetRateFlag())
		{
	     	ASCSDKInterface.Instance.Evaluation();
		}
	}
	/// <summary>
	/// The counter rises only when an interstitial is allowed.
	/// </summary>
	void OnIntersClick() {
		if (ASCSDKInterface.Instance.GetIntersFlag())
		{
			level_index++;
			ASCSDKInterface.Instance.ShowInters(level_index.ToString());
		}
	}
	void OnshowVideo()
	{
		if (ASCSDKInterface.Instance.GetVideoFlag())
		{
			ASCSDKInterface.Instance.ShowVideo();
		}
	}
	/// <summary>
	/// lg is flipped before the branch, so a true value hides the banner and false shows it again.
	/// The label must be a Text on the button's first child.
	/// </summary>
	void OnBannerClick()
	{
		lg = !lg;
		if (lg) {
			ASCSDKInterface.Instance.HideBanner();
			BannerBtn.transform.GetChild(0).GetComponent<Text>().text = "展示横幅";
		}
		else
		{
			ASCSDKInterface.Instance.ShowBanner();
			BannerBtn.transform.GetChild(0).GetComponent<Text>().text = "隐藏横幅";
		}	
	}
	void OnPayClick()
	{
		ASCPayParams PayParam = new ASCPayParams();
		PayParam.productId = "1"; // 商品编号
		PayParam.productName = "元宝"; // 商品名称
		PayParam.productDesc = "购买100元宝，赠送20元宝"; // 商品描述
		// The int overload of Random.Range excludes its upper bound, so with Count 3 the index is
		// 0, 1 or 2. With no config the price falls back to 1.
		PayParam.price = ASCSDKInterface.Instance.PointConfig != null && ASCSDKInterface.Instance.PointConfig.Count > 0 ? ASCSDKInterface.Instance.PointConfig[UnityEngine.Random.Range(0, ASCSDKInterface.Instance.PointConfig.Count)].Price : 1; // 必填，游戏物品单价，不设置将导致支付失败
		PayParam.buyNum = 1; // 购买数量
		PayParam.coinNum = 300; // 玩家该次充值能得到的虚拟币数量
		PayParam.serverId = "10"; // 区服ID
		PayParam.serverName = "地狱之恋"; // 区服名称
		PayParam.roleId = "asc_24532452"; // 角色ID
		PayParam.roleName = "麻利麻利吼"; // 角色名称
		PayParam.roleLevel = 15;// 角色等级
		PayParam.payNotifyUrl = "http://localhost:8080/payCallback"; // 支付回调URL，在此处传入的URL优先级大于后台配置的URL
		PayParam.vip = "v15"; // 自由扩展字段，请不要在此处传入汉字，即便传入也请一定要进行编码
		// 调用支付
		ASCSDKInterface.Instance.Pay(PayParam);
	}
    /// <summary>
    /// Builds a fixed set of share parameters and hands them to the SDK in a single call.
    /// </summary>
    void Share()
    {
        ShareParams shareParams = new ShareParams();
        shareParams.title = "分享标题";
        shareParams.titleUrl = "http://www.sharedemo.example/"; // 标题的链接.此项只在微信中有效,否则可以不用设置
        shareParams.sourceName = "ASCSDK出处名称"; // 出处的文字.此项只在QQ中有效,否则可以不用设置
        shareParams.sourceUrl = "http://www.sharedemo.example/";  // 出处的链接.此项只在QQ中有效,否则可以不用设置 
        shareParams.content = "分享内容"; // 分享内容
        shareParams.url = "http://www.sharedemo.example/";  // 微信好友、QQ分享专用
        shareParams.imgUrl = "http://www.sharedemo.example/";    // 分享图片和缩略图
        shareParams.dialogMode = true; // 分享窗体模式,目前仅支持WX好友分享,true:则采用分享窗体模式,false:则采用API接口分享
        shareParams.notifyIcon = 1; // 通知栏显示图片
        shareParams.notifyIconText = "文字"; // 通知栏显示文字
		shareParams.comment = "评论，人人网分享必须参数，不能为空"; // 人人网分享必须参数
        ASCSDKInterface.Instance.Share(shareParams);
	}
}
