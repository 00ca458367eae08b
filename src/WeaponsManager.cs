/*
 * Keeps the active weapon as a single child object, created from the prefab chosen by the saved
 * WeaponToLoad index, and routes fire, reload and revive calls to its WeaponBaseClass. Weapons
 * report their results back here. Hits go to the struck DuckBaseClass. Misses raise a counter that
 * drives HUD life updates, a brief particle effect, and a revive at the game-over limit. It also
 * maps gun numbers to per-gun magazine counts and weapon types to saved best-kill scores. It sets
 * camera zoom steps, and each frame it pushes the bullets left to the HUD.
 */
using UnityEngine;
using System.Collections;

public class WeaponsManager : MonoBehaviour 
{
	#region SingleTon Instance
	public static WeaponsManager mInstance = null;
	public static WeaponsManager Instance {get {return WeaponsManager.mInstance;}}
	public Camera mWeaponCamera;
	public Camera mPlaySceanCamera;
	public int GunNoInWeaponsManager;
	public int NoOfBulletMised;
	public Vector3 v3BulletHitPoint;
	public Vector3 BullectHitPoint{get{return v3BulletHitPoint;}}
	public GameObject _MisedFireParticalEffect;
	GameObject mParticalEffectForMissedShot;
	#endregion//SingleTon Instance 
	#region Enums
	
	public enum WeaponTypes {WinchesterRifle,MauserRifle,SavageRifle,ModernRifle };
	#endregion // Enums
	
	#region Private Vars
	
	protected WeaponTypes mCurrentWeaponType;
	public  GameObject[] mArrWeaponsPrefabs;
	#endregion // Private Vars
	
	#region Monobehaviour Functions
	void Start()
	{
		mInstance = this;
		
		StartCoroutine(Init());
	}
	/// <summary>
	/// Waiting until the end of the frame lets other Start methods from the same frame set their
	/// instances before the weapon's Start uses them.
	/// </summary>
	IEnumerator Init()
	{	
		yield return new WaitForEndOfFrame();		
		int weaponToLoad = PlayerPrefs.GetInt("WeaponToLoad");
		mCurrentWeaponType = (WeaponTypes) weaponToLoad;
		createWeapon(mCurrentWeaponType);
		
	}
	void Update()
	{
		if(HudLayerItemsManager.Instance!=null && mCurrentWeapon!=null)
		{
			HudLayerItemsManager.Instance.NoOfBulletsRemaining = mCurrentWeapon.GetComponent<WeaponBaseClass>().BulletsRemainingInCatridge;
			
		}
		
	}
	#endregion // Monobehaviour Functions
	
	#region HelperFunctions
	public void createWeapon(WeaponTypes weaponOfType)
	{
		removeWeapon();
		// The prefab array is indexed by the enum value, so its order must follow WeaponTypes:
		// ModernRifle, value 3, takes the fourth prefab.
		mCurrentWeapon = Instantiate(mArrWeaponsPrefabs [(int)weaponOfType]) as GameObject;
		mCurrentWeapon.name = weaponOfType.ToString();
		mCurrentWeapon.transform.parent = transform;
		
	}
	public void removeWeapon()
	{
		if (mCurrentWeapon != null) 
		{
			DestroyObject(mCurrentWeapon);
			mCurrentWeapon = null;
		}
	}
	
