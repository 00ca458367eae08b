/*
 * Controls one gameplay scene. It loads level data on start and advances levels when DucksManager
 * asks. It pauses and resumes the panning, overlay, HUD, trackers and animals together. It also
 * routes the back key and pop-ups. A static instance lets other components reach it.
 */
using UnityEngine;

public class GamePlayScene : SceneBase
{
    public DucksManager mDucksManager;
    public WeaponsManager mWeaponsManager;
    public AlphaLayerHandler mPopUpAlphaLayer;

    public AccelerometerPanning mAccelerometerHandler;

    public int GameOverLimit;

    public int mLevelNumber = 1;

    public static GamePlayScene mInstance = null;

    public int iNextSceenToLoad;

    public int iReviveNo = 1;

    public static GamePlayScene Instance
    {
        get { return mInstance; }
    }
    // Use this for initialization
    void Start()
    {

        mInstance = this;
        // Head-shot count is cleared each time this scene starts.
        GameDirector.Instance._TotalHeadShoot = 0;

        LevelManager._instances.CurrentLevelData(mLevelNumber);
        iReviveNo = 1;
    }

    // Update is called once per frame
    void Update()
    {
        androidKeysDown();
    }


    public void LoadNextLevel()
    {
        // Increments the level before loading its data; the spawn delay and first spawn then read
        // that new data.
        LevelManager._instances.CurrentLevelData(mLevelNumber += 1);
        DucksManager.mInstance.Update_mCreateDucksDelay();
        DucksManager.mInstance.CreateDuckFirstTime();
    }

    public override void sceneLoadComplete()
    {
        base.sceneLoadComplete();

       


        mAccelerometerHandler.startPanning();

    }

    public override void pauseTheScene()
    {
        base.pauseTheScene();

        mAccelerometerHandler.enabled = false;
        // Pausing turns off accelerometer panning and fades the overlay in, then hides the HUD and
        // trackers if they exist, and freezes all animals; resumeTheScene undoes each of these.
        mPopUpAlphaLayer.fadeInAlphaLayer(0.5f, 0.9f);

        if (HudLayerItemsManager.Instance != null)
        {
            HudLayerItemsManager.Instance.disableHudItemsManager();
        }

        if (OnScreenObjectTracker.Instance != null)
        {
            OnScreenObjectTracker.Instance.hideAllTrackers();
        }

        mDucksManager.pauseAllDuckMovements();
    }

    public override void resumeTheScene()
    {
        base.resumeTheScene();

        mAccelerometerHandler.enabled = true;
        mPopUpAlphaLayer.fadeOutAlphaLayer(0.5f);

        if (HudLayerItemsManager.Instance != null)
        {
            HudLayerItemsManager.Instance.enableHudItemsManager();
        }

        if (OnScreenObjectTracker.Instance != null)
        {
            OnScreenObjectTracker.Instance.showAllTrackers();
        }

        mDucksManager.resumeAllDuckMovements();
    }

    public override void destroyScene()
    {
        base.destroyScene();

        mAccelerometerHandler.pausePanning();
    }

    public void gameOver()
    {
        // The overlay fades to 0.5 here, lighter than the 0.9 used when pausing.
        mPopUpAlphaLayer.fadeInAlphaLayer(0.5f, 0.5f);
        PopUpScreenManager.Instance.loadGameOverPopUp();
    }

    public void Revive()
    {
        PopUpScreenManager.Instance.loadGameRevivePopUp();
    }

    private void externalCallDone(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        switch(reqType)
        {
            case eEXTERNAL_REQ_TYPE.RateApplication:
            {
                // A reported rating marks rating as done; any other status resets the stored
                // prompt count to 0.
                if (receivedStatus == "true")
                {
                    PlayerPrefs.SetInt("IsRateItDone", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("RateItCount", 0);
                }
            }
            break;
 
        }
    }


    protected override void backKeySelected()
    {
        // While paused the back key goes to the open pop-up; otherwise it opens the pause menu.
        if (isScenePaused)
        {
            if (PopUpScreenManager.Instance != null)
            {
                PopUpScreenManager.Instance.backSelected();
            }
        }
        else
        {
            if (HudLayerItemsManager.Instance != null)
            {
                HudLayerItemsManager.Instance.pauseSelected();
            }
        }
    }
}
