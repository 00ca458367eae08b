/*
 * Runs the magazine shop for the currently selected gun, with a low-balance panel on top of it.
 * Buttons 2 to 4 cost 2000, 3000 or 5000 coins for 10, 30 or 50 magazines. If the balance is
 * enough, the magazines are written, the coins are spent and the HUD is refreshed; otherwise the
 * panel opens, the buy buttons lock, and CustomLowBalancePopup chooses the panel's buttons. Button
 * 1 costs nothing and asks for a rewarded video, whose callback InAppPurchase grants one magazine.
 * The close paths set StopCallingAfterExitAnimation so that ManagerExited resumes the game after
 * the popup has left.
 */
using UnityEngine;

public class BuyMagazineGUIItemManagerScript : GUIItemsManager
{
	public GUITexture _BalanceLowMsgBG;
	public GUITexture _BalanceLowTitle;
	public GUITexture _BalanceLowAlphaBg;
	
	public GUIItemButton _YesBtn;
	public GUIItemButton _NoBtn;
	public GUIItemButton _Buy1;
	public GUIItemButton _Buy2;
	public GUIItemButton _Buy3;
	public GUIItemButton _Buy4;
	public GUIItemButton _LowBlanceCloseBtn;
	public GUIItemButton _OkBtn;
	
	public GUIText _LowBalanceTitleMsg1 ;
	public GUIText _LowBalanceTitleMsg2 ;
	public GUIText _TotalMagazineInSelectedGun ;
	
	/// <summary>
	/// NoOfMagazine is the amount reSetCoinsNMagazine writes, so it must be set before that call;
	/// BalanceAvailable only keeps the last CheakBalance result.
	/// </summary>
	bool BalanceAvailable = false;
	int SelectedMagazinePrice=0;
	int NoOfMagazine = 0;
 
	public CustomLowBalancePopup	_Obj ;
	
	/// <summary>
	/// The Yes path leaves this false because it resumes the game itself and moves on to the coin
	/// shop.
	/// </summary>
	public  bool StopCallingAfterExitAnimation = false;
	
	void Start () {
		Init ();
		transform.parent = _screenManager.transform.parent;
		mSetActive( true ) ;
		ShowReSetDataOnGui();
		
	}
	
	protected override void ManagerExited ()
	{
		
		if (StopCallingAfterExitAnimation) {
			
			GameDirector.Instance.resumeTheGame();
		}
	}
	public override void OnSelectedEvent (GUIItem item)
	{
		base.OnSelectedEvent (item);
		//Magazine Buttons		
		for (int i=1; i<5; i++) {			
			// Button 1 costs nothing and adds nothing here, so it always passes the balance check;
			// its reward comes from the video ad request below.
			if (item.name=="BuyMagazineBtn" + i) {
				if (i == 1) {
					SelectedMagazinePrice = 0;
					NoOfMagazine = 0;
				}
				if (i == 2) {
					SelectedMagazinePrice = 2000;
					NoOfMagazine = 10;
				}
				if (i == 3) {
					SelectedMagazinePrice = 3000;
					NoOfMagazine = 30;
				}
				if (i == 4) {
					SelectedMagazinePrice = 5000;
					NoOfMagazine = 50;
				} 
				// Example: with 2500 coins, button 2 passes and spends 2000 for 10 magazines,
				// while button 3 (3000) fails and opens the low-balance panel.
				if (CheakBalance (i, SelectedMagazinePrice)) {
					PlayAudioSounds.Instance.playSound ( "MagazineBtn");
					reSetCoinsNMagazine (i, SelectedMagazinePrice);
					ShowReSetDataOnGui ();
					
				} else {					
					PlayAudioSounds.Instance.playSound ( "Button");
					// Locking the buy buttons keeps the shop from being used behind the panel;
					// _Obj then decides which of Yes, No and Ok stay usable for this build type.
					mSetActive (false);
					mDisableBuyBtn (true);
					_Obj.mCustomBtns();
				}
				// Only one button name can match, so the loop stops at it.
				break;
			}		
		}
		
		if (item.name=="BuyMagazineBtn1") {
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads,"2", InAppPurchase);			
		}			
		
		if (item.name == "YesBtn") {
			_screenManager.closeCurrentItemsManager();
			GameDirector.Instance.resumeTheGame();	
			if (item.name=="backKeySelected") {
				Destroy(item.gameObject);
			}
			PopUpScreenManager.Instance.loadPurchgeCoinPupUp();
			// Value 1 makes BuyCoinPupUp reopen this magazine popup when the coin shop closes.
			GamePlayScene.mInstance.iNextSceenToLoad = 1 ;
			
		}
		
