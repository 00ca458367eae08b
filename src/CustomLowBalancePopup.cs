/*
 * Picks the low-balance message and buttons by build type: a Custom build gets only Ok and a
 * prompt to earn coins by playing, while any other build gets Yes and No, which lead to the coin
 * store.
 */
using UnityEngine;

public class CustomLowBalancePopup : MonoBehaviour {
	
	public GUIItemButton	YesBtn;
	public GUIItemButton	NoBtn;
	public GUIItemButton	OkBtn;
		
	public GUIText		_MsgTxt;
	// Use this for initialization
	void Start () 
	{
	}
	public void mCustomBtns(){
			
		
		if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Custom ){
			_MsgTxt.text = "You have to Play more and earns coins";
			YesBtn.setDisabled( true );
			NoBtn.setDisabled ( true );
			OkBtn.setDisabled ( false ); 
		}else {
			_MsgTxt.text = "You can buy coins from store.";
			YesBtn.setDisabled( false );
			NoBtn.setDisabled ( false ); 
			OkBtn.setDisabled ( true ); 
		}	
	}
}