	/// <summary>
	/// ClickCount picks the step by modulo the zoom type: with type 4, clicks 1, 2, 3 and 4 give
	/// X2, X3, X4, then X1 again. Zoom types other than 1, 2 or 4 change nothing.
	/// </summary>
	public void ZoomIn(int ClickCount,GUIText pTxt)
	{
		switch(GunLevels._instances._iCurrentZoomType)
		{
		case 1:
		{
			
			pTxt.text = "X1";
			mPlaySceanCamera.orthographicSize = 12f;
			mPlaySceanCamera.fieldOfView=45;
			break;
		}
		case 2:
		{
			if(ClickCount%2 == 1)
			{
				pTxt.text = "X2";
				mPlaySceanCamera.orthographicSize = 10;
				mPlaySceanCamera.fieldOfView=38;
			}
			if(ClickCount%2 == 0)
			{
				pTxt.text = "X1";
				mPlaySceanCamera.orthographicSize = 12;
				mPlaySceanCamera.fieldOfView=45;
			}
			break;
		}
		case 4:
		{
			if(ClickCount%4 == 1)
			{
				pTxt.text = "X2";
				mPlaySceanCamera.orthographicSize = 10;
				mPlaySceanCamera.fieldOfView=38;
			}
			if(ClickCount%4 == 2)
			{
				pTxt.text = "X3";
				mPlaySceanCamera.orthographicSize = 8;
				mPlaySceanCamera.fieldOfView=30;
				
			}
			if(ClickCount%4 == 3)
			{
				pTxt.text = "X4";
				mPlaySceanCamera.orthographicSize = 6;
				mPlaySceanCamera.fieldOfView=25;
			}
			if(ClickCount%4 == 0)
			{
				pTxt.text = "X1";
				mPlaySceanCamera.orthographicSize = 12;
				mPlaySceanCamera.fieldOfView=45;
			}
			break;
		}
			
		}//******  switch close
	}
	public void fireCurrentWeapon()
	{
		mCurrentWeapon.GetComponent<WeaponBaseClass>().fireTheWeapon();
	}
	public void ReloadCurrentWeaponAfterRevive()
	{
		mCurrentWeapon.GetComponent<WeaponBaseClass>().ReloadGunAfterRevive();
	}
	GameObject mCurrentWeapon;
	
	public void weaponFired(geDeerHitType pHitType,Vector3 pHitPoint,DuckBaseClass pDuckbaseClass,int pShotType)
	{
		if(pDuckbaseClass!=null)
		{
			v3BulletHitPoint = pHitPoint;
			pDuckbaseClass.bulletHitTheDuck(pShotType);
		}
		else
		{
			Debug.Log("Duck Reference is missing");
		}
	}
	
	public int BulletMisedTheDuck()
	{
		NoOfBulletMised++;
		// Only the first five misses update the life display, spawn the effect and show the miss
		// notice; later misses just count.
		if(NoOfBulletMised==1 || NoOfBulletMised==2 || NoOfBulletMised==3 || NoOfBulletMised==4 || NoOfBulletMised==5)
		{
			HudLayerItemsManager.mInstance.mChangeTextureOfLife();
			if(mParticalEffectForMissedShot!=null)
			{
				Destroy(mParticalEffectForMissedShot);
			}
			// Keeps one miss effect at a time: the previous one is destroyed and its timed cleanup
			// restarts at 0.5 s.
			mParticalEffectForMissedShot = Instantiate(_MisedFireParticalEffect,BullectHitPoint,Quaternion.identity) as GameObject;
			CancelInvoke("DestroyMisedParticalEffect");
			Invoke("DestroyMisedParticalEffect",0.5f);
			HudLayerItemsManager.mInstance.Mised();
		}
		// Returns 1 once misses reach GamePlayScene's limit and starts a revive; with a limit of 5
		// the fifth and every later miss return 1, as this method never resets the counter.
		if(NoOfBulletMised>=GamePlayScene.mInstance.GameOverLimit)
		{
			BulletMisedGameOver();
			return 1;
		}
		return 0;
	}
	void DestroyMisedParticalEffect()
	{
		if(mParticalEffectForMissedShot!=null)
		{
			Destroy(mParticalEffectForMissedShot);
		}
	}
	public void BulletMisedGameOver()
	{
		Debug.Log("BulletMisedGameOver");
		GamePlayScene.Instance.Revive();
	}
	public void RunAllDeer()
	{
		DuckBaseClass[] ducks = this.GetComponentsInChildren<DuckBaseClass>();
		foreach(DuckBaseClass duck in ducks)
		{
			
			duck.MakeRunDeer();
		}
		// Disabling this component stops Update from pushing bullet counts to the HUD.
		this.enabled = false;
	}
	
