// Stand-in for the phone platform's bridge to ads, in-app billing, sign-in, analytics, leaderboard, rating,
// the microphone opt-out and quitting. Nothing reaches a service: each request is listed and a callback is
// answered at once. Billing answers "false" (unpaid) unless a test sets PurchasesSucceed.
using System.Collections.Generic;

public enum eEXTERNAL_REQ_TYPE
{
	GoogleAnalyticsEvent, Initialize, SignIn, InAppConsumable, InAppNonConsumable, Show_Video_Ads, Show_FullScreen_Ads,
	Show_Banner_Bottom_Ads, Hide_Banner_Ads, Send_Score, Show_Score, RateApplication, MicStatus, ApplicationQuit
}

public enum eEXTERNAL_BackGround_FullAds { Activate, Deactivate }

public enum eEXTERNAL_Build_Type { Free, FreeWithAlphonso, Premium, Custom }

public class ExternalInterfaceHandler
{
	public delegate void ReceivedCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus);

	public static ExternalInterfaceHandler Instance { get; internal set; } = new ExternalInterfaceHandler();

	public eEXTERNAL_Build_Type BuildType = eEXTERNAL_Build_Type.Free;
	public bool IsMicOn;
	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds;
	public bool PurchasesSucceed;
	public readonly List<KeyValuePair<eEXTERNAL_REQ_TYPE, string>> Requests = new List<KeyValuePair<eEXTERNAL_REQ_TYPE, string>>();

	public void SendRequest(eEXTERNAL_REQ_TYPE reqType, string requestedId, ReceivedCallBack callBack)
	{
		Requests.Add(new KeyValuePair<eEXTERNAL_REQ_TYPE, string>(reqType, requestedId));
		if (reqType == eEXTERNAL_REQ_TYPE.MicStatus)
			IsMicOn = requestedId == "1";
		bool billing = reqType == eEXTERNAL_REQ_TYPE.InAppConsumable || reqType == eEXTERNAL_REQ_TYPE.InAppNonConsumable;
		if (callBack != null && reqType != eEXTERNAL_REQ_TYPE.ApplicationQuit)
			callBack(reqType, requestedId, !billing || PurchasesSucceed ? "true" : "false");
	}
}
