/*
 * Sets up gun number 3: it reads its bullets, reload time, movement and fire rate from GunLevels
 * level 3, and it keys its saved counters with the suffix 3. On fire it casts a ray from the
 * weapon camera. Animal hits, found by climbing the hit's parents, are sent to the struck duck and
 * the HUD as a body shot or a headshot. Other results count as misses, and a miss returned as 1 by
 * BulletMisedTheDuck uses the revive firing path. The recoil animation disables the weapon until
 * it finishes.
 */
using UnityEngine;

public class SavageRifle : WeaponBaseClass 
{
	
	private float mScaleUpRatio = 1.5f;
	private float mAnimateDuration = 0.15f;
	public static int WeaponBestKill
	{
		get {return PlayerPrefs.GetInt("SavageRifle_BestKill");}
		set { PlayerPrefs.SetInt("SavageRifle_BestKill",value);}
	}
	void Start()
	{
		GunNo=3;
		WeaponsManager.mInstance.GunNoInWeaponsManager=GunNo;
		GunLevels._instances.CurrentLevelData(3);
		mNoOfBulletsInCatridge=GunLevels._instances._currentNumberOfBullet;
		mReloadTimeForTheGun=GunLevels._instances._CurrentGunReloadingTime;
		// Even SniperCtr keeps the level movement speed and odd divides it by 5; init multiplies
		// by 5 before handing it to the camera.
		if(PlayerPrefs.GetInt("SniperCtr")%2==0)
		{
			mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement;
		}
		else
		{
			mPanningSpeedForTheCamera = (GunLevels._instances._currentGunMovement)/5f;
		}
		HudLayerItemsManager.mInstance.FiringFrequncy=GunLevels._instances._CurrenFireingFrequncy;
		mReloadSoundName = "Gun3Reload";
		// One-time seeding of FiredBullet3 and TotalNoOfBullentInGun3, guarded by InitializeGun3
		// so existing saved values survive later starts.
		if(PlayerPrefs.GetInt("InitializeGun3")==0)
		{
			PlayerPrefs.SetInt("FiredBullet3",0);
			PlayerPrefs.SetInt("TotalNoOfBullentInGun3",GunLevels._instances._CurrentTotalNoOfMagazine);
			PlayerPrefs.SetInt("InitializeGun3",1);
		}
		stotalNoOfBullent = "TotalNoOfBullentInGun3" ;
		sFiredBullet="FiredBullet3";
		
		// Sets the magazine count for gun 3 to 1 each time the rifle starts; init then begins a
		// delayed reload that fills the cartridge.
		GameDataManager._instances.SetNoOfMagazine_3(1);
		init();
	}
	public 	override void ReloadGunAfterRevive()
	{
		base.ReloadGunAfterRevive();
	}
	public override void fireTheWeapon()
	{
		int pBulletMised=0;
		// Blocks firing on an empty cartridge and while the recoil animation runs, since
		// animateTheWeapon disables the weapon until its sequence ends.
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
			Transform AnimalSelected=GetAnimalNode(pHit.transform);
			if(AnimalSelected.tag=="Animals")
			{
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
		// 0 means the shot did not end the round, so the normal path runs with reload checks; 1
		// skips them because a revive has started.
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
		// Scales up by 1.5 from the current x scale over 0.075 s, back down over another 0.075 s,
		// then re-enables the weapon.
		AnimationAction scaleUpAction = CScaleTo.create(gameObject,gameObject,Vector2.one*mScaleUpRatio*scaleValueForWeapon,mAnimateDuration/2);
		AnimationAction scaleDownAction = CScaleTo.create(gameObject,gameObject,Vector2.one*scaleValueForWeapon,mAnimateDuration/2);
		AnimationAction callFunctionAction = CCallFunc.create(gameObject, new CCallFunc.CallBack(enableTheWeapon));
		AnimationAction animationSequenece = CSequence.create(gameObject,new CAction[]{scaleUpAction,scaleDownAction,callFunctionAction});
		animationSequenece.runAction();
	}
}
