/*
 * Offers to continue after death for coins, on a ten-second countdown. The price grows with
 * GamePlayScene.iReviveNo. Paying resets missed shots and lives, counts the revive, resumes the
 * game and reloads the weapon. Too few coins opens the low-balance panel, whose Yes leads to the
 * coin shop. Declining, backing out or letting the timer run out ends the game.
 */
using UnityEngine;

public class GameReviveGUIScript : GUIItemsManager
{
	public GUITexture _LowBalanceMsgBg;
	public GUITexture _LowBalanceTitle;
	public GUITexture _LowBalanceAlphaBG;
	
	public GUIItemButton _LowBalanceYesBtn ;
	public GUIItemButton _LowBalanceNoBtn ; 
	public GUIItemButton _ReviveYesBtn;
	public GUIItemButton _ReviveNoBtn  ;	
	public GUIItemButton _LowBalanceOkBtn ;
	
	public  GUIText _LowBalanceTitleMsg1 ;
	public  GUIText _LowBalanceTitleMsg2 ;
	
	public int _ReviveCoinsAmount;		
	public GUIText _ReviveAmount ;
	//Timer
	float timerVal = 10;
	/// <summary>
	/// StopUpdate makes sure the game-over call from the timer happens only once.
	/// </summary>
	bool StopUpdate = false;
	public GUIText _TimerText ;
 
	public CustomLowBalancePopup	_Obj ;
	
	void Start () {
		Init();
		transform.parent = _screenManager.transform.parent;
		DisableLowBalanceItems ( true ) ;
		_ReviveAmount.text = "Continue For " + mReviveCost (GamePlayScene.mInstance.iReviveNo);
		HudLayerItemsManager.mInstance.mSetAddCoinBtnActive( false) ;
	}
	
	void Update () {
		
		
		if ( !StopUpdate ) {
			// The display rounds up: at 9.5 seconds left it shows 10, and at 0.3 it shows 1. It
			// then shows 0 for about one more second before the game-over call.
			if ( timerVal > 0 ) {
				timerVal -= 1f * Time.deltaTime;
				_TimerText.text = (int)(timerVal+1)+ string.Empty;
			} else if ( timerVal > -1f && timerVal < 0 ) {
				timerVal -= 1f * Time.deltaTime;
				_TimerText.text = "0" ;
			} else {
				OpenGameOverPopUp () ;
				StopUpdate = true ;
			}
		}
	}
	
	public override void OnSelectedEvent (GUIItem item)
	{
		base.OnSelectedEvent (item);
		if ( item.name == "YesBtn" ){
			// mReviveCost also stores the price in _ReviveCoinsAmount, so the amount charged below
			// matches the amount checked here.
			if( GameDataManager._instances.GetTotalCoins () >= mReviveCost (GamePlayScene.mInstance.iReviveNo )){
			
				WeaponsManager.mInstance.NoOfBulletMised=0;
				GameDataManager._instances.SetTotalCoins(-_ReviveCoinsAmount); 
				// Raising the count doubles the next price, for example from 100 on the first
				// revive to 200 on the second.
				GamePlayScene.mInstance.iReviveNo++;
				HudLayerItemsManager.mInstance.NoOfCoinRemaining = GameDataManager._instances.GetTotalCoins();
				HudLayerItemsManager.mInstance.mResetTextureOfLife();
				
				_screenManager.closeCurrentItemsManager();
				GameDirector.Instance.resumeTheGame();
				HudLayerItemsManager.mInstance.mSetAddCoinBtnActive( true) ;
				WeaponsManager.mInstance.ReloadCurrentWeaponAfterRevive();
				
			}else {
				DisableLowBalanceItems ( false ) ;
				DisableReviveItems ( true ) ;
				_Obj.mCustomBtns () ;
				
			}					
		}
		// LowBalanceOkBtn is the only button the panel offers in Custom builds, so it ends the
		// game as declining does.
		if (item.name == "NoBtn" || item.name == "backKeySelected" || item.name =="LowBalanceOkBtn" ) {
			
			_screenManager.closeCurrentItemsManager();
			GamePlayScene.Instance.gameOver() ;
		}
		if (item.name == "LowBalanceYesBtn") {
			_screenManager.closeCurrentItemsManager();
			PopUpScreenManager.Instance.loadPurchgeCoinPupUp ();					
			// Value 2 makes BuyCoinPupUp reopen the revive popup when the coin shop closes.
			GamePlayScene.mInstance.iNextSceenToLoad = 2 ;
		}
		if (item.name == "LowBalanceNoBtn" ){
			DisableReviveItems ( false ) ;
			_screenManager.closeCurrentItemsManager();
			GameDirector.Instance.resumeTheGame();
			GamePlayScene.Instance.gameOver() ;
		}
	}
	public void DisableLowBalanceItems(bool _State){
		_LowBalanceOkBtn.setDisabled ( _State );
		_LowBalanceNoBtn.gameObject.SetActive(!_State);
		_LowBalanceYesBtn.gameObject.SetActive(!_State);
		_LowBalanceMsgBg.gameObject.SetActive(!_State);
		_LowBalanceAlphaBG.gameObject.SetActive(!_State);
		_LowBalanceTitleMsg1.gameObject.SetActive(!_State);
		_LowBalanceTitleMsg2.gameObject.SetActive(!_State);
	}
	public void DisableReviveItems(bool _State){
		_ReviveNoBtn.setDisabled( _State );
		_ReviveYesBtn.setDisabled( _State );
	}
	
	//set revive cost of life according to number of lifes
	public int mReviveCost(int iReviveNo){
		// The price doubles per revive: 100, 200, 400, 800, then 1600 for the fifth and every
		// later revive.
		switch (iReviveNo){
			case 1:_ReviveCoinsAmount = 100;
				break;
			case 2:_ReviveCoinsAmount = 200;
				break;
			case 3:_ReviveCoinsAmount = 400;
				break;
			case 4:_ReviveCoinsAmount = 800;
				break;
			case 5:_ReviveCoinsAmount = 1600;
				break;
			default:_ReviveCoinsAmount = 1600;
				break;
		}
		return _ReviveCoinsAmount;
	}
	//gameover popup
	private void OpenGameOverPopUp(){
		_screenManager.closeCurrentItemsManager();
		GamePlayScene.Instance.gameOver() ;
	}
}