	public int getCurrentWeaponBestKill()
	{
		int pTheBestKill=0;
		
		// A saved index outside the four enum values matches no case and yields 0.
		switch(mCurrentWeaponType)
		{
			case WeaponTypes.WinchesterRifle:
				pTheBestKill = WinchesterRifle.WeaponBestKill;
				break;
			case WeaponTypes.SavageRifle:
				pTheBestKill = SavageRifle.WeaponBestKill;
				break;
			case WeaponTypes.MauserRifle:
				pTheBestKill = MauserRifle.WeaponBestKill;
				break;
			case WeaponTypes.ModernRifle:
				pTheBestKill = ModernRifle.WeaponBestKill;
				break;
			
			
		}
		return pTheBestKill;
	}
	
	public void setCurrentWeaponBestKill()
	{
		// Overwrites the saved best with the current count without comparing, so callers must
		// decide whether it is a new best.
		int pKillCount = HudLayerItemsManager.Instance.NoOfDucksKilled;
		
		switch(mCurrentWeaponType)
		{
			case WeaponTypes.WinchesterRifle:
				WinchesterRifle.WeaponBestKill=pKillCount;
				break;
			case WeaponTypes.SavageRifle:
				SavageRifle.WeaponBestKill=pKillCount;
				break;
			case WeaponTypes.MauserRifle:
				MauserRifle.WeaponBestKill=pKillCount;
				break;
			case WeaponTypes.ModernRifle:
				ModernRifle.WeaponBestKill=pKillCount;
				break;
		}
	}
	
	#endregion
	#region Autoreload event
	public void weaponNeedsReload()
	{
		HudLayerItemsManager.Instance.showReloadButton();
	}
	
	public void weaponNeedsAddMagazin()
	{
		HudLayerItemsManager.Instance.showAddMagazineButton();
	}
		
	public  void reloadCurrentWeapon()
	{
		HudLayerItemsManager.Instance.showReloading();
		mCurrentWeapon.GetComponent<WeaponBaseClass>().reloadTheWeapon();
		
	}
	
	public  void AddMagazineCurrentWeapon()
	{
		mCurrentWeapon.GetComponent<WeaponBaseClass>().AddMagazineInToTheWeapon();
		
	}
	
	#endregion
	public void ReSetCamera()
	{
		mPlaySceanCamera.orthographicSize= 12;
	}
	int mMagazineCount ;
	/// <summary>
	/// The result is cached in mMagazineCount, so an unknown gun number returns whatever the
	/// previous call read.
	/// </summary>
	public int GetNoOfMagazineSelectedGun(int pGunNo)
	{
		switch(pGunNo)
		{
		case 1:
			mMagazineCount =   GameDataManager._instances.GetNoOfMagazine_1(); 
			break;
		case 2:
			mMagazineCount =   GameDataManager._instances.GetNoOfMagazine_2(); 
			break;
		case 3:
			mMagazineCount =   GameDataManager._instances.GetNoOfMagazine_3(); 
			break;
		case 4:
			mMagazineCount =   GameDataManager._instances.GetNoOfMagazine_4(); 
			break;
		}
		return mMagazineCount;
	}
	
	/// <summary>
	/// Gun numbers other than 1 to 4 are ignored.
	/// </summary>
	public void SetNoOfMagazineSelectedGun(int pGunNo,int no)
	{
		switch(pGunNo)
		{
		case 1:
			GameDataManager._instances.SetNoOfMagazine_1(no); 
			break;
		case 2:
			GameDataManager._instances.SetNoOfMagazine_2(no); 
			break;
		case 3:
			GameDataManager._instances.SetNoOfMagazine_3(no); 
			break;
		case 4:
			GameDataManager._instances.SetNoOfMagazine_4(no); 
			break;
		}
	}
	
	
}//**** Class Close ****//
