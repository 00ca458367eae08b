/*
 * Runs the coin-pack purchase popup. Start places it beside its screen manager, hides the HUD
 * add-coin button and clears AdsRemoveText. Each buy button points GameDataManager at the HUD coin
 * text and AdsRemoveText, then sends a consumable in-app request whose pack id is the button's
 * digit, with GameDataManager.InAppPurchase as the callback. Closing or backing out resumes the
 * game and hands control to mNextSceenToLoad, which reopens whichever popup sent the player here.
 */
using UnityEngine;

public class BuyCoinPupUp : GUIItemsManager
{
	public GUIText		AdsRemoveText ;
	
	void Start () {
		Init ();
		transform.parent = _screenManager.transform.parent;
		HudLayerItemsManager.mInstance.mSetAddCoinBtnActive( false) ;
		AdsRemoveText.text =  string.Empty ; 
	}
	
	protected override void ManagerEntered ()
	{		
	}
	
	public override  void OnSelectedEvent (GUIItem item)
	{
		base.OnSelectedEvent (item);
		
		// The back item is a throwaway object built by PopUpScreenManager.backSelected, so it is
		// destroyed here; this path also restores the add-coin button before mNextSceenToLoad
		// runs.
		if (item.name=="backKeySelected") {
			_screenManager.closeCurrentItemsManager();
			GameDirector.Instance.resumeTheGame();
			Destroy(item.gameObject);
			HudLayerItemsManager.mInstance.mSetAddCoinBtnActive( true) ;
			PlayAudioSounds.Instance.playSound( "Button") ;
			mNextSceenToLoad ( GamePlayScene.mInstance.iNextSceenToLoad ) ;
		}	
		if (item.name == "CloseBuyCoinPupUp" ){
			PlayAudioSounds.Instance.playSound( "Button") ;
			_screenManager.closeCurrentItemsManager();
			GameDirector.Instance.resumeTheGame();	
			mNextSceenToLoad ( GamePlayScene.mInstance.iNextSceenToLoad ) ;
		}
		if (item.name == "BuyCoinBtn1") {
			PlayAudioSounds.Instance.playSound( "CoinBtn" ) ;
			GameDataManager._instances.SetTextReferance(HudLayerItemsManager.mInstance.mCoinRemainingText,AdsRemoveText) ;
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"1", GameDataManager._instances.InAppPurchase);
			// The HUD coin count is read straight after the request is sent, so it shows whatever
			// total GameDataManager holds at that moment.
			HudLayerItemsManager.Instance.NoOfCoinRemaining  = GameDataManager._instances.GetTotalCoins();
		}
		if (item.name == "BuyCoinBtn2"){
			GameDataManager._instances.SetTextReferance(HudLayerItemsManager.mInstance.mCoinRemainingText,AdsRemoveText) ;
			PlayAudioSounds.Instance.playSound( "CoinBtn" ) ;
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"2", GameDataManager._instances.InAppPurchase);
			HudLayerItemsManager.Instance.NoOfCoinRemaining  = GameDataManager._instances.GetTotalCoins();
		}
		if (item.name == "BuyCoinBtn3"){
			GameDataManager._instances.SetTextReferance(HudLayerItemsManager.mInstance.mCoinRemainingText,AdsRemoveText) ;
			PlayAudioSounds.Instance.playSound( "CoinBtn" ) ;
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"3", GameDataManager._instances.InAppPurchase);
			HudLayerItemsManager.Instance.NoOfCoinRemaining  = GameDataManager._instances.GetTotalCoins();
		}
		if (item.name == "BuyCoinBtn4"){
			GameDataManager._instances.SetTextReferance(HudLayerItemsManager.mInstance.mCoinRemainingText,AdsRemoveText) ;
			PlayAudioSounds.Instance.playSound( "CoinBtn" ) ;
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"4", GameDataManager._instances.InAppPurchase);
			HudLayerItemsManager.Instance.NoOfCoinRemaining  = GameDataManager._instances.GetTotalCoins();
		}
	}
	/// <summary>
	/// The magazine popup sets 1 and the revive popup sets 2 before opening this one. Example: with
	/// 2 the revive popup loads again, and with 0 only the add-coin button returns. The value is
	/// then cleared to 0 so a later close does not reopen the same popup.
	/// </summary>
	private void mNextSceenToLoad ( int pNextPopUp ){
		switch ( pNextPopUp ){
		case 1 : PopUpScreenManager.Instance.loadPurchgeMagazinePupUp() ;
			break ;
		case 2 : PopUpScreenManager.Instance.loadGameRevivePopUp() ;
			break ;
		default :HudLayerItemsManager.mInstance.mSetAddCoinBtnActive( true) ;
			break ;
		}
		GamePlayScene.mInstance.iNextSceenToLoad = 0 ;
	}
}
