/*
 * Configures and fires the second gun. Start registers gun number 2, loads that gun's stats and
 * seeds its saved bullet counters once. Each shot casts a ray from the weapon camera. An
 * animal-tagged hit is reported with a head or body shot type, and anything else counts as a miss.
 * The result of a miss chooses between the normal and revive firing paths. The weapon then plays a
 * short scale-up and scale-down before it is enabled again.
 */
using UnityEngine;

public class MauserRifle : WeaponBaseClass
{
    public static int WeaponBestKill
    {
        // Stored in player prefs, so the best kill persists between sessions.
        set { PlayerPrefs.SetInt("MauserRifle_BestKill", value); }
        get { return PlayerPrefs.GetInt("MauserRifle_BestKill"); }
    }

    private float mScaleUpRatio = 1.5f;
    private float mAnimateDuration = 0.15f;

    void Start()
    {
        GunNo = 2;
        WeaponsManager.mInstance.GunNoInWeaponsManager = GunNo;
        GunLevels._instances.CurrentLevelData(2);
        mNoOfBulletsInCatridge = GunLevels._instances._currentNumberOfBullet;
        mReloadTimeForTheGun = GunLevels._instances._CurrentGunReloadingTime;

        // An odd SniperCtr value divides the camera panning speed by 5.
        if (PlayerPrefs.GetInt("SniperCtr") % 2 == 0) { mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement; }
        else { mPanningSpeedForTheCamera = GunLevels._instances._currentGunMovement / 5; }
        mReloadSoundName = "Gun2Reload";
        HudLayerItemsManager.mInstance.FiringFrequncy = GunLevels._instances._CurrenFireingFrequncy;
        // These counters are seeded only on the first run, while InitializeGun2 is still 0; later
        // runs keep the saved values.
        if (PlayerPrefs.GetInt("InitializeGun2") == 0)
        {
            PlayerPrefs.SetInt("FiredBullet2", 0);
            PlayerPrefs.SetInt("TotalNoOfBullentInGun2", GunLevels._instances._CurrentTotalNoOfMagazine);
            PlayerPrefs.SetInt("InitializeGun2", 1);
        }

        // Key names that the base class uses to read and write this gun's bullet counts.
        stotalNoOfBullent = "TotalNoOfBullentInGun2";
        sFiredBullet = "FiredBullet2";
        GameDataManager._instances.SetNoOfMagazine_2(1);
        init();
    }

    public override void ReloadGunAfterRevive()
    {
        base.ReloadGunAfterRevive();
    }

    public override void fireTheWeapon()
    {
       int _Revive = 0;
       // Nothing happens with an empty cartridge or an inactive weapon, so no sound plays and no
       // bullet is spent.
       if (mBulletsRemainingInCatridge == 0 || !mIsWeaponActive)
       {
           return;
       }

        PlayAudioSounds.Instance.playSound("Gun1Fire");

        RaycastHit hit = new RaycastHit();
      
        Ray ray = new Ray(WeaponsManager.Instance.mWeaponCamera.transform.position, WeaponsManager.Instance.mWeaponCamera.transform.forward);
        // Draws the shot ray, 1000 units long, for 500 seconds in the editor view only.
        Debug.DrawLine(ray.origin, ray.origin + ray.direction * 1000.0f, Color.black, 500.0f);

        if (Physics.Raycast(ray, out hit))
        {

          //  Assuime Hit Legg
            int shotType = 1;
            
            // The tag is checked on the animal node found from the hit, while the head test below
            // uses the exact collider that was hit.
            Transform animalTransform = GetAnimalNode(hit.transform);
            if (animalTransform.tag == "Animals")
            {
                if (hit.collider.tag == "Head")
                {
                    GameDirector.Instance._TotalHeadShoot++;
                    shotType = 0;
                }
              
                // The hit type passed is always BodyShot; whether it was a head shot travels only
                // in shotType (0 head, 1 body).
                WeaponsManager.Instance.weaponFired(geDeerHitType.BodyShot, hit.point, animalTransform.GetComponent<DuckBaseClass>(),shotType);

                HudLayerItemsManager.mInstance.Kill(shotType);
            }
            else
            {
                WeaponsManager.mInstance.v3BulletHitPoint = hit.point;
                // A hit on scenery records the point for effects and is treated as a miss; a
                // nonzero result switches firing to the revive path below.
                _Revive = WeaponsManager.mInstance.BulletMisedTheDuck();
            }

        }
        else
        {
           _Revive = WeaponsManager.mInstance.BulletMisedTheDuck();
        }

        if(_Revive==0)
        base.fireTheWeapon();
        else
        {
            base.fireTheWeaponAtReviveTym();
        }
       
    }

    protected override void animateTheWeapon()
    {
        base.animateTheWeapon();

        // The weapon stays disabled until the final callback of the sequence, which blocks firing
        // during the animation.
        disableTheWeapon();
        CommonData.removeAllActionsFrom(gameObject);

        // The scale is read after earlier actions are cleared, so the size it returns to is the
        // current one. For example, 2 grows to 3 over 0.075 seconds, then shrinks back to 2.
        float fCurrWeaponScale = transform.localScale.x;

        CScaleTo cScaleUp = CScaleTo.create(gameObject, gameObject,
                                                    Vector2.one * mScaleUpRatio * fCurrWeaponScale,
                                                    mAnimateDuration / 2);

        CScaleTo cScaleDown = CScaleTo.create(gameObject, gameObject,
                                                      Vector2.one * fCurrWeaponScale,
                                                      mAnimateDuration / 2);

        CCallFunc cEnable = CCallFunc.create(gameObject,
                                             new CCallFunc.CallBack(enableTheWeapon));

        CSequence.create(gameObject, cScaleUp, cScaleDown, cEnable).runAction();
    }

   
}
