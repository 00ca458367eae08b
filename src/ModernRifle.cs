/*
 * Sets up gun number 4 from GunLevels data and saved preferences, then fires by casting a ray
 * straight ahead from the weapon camera. A hit whose parent chain reaches an Animals-tagged node
 * counts as a kill and goes to WeaponsManager; any other hit, or no hit, is reported as a miss. A
 * miss that reaches the game-over limit takes the base path that spends a bullet without reload
 * checks. Each shot plays a short scale pulse, and firing stays blocked until it ends.
 */
using UnityEngine;

public class ModernRifle : WeaponBaseClass 
{
	
	private float mScaleUpRatio = 1.5f;
	private float mAnimateDuration = 0.15f;
	public static int WeaponBestKill
	{
		get {return PlayerPrefs.GetInt("ModernRifle_BestKill");}
		set { PlayerPrefs.SetInt("ModernRifle_BestKill",value);}
	}
	void Start()
	{
		GunNo=4;
		WeaponsManager.mInstance.GunNoInWeaponsManager=GunNo;
		GunLevels._instances.CurrentLevelData(4);
		mNoOfBulletsInCatridge=GunLevels._instances._currentNumberOfBullet;
		mReloadTimeForTheGun=GunLevels._instances._CurrentGunReloadingTime;
		// Odd SniperCtr values cut panning speed to a fifth; init later multiplies by 5, so a gun
		// movement of 2 gives camera speed 10 on even values and 2 on odd.
		if(PlayerPrefs.GetInt("SniperCtr")%2==0)
		{
			mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement;
		}
		else
		{
			mPanningSpeedForTheCamera = (GunLevels._instances._currentGunMovement)/5f;
		}
		HudLayerItemsManager.mInstance.FiringFrequncy=GunLevels._instances._CurrenFireingFrequncy;
		mReloadSoundName = "Gun4Reload";
		// Seeds the saved bullet counters only while InitializeGun4 is still 0, then sets the flag
		// so later starts keep the saved values.
		if(PlayerPrefs.GetInt("InitializeGun4")==0)
		{
			PlayerPrefs.SetInt("FiredBullet4",0);
			PlayerPrefs.SetInt("TotalNoOfBullentInGun4",GunLevels._instances._CurrentTotalNoOfMagazine);
			PlayerPrefs.SetInt("InitializeGun4",1);
		}
		stotalNoOfBullent = "TotalNoOfBullentInGun4" ;
		sFiredBullet="FiredBullet4";
		
		// Resets the stored magazine count for gun 4 to 1 on every start, before init schedules
		// the first reload.
		GameDataManager._instances.SetNoOfMagazine_4(1);
		init();
	}
	public 	override void ReloadGunAfterRevive()
	{
		base.ReloadGunAfterRevive();
	}
	public override void fireTheWeapon()
	{
		int pBulletMised=0;
		if(mBulletsRemainingInCatridge==0 || !mIsWeaponActive)
		{
			return ;
		}
		PlayAudioSounds.Instance.playSound("Gun1Fire");
		RaycastHit pHit=new RaycastHit();
		Ray pRay=new Ray(WeaponsManager.Instance.mWeaponCamera.transform.position,WeaponsManager.Instance.mWeaponCamera.transform.forward);
		if (Physics.Raycast(pRay,out pHit,Mathf.Infinity) )
		{
			int shotType=1;
			// Climbs from the hit collider toward the duck_animation node, so a hit on any child
			// part resolves to the whole animal.
			Transform AnimalSelected=GetAnimalNode(pHit.transform);
			if(AnimalSelected.tag=="Animals")
			{
				// A Head collider makes shotType 0 and counts a headshot; otherwise shotType stays
				// 1.
				if(pHit.collider.tag=="Head")
				{
					GameDirector.Instance._TotalHeadShoot++;
					shotType=0;
				}
				HudLayerItemsManager.mInstance.Kill(shotType);
				WeaponsManager.Instance.weaponFired(geDeerHitType.BodyShot, pHit.point,AnimalSelected.GetComponent<DuckBaseClass>(),shotType);
			}
			else
			{
				WeaponsManager.mInstance.v3BulletHitPoint = pHit.point;
				pBulletMised=WeaponsManager.mInstance.BulletMisedTheDuck();
			}
			
		}
		else
		{
			pBulletMised=WeaponsManager.mInstance.BulletMisedTheDuck();
		}
		if(pBulletMised==0)
		{
			base.fireTheWeapon();
		}
		else
		{
			base.fireTheWeaponAtReviveTym();
		}
	}
	protected override void animateTheWeapon()
	{
		base.animateTheWeapon();
		disableTheWeapon();
		CommonData.removeAllActionsFrom(gameObject);
		float scaleValueForWeapon=transform.localScale.x;
		// Grows to 1.5 times the current x scale, then returns, each step half of 0.15 s; only
		// then does the callback re-enable firing.
		AnimationAction scaleUpAction = CScaleTo.create(gameObject,gameObject,Vector2.one*mScaleUpRatio*scaleValueForWeapon,mAnimateDuration/2);
		AnimationAction scaleDownAction = CScaleTo.create(gameObject,gameObject,Vector2.one*scaleValueForWeapon,mAnimateDuration/2);
		AnimationAction callFunctionAction = CCallFunc.create(gameObject, new CCallFunc.CallBack(enableTheWeapon));
		AnimationAction animationSequenece = CSequence.create(gameObject,new CAction[]{scaleUpAction,scaleDownAction,callFunctionAction});
		animationSequenece.runAction();
	}
}