		if (item.name =="NoBtn" || item.name =="LowBalancePopUpClose") {
			
			// Buy buttons are unlocked again before the popup closes.
			mDisableBuyBtn (false);
			_screenManager.closeCurrentItemsManager();	
			StopCallingAfterExitAnimation = true ;
			
			if (item.name=="backKeySelected") {
				Destroy(item.gameObject);
			}
			if ( WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(WeaponsManager.mInstance.GunNoInWeaponsManager) > 0 ){
				WeaponsManager.mInstance.reloadCurrentWeapon();
				HudLayerItemsManager.mInstance.mSetAddCoinBtnActive( true ) ;
			}else{
				WeaponsManager.Instance.weaponNeedsAddMagazin();
			}
			
		}
		if ( item.name == "MagazinePopUPClose" || item.name == "backKeySelected" ){
			
			_screenManager.closeCurrentItemsManager();	
			StopCallingAfterExitAnimation = true ;
			
			if (item.name=="backKeySelected") {
				Destroy(item.gameObject);
			}
			// If the gun still has magazines it reloads and the add-coin button returns; otherwise
			// the weapon manager is told that a magazine is still needed.
			if ( WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(WeaponsManager.mInstance.GunNoInWeaponsManager) > 0 ){
				WeaponsManager.mInstance.reloadCurrentWeapon();
				HudLayerItemsManager.mInstance.mSetAddCoinBtnActive( true ) ;
			}else{
				WeaponsManager.Instance.weaponNeedsAddMagazin();
			}
			
		}
		
	}
	// On/Off all low balance popup items
	public void mSetActive( bool vState ) {
		
		// Passing true disables the panel's three buttons and hides its backgrounds and messages;
		// false does the reverse, which is why Start passes true.
		_NoBtn.setDisabled(vState);
		_YesBtn.setDisabled(vState);
		_OkBtn.setDisabled ( vState) ;
		
		_BalanceLowMsgBG.gameObject.SetActive(!vState);
		_BalanceLowAlphaBg.gameObject.SetActive(!vState);
		
		_LowBalanceTitleMsg1.gameObject.SetActive(!vState);
		_LowBalanceTitleMsg2.gameObject.SetActive(!vState);
		
	}
	// On/Off all magazine buy buttons
	public void mDisableBuyBtn( bool vState){
		
		_Buy1.setDisabled( vState );
		_Buy2.setDisabled( vState) ;
		_Buy3.setDisabled( vState ) ;
		_Buy4.setDisabled( vState ) ;
	}
	//Cheak Balance
	public bool CheakBalance(int SelectedChoice, int SelectedMagzinePrice)
	{
		// Equal counts as enough, so a balance of exactly 3000 can buy button 3.
		if (GameDataManager._instances.GetTotalCoins () >= SelectedMagzinePrice) 
		{	BalanceAvailable = true; }
		
		else {	BalanceAvailable = false;  }
		
		return BalanceAvailable;
	}
	//Re-Set Coins and Magazine
	private void reSetCoinsNMagazine(int i, int SelectedMagazinePrice) {
		
		// Coins change by the negated price, the same SetTotalCoins call that GameOverItemsManager
		// makes with a positive bonus.
		WeaponsManager.mInstance.SetNoOfMagazineSelectedGun(WeaponsManager.mInstance.GunNoInWeaponsManager, NoOfMagazine);
		GameDataManager._instances.SetTotalCoins (-SelectedMagazinePrice);
	}
	//ReSet Show Data On Gui
	private void ShowReSetDataOnGui() {
		
		// The HUD coin and magazine counts and this popup's magazine text are all re-read from
		// stored values instead of being adjusted locally.
		HudLayerItemsManager.Instance.NoOfCoinRemaining = GameDataManager._instances.GetTotalCoins ();
		HudLayerItemsManager.Instance.NoOfMagazineRemaining = WeaponsManager.mInstance.GetNoOfMagazineSelectedGun (WeaponsManager.mInstance.GunNoInWeaponsManager);
		_TotalMagazineInSelectedGun.text = WeaponsManager.mInstance.GetNoOfMagazineSelectedGun (WeaponsManager.mInstance.GunNoInWeaponsManager).ToString ();
	}
	
	/// <summary>
	/// Maps buttons 1 to 4 onto 1, 2, 5 and 10, stores the result in NoOfMagazine and returns it;
	/// any other number returns the field unchanged.
	/// </summary>
	private int mNoOfMagazine(int SelectedBuyBtn){
		switch (SelectedBuyBtn) {
		case 1 : NoOfMagazine = 1 ;
			break ;
		case 2 : NoOfMagazine = 2 ;
			break ;
		case 3 : NoOfMagazine = 5 ;
			break ;
		case 4 : NoOfMagazine = 10 ;
			break ;
		}
		return NoOfMagazine ;
	}
	/// <summary>
	/// Only a Show_Video_Ads reply with status "true" and id "2", the id that button 1 sends,
	/// grants anything: NoOfMagazine is set to 1 first, so one magazine is written at a cost of
	/// zero.
	/// </summary>
	public void InAppPurchase(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus) {
		
		
		Debug.Log("InAppPurchase().....Data Received..." +receivedStatus);
		switch(reqType) {
		case eEXTERNAL_REQ_TYPE.Show_Video_Ads: 
			if (receivedStatus == "true") {
				switch (requestedId) {
				case "2":
					PlayAudioSounds.Instance.playSound( "MagazineBtn");
					NoOfMagazine = 1 ;
					reSetCoinsNMagazine (1, 0);
					ShowReSetDataOnGui ();
					break;
				}
			}
			else {
				Debug.Log("VideoAds Failed");
			}
			break;
		default : Debug.Log("InAppPurchase()....Invalid received Data");
			break;
		}
	}	
}
