/*
 * Holds the shared state for a rifle: bullets left, reload timing, camera panning speed and
 * whether firing is blocked by the recoil animation. Subclasses fill these fields in Start and
 * then call init, which sets camera panning and starts a delayed reload. Firing removes one bullet
 * and, once the cartridge count reaches zero, asks WeaponsManager either to show the add-magazine
 * button or to auto-reload.
 */
using UnityEngine;
public class WeaponBaseClass : MonoBehaviour
{
	
	#region Private Vars
	/// <summary>
	/// Both counters drop by one per shot and reset in reloadCompleted; subclasses gate firing on
	/// this one, while the next one decides when a reload is due.
	/// </summary>
	protected int mBulletsRemainingInCatridge;	
	protected int mNoOfBulletsInCatridge=1;
	protected float mPanningSpeedForTheCamera;
	protected float mReloadTimeForTheGun;
	protected bool mIsReloading;
	protected string mReloadSoundName=string.Empty;
	protected bool mIsWeaponActive=true;
	#endregion
	#region Public Properties
	public string stotalNoOfBullent ;
	public string sFiredBullet;
	private int _TotalFiredBullet;
	public int BulletsRemainingInCatridge
	{
		get{return this.mBulletsRemainingInCatridge;}
	}
	public int iBulletInMagazine;
	public int GunNo;	
	#endregion	
	#region Monobehaviour Methods
		
	void Start()
	{
		
	}
	#endregion
	#region Helper Functions
	protected void init()
	{		
		WeaponsManager.Instance.mWeaponCamera.GetComponent<AccelerometerPanning>().mMovementSpeed = mPanningSpeedForTheCamera*5;
		reloadTheWeapon();	
		
	}
	
	/// <summary>
	/// Climbs parents until a node named duck_animation, or the root when there is none. PopUpAlphaLayer
	/// and BackGround hits return themselves.
	/// </summary>
	public Transform GetAnimalNode(Transform pHitTrans)
	{
		try
		{
			if(pHitTrans.name.CompareTo("PopUpAlphaLayer")!=0 &&pHitTrans.name.CompareTo("BackGround")!=0)
			{
				while(pHitTrans.parent!=null && pHitTrans.name.CompareTo("duck_animation")!=0)
				 	pHitTrans=pHitTrans.parent;
			}
		}
		catch(System.Exception ex)
		{
			Debug.Log("Exception_"+ex);
		}
		return pHitTrans;
	}
	
	public void reloadTheWeapon()
	{
		mIsReloading = true;
		// Delays reloadCompleted by the reload time but never less than 0.1 s: with Unity's Clamp
		// a reload time of 0.05 still gives 0.1.
		CCallFunc.createCallAfterDelay(new CCallFunc.CallBack(reloadCompleted),Mathf.Clamp(mReloadTimeForTheGun,0.1f,mReloadTimeForTheGun)).runAction();
	}
	public void AddMagazineInToTheWeapon()
	{
		mIsReloading = true;
		CCallFunc.createCallAfterDelay(new CCallFunc.CallBack(BuyMagazine),Mathf.Clamp(mReloadTimeForTheGun,0.1f,mReloadTimeForTheGun)).runAction();
	}
	void reloadCompleted()
	{	
		// The delayed callback can arrive after this component was destroyed; Unity's overloaded
		// equality makes this true then, and the method stops.
		if(this == null)
			return;
		HudLayerItemsManager.mInstance.mChangeTheTextureOfBullet(10);
		
		mBulletsRemainingInCatridge = GunLevels._instances._currentNumberOfBullet;
		mNoOfBulletsInCatridge=GunLevels._instances._currentNumberOfBullet;
		WeaponsManager.mInstance.SetNoOfMagazineSelectedGun(GunNo,-1);
		mIsReloading = false; 
		HudLayerItemsManager.Instance.hideReloading();
		HudLayerItemsManager.Instance.NoOfMagazineRemaining = WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(GunNo);
	}
	
	void BuyMagazine()
	{
		HudLayerItemsManager.mInstance.MagazinePurchageButton();
		mIsReloading = false; 
		HudLayerItemsManager.Instance.hideReloading();
	}
	
	protected void enableTheWeapon()
	{
		mIsWeaponActive=true;
	}
	protected void disableTheWeapon()
	{
		mIsWeaponActive=false;	
	}
	
	
	#endregion
	
			
	#region Events
	public virtual void fireTheWeapon()
	{
		animateTheWeapon();
		mBulletsRemainingInCatridge--;
		mNoOfBulletsInCatridge--;
		
		HudLayerItemsManager.mInstance.mChangeTheTextureOfBullet(mBulletsRemainingInCatridge);
		// Reloading depends on mNoOfBulletsInCatridge; the gun's magazine count picks the
		// add-magazine prompt at 0 or an auto reload above 0, and a negative count does neither.
		if(mNoOfBulletsInCatridge == 0)
		{
			
			if(WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(GunNo)==0)
			{
				WeaponsManager.Instance.weaponNeedsAddMagazin();
			}
			else if(WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(GunNo)>0)
			{
				AutoReload();
			}
		}
	}
	/// <summary>
	/// Used when a miss reached the game-over limit: spends the bullet and updates the HUD but
	/// skips the reload checks, which ReloadGunAfterRevive performs instead.
	/// </summary>
	public virtual void fireTheWeaponAtReviveTym()
	{
		animateTheWeapon();
		mBulletsRemainingInCatridge--;
		mNoOfBulletsInCatridge--;
		
		HudLayerItemsManager.mInstance.mChangeTheTextureOfBullet(mBulletsRemainingInCatridge);
	}
	public virtual void ReloadGunAfterRevive()
	{
		if(mNoOfBulletsInCatridge == 0)
		{
			if(WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(GunNo)==0)
			{
				WeaponsManager.Instance.weaponNeedsAddMagazin();
			}
			else if(WeaponsManager.mInstance.GetNoOfMagazineSelectedGun(GunNo)>0)
			{
				AutoReload();
			}
		}
	}
	protected virtual void animateTheWeapon()
	{}
	
	public void AutoReload()
	{	PlayAudioSounds.Instance.playSound("Button");
		WeaponsManager.Instance.reloadCurrentWeapon();
	}
	#endregion
}
