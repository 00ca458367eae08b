/*
 * Persists the player's coins, best kill count, acceleration setting, ad flag and per-gun magazine
 * counts in PlayerPrefs. It also applies the results of purchase and rewarded-video callbacks to
 * those values and to the coin and ad labels. PlayerPrefs keys that have never been set read as 0,
 * and the first-run check relies on this. The labels and the ads button come in through setter
 * calls, which must happen before any callback that writes to them.
 */
using UnityEngine;

public class GameDataManager : MonoBehaviour {

	private GUIItemButton AddRemoveBtn;
	private GUIText _AdsRemoveText;
	private GUIText _TotalCoin;
	public int iRateIt;
	
	public static GameDataManager _instances;
	
	public bool _IsTutorialActive;
	
	public int[] _CoinsValue;
	public int[] _DiscountValue;
	public float[] _Dolor;

	void Awake()
	{
		_instances = this;
	}
	
	void Start () 
	{
		_IsTutorialActive = true;
		
		// DefaultCoin stays 0 only until the first grant, so the 2000 starting coins are added
		// once per install.
		if(PlayerPrefs.GetInt("DefaultCoin") == 0)
		{
			SetTotalCoins(2000);
			PlayerPrefs.SetInt("DefaultCoin", 1);
		}
	}
	public int GetTotalCoinValue(int p)
	{
		// Adds the discount percentage as a bonus in integer math, multiplying before dividing.
		// 500 coins at 20 gives 500 + 10000/100 = 600, and 7 at 15 gives 7 + 105/100 = 8.
		return _CoinsValue[p] + (_CoinsValue[p] * _DiscountValue[p]/100);
	}
	public int GetCoinValue(int p)
	{
		return _CoinsValue[p];
	}
	public int GetDiscountValue(int p)
	{
		return _DiscountValue[p];
	}
	public float GetDolor(int p)
	{
        return _Dolor[p];
    }
	
	public void SetAddRemoveBtn( GUIItemButton btn)
	{
		AddRemoveBtn = btn;
	}
	
	public void SetTextReferance( GUIText CoinLvl , GUIText AdsLvl)
	{
		_AdsRemoveText = AdsLvl;
		_TotalCoin = CoinLvl;
	}
	
	public void SetBestKill(int totalKill)
	{
		PlayerPrefs.SetInt("BestKill",totalKill);
	}
	public int GetBestKill()
	{
		return PlayerPrefs.GetInt("BestKill");
	}
	
	public void SetAccelerationBar(float Xaxis)
	{
		PlayerPrefs.SetFloat("AccelerationBarXaxis",Xaxis);
	}
	
	public float GetAccelerationBar()
	{
		return PlayerPrefs.GetFloat("AccelerationBarXaxis");
	}
	
	/// <summary>
	/// The argument is added to the stored total rather than written over it, so a negative amount
	/// lowers the total.
	/// </summary>
	public void SetTotalCoins( int TotalCoin)
	{
		PlayerPrefs.SetInt("TotalCoin", GetTotalCoins() + TotalCoin);
	}
	public int GetTotalCoins()
	{
		return  PlayerPrefs.GetInt("TotalCoin");	
	}
	
	public int GetAddsBool()
	{
		return PlayerPrefs.GetInt("AddsBool");
	}
	public void SetAddsBool()
	{
		PlayerPrefs.SetInt("AddsBool",1);
	}
	
	public int GetNoOfMagazine_1()
	{
		return PlayerPrefs.GetInt("NoOfMagazine_1");
	}
	/// <summary>
	/// Each magazine setter adds i to the count already stored under its own key instead of
	/// replacing it.
	/// </summary>
	public void SetNoOfMagazine_1(int i)
	{
		PlayerPrefs.SetInt("NoOfMagazine_1", PlayerPrefs.GetInt("NoOfMagazine_1")+i);
	}

	public int GetNoOfMagazine_2()
	{
		return PlayerPrefs.GetInt("NoOfMagazine_2");
	}
	public void SetNoOfMagazine_2(int i)
	{
		PlayerPrefs.SetInt("NoOfMagazine_2", PlayerPrefs.GetInt("NoOfMagazine_2")+i);
	}
	public int GetNoOfMagazine_3()
	{
		return PlayerPrefs.GetInt("NoOfMagazine_3");
	}
	public void SetNoOfMagazine_3(int i)
	{
		PlayerPrefs.SetInt("NoOfMagazine_3", PlayerPrefs.GetInt("NoOfMagazine_3")+i);
	}
	
	public int GetNoOfMagazine_4()
	{
		return PlayerPrefs.GetInt("NoOfMagazine_4");
	}
	public void SetNoOfMagazine_4(int i)
	{
		PlayerPrefs.SetInt("NoOfMagazine_4", PlayerPrefs.GetInt("NoOfMagazine_4")+i);
	}

    public int ControlSelecte = 1;
    /// <summary>
    /// Handles the outcome of an external request. Any status other than the exact string "true"
    /// changes no data and only logs.
    /// </summary>
    public void InAppPurchase(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        Debug.Log("InAppPurchase().....Data Received..." + receivedStatus);

        switch (reqType)
        {
            case eEXTERNAL_REQ_TYPE.InAppConsumable:
                if (receivedStatus == "true")
                {

                    _instances.SetAddsBool();

                    PlayAudioSounds.Instance.playSound("CoinBtn");
                    // Subtracting 49, the character code of '1', turns the first character of the
                    // product id into a 0-based index: "1" credits _CoinsValue[0] and "3" credits
                    // _CoinsValue[2].
                    _instances.SetTotalCoins(GetCoinValue(requestedId[0] - 49));

                    _AdsRemoveText.text = string.Empty;
                    _TotalCoin.text = _instances.GetTotalCoins().ToString();

                }
                else
                {

                }
                break;

            case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
                if (receivedStatus == "true")
                {
                    switch (requestedId)
                    {
                        case "1":
                            if (receivedStatus == "true")
                            {
                                // Only product id "1" is handled here; it disables the ads button
                                // and records the ads flag.
                                AddRemoveBtn.setDisabled(true);
                                _instances.SetAddsBool();
                            }
                            break;

                        default:
                            Debug.Log("InAppPurchase()....Invalid received Data");
                            break;
                    }
                }
                else
                {

                }
                break;

            case  eEXTERNAL_REQ_TYPE.Show_Video_Ads:
                if (receivedStatus == "true")
                {
                    switch (requestedId)
                    {
                        case "1":
                            PlayAudioSounds.Instance.playSound("CoinBtn");
                            // Reward id "1" credits 100 coins and refreshes the label, id "2" adds
                            // a magazine through the main menu manager, and other ids do nothing.
                            _instances.SetTotalCoins(100);
                            _TotalCoin.text = _instances.GetTotalCoins().ToString();
                            Debug.Log("VideoAds Success");
                            break;
                        case "2":
                            MainMenuItemsManager.Instance.SetMagazineForGun(1,0);
                            break;
                    }
                }
                else
                {
                    Debug.Log("VideoAds Failed");
                }
                break;

            default:
                Debug.Log("InAppPurchase()....Invalid received Data");
                break;
        }
    }
}
