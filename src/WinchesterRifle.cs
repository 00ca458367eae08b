/*
 * Sets up gun number 1 from GunLevels level 1 and preference keys ending in 1, then hands the
 * panning speed to init, which starts the first reload. Firing casts a ray forward from the weapon
 * camera. It resolves the hit to its animal node and reports an Animals hit to the duck before
 * updating the HUD kill count. Anything else is a miss routed through BulletMisedTheDuck. Its
 * result picks the normal base fire, with reload checks, or the revive variant, and a scale pulse
 * blocks further shots until it completes.
 */
using UnityEngine;

public class WinchesterRifle : WeaponBaseClass 
{
	
	private float mScaleUpRatio = 1.5f;
	private float mAnimateDuration = 0.15f;
	public static int WeaponBestKill
	{
		get {return PlayerPrefs.GetInt("WinchesterRifle_BestKill");}
		set { PlayerPrefs.SetInt("WinchesterRifle_BestKill",value);}
	}
	void Start()
	{
		GunNo=1;
		WeaponsManager.mInstance.GunNoInWeaponsManager=GunNo;
		GunLevels._instances.CurrentLevelData(1);
		mNoOfBulletsInCatridge=GunLevels._instances._currentNumberOfBullet;
		mReloadTimeForTheGun=GunLevels._instances._CurrentGunReloadingTime;
		// With an odd SniperCtr the speed is a fifth of the level movement; since init multiplies
		// by 5, movement 3 yields camera speed 15 or 3.
		if(PlayerPrefs.GetInt("SniperCtr")%2==0)
		{
			mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement;
		}
		else
		{
			mPanningSpeedForTheCamera = (GunLevels._instances._currentGunMovement)/5f;
		}
		mReloadSoundName = "Gun1Reload";
		
		HudLayerItemsManager.mInstance.FiringFrequncy=GunLevels._instances._CurrenFireingFrequncy;
		// Only while InitializeGun1 is 0 are the fired-bullet and total-bullet keys seeded;
		// afterwards saved values are kept.
		if(PlayerPrefs.GetInt("InitializeGun1")==0)
		{
			PlayerPrefs.SetInt("FiredBullet1",0);
			PlayerPrefs.SetInt("TotalNoOfBullentInGun1",GunLevels._instances._CurrentTotalNoOfMagazine);
			PlayerPrefs.SetInt("InitializeGun1",1);
		}
		stotalNoOfBullent = "TotalNoOfBullentInGun1" ;
		sFiredBullet="FiredBullet1";
		// Every start resets gun 1's stored magazine count to 1 before init begins the delayed
		// reload.
		GameDataManager._instances.SetNoOfMagazine_1(1);
		init();
	}
	public 	override void ReloadGunAfterRevive()
	{
		base.ReloadGunAfterRevive();
	}
	public override void fireTheWeapon()
	{int pBulletMised=0;
		if(mBulletsRemainingInCatridge==0 || !mIsWeaponActive)
		{
			return ;
			
		}
		PlayAudioSounds.Instance.playSound("Gun1Fire");
		RaycastHit pHit=new RaycastHit();
		Ray pRay=new Ray(WeaponsManager.Instance.mWeaponCamera.transform.position,WeaponsManager.Instance.mWeaponCamera.transform.forward);
		// Draws the ray in the scene view for 500 seconds to show where the shot went; it has no
		// effect on play.
		Debug.DrawLine(pRay.origin, pRay.origin+pRay.direction*1000, Color.black,500);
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
				// Here the duck is told of the hit before the HUD kill is recorded, the reverse of
				// the other rifles' order.
				WeaponsManager.Instance.weaponFired(geDeerHitType.BodyShot, pHit.point,AnimalSelected.GetComponent<DuckBaseClass>(),shotType);
				HudLayerItemsManager.mInstance.Kill(shotType);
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
		// A result of 1 means the miss hit the game-over limit and a revive began, so the reload
		// checks are skipped.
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
		// Target scale is 1.5 times the x scale read now, so a weapon at scale 2 pulses to 3 and
		// back, 0.075 s each way.
		AnimationAction scaleUpAction = CScaleTo.create(gameObject,gameObject,Vector2.one*mScaleUpRatio*scaleValueForWeapon,mAnimateDuration/2);
		AnimationAction scaleDownAction = CScaleTo.create(gameObject,gameObject,Vector2.one*scaleValueForWeapon,mAnimateDuration/2);
		AnimationAction callFunctionAction = CCallFunc.create(gameObject, new CCallFunc.CallBack(enableTheWeapon));
		AnimationAction animationSequenece = CSequence.create(gameObject,new CAction[]{scaleUpAction,scaleDownAction,callFunctionAction});
		animationSequenece.runAction();
	}
}
