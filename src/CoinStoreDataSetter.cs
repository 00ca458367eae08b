/*
 * Fills each store row i at Start with GameDataManager's coin amount, dollar price and discount
 * for index i; the dollar and discount arrays must be at least as long as _CoinValueTxt.
 */
using UnityEngine;

public class CoinStoreDataSetter : MonoBehaviour {
	public GUIText[] _CoinValueTxt;
	public GUIText[] _DolarValueTxt;
	public GUIText[] _DiscountTxt;
	
	void Start () {
		PostDataOnItemManager();
	}
	
	private void PostDataOnItemManager(){
		for(int i=0;i<_CoinValueTxt.Length;i++){
			_CoinValueTxt[i].text=GameDataManager._instances.GetCoinValue(i)+"";
			_DolarValueTxt[i].text="For  $  "+GameDataManager._instances.GetDolor(i)+"";
			_DiscountTxt[i].text=GameDataManager._instances.GetDiscountValue(i)+"%";
		}
	}
}
