/*
 * Adds spawn placement, lane sharing, idle animations and scoring to the base animal.
 * createMovement resets the animal for reuse. It takes a free lane from DucksManager, picks a side
 * at random and walks across to the mirrored x position. A hit counts a kill and plays the death
 * clip before the base handling. Only the first hit awards coins. On removal the lane is released
 * and the root object returns to the pool.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class NormalDuck : DuckBaseClass
{
    public float mDuckCreateBoundXaxis;
    private geDeerHitType meDeerHitType;
    public Material[] DeerMaterials;
    public Shader _InisialShader;
    public float mDuckCreateBoundYaxis;

    public int _AnimalPrice = 30;

    public float[] mYxies;
    public int Ylevel;

    protected enum NormalDuckmovement
    {
        LeftToRight,
        RightToLeft
    }

    // Duck renderer
    public SkinnedMeshRenderer mDuckRenderer;

    public Camera _GamePlyCamera;

    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
        HudLayerItemsManager.Instance.NoOfCoinRemaining = GameDataManager._instances.GetTotalCoins();
        // The spawn x bound adds 250 to the allowed panning range and subtracts the world x of a
        // point near the screen's left edge, so animals start outside the visible area.
        mDuckCreateBoundXaxis = AccelerometerPanning.mInstance.mMovementAllowedInDirectionX + 250 - 1 * Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 100, 0, 0)).x;

        // Idle clips alternate: Down after 3 to 7 seconds, then Walk 5 seconds later, then Down
        // again after 3 to 5 seconds, until the animal dies.
        float delaytime = Random.Range(3.0f, 7.0f);
        Invoke("PlayJumpAnimation", delaytime);
    }

    void PlayJumpAnimation()
    {
        // Down is only played while the animal is alive and has a movement holder; otherwise it
        // falls back to Ideal and the cycle stops.
        if (!Die && mMovementActionObject!=null)
        {
            GetComponent<Animation>().Play("Down");
            (transform).GetComponent<Animation>()["Down"].speed = 2.0f;
            Invoke("PlayWalkAnimation", 5.0f);
        }
        else
        {
            GetComponent<Animation>().Play("Ideal");
            (transform).GetComponent<Animation>()["Ideal"].speed = 1.0f;
        }
           
    }

    void PlayWalkAnimation()
    {
        if (!Die)
        {
            GetComponent<Animation>().Play("Walk");
            (transform).GetComponent<Animation>()["Walk"].speed = 1.0f;
            float delaytime = Random.Range(3.0f, 5.0f);
            Invoke("PlayJumpAnimation", delaytime);
        }
        else
        {
            GetComponent<Animation>().Play("Ideal");
            (transform).GetComponent<Animation>()["Ideal"].speed = 1.0f;
        }
    }

    IEnumerator Create()
    {
        yield return new WaitForSeconds(1f);
        createMovement();
    }

    /// <summary>
    /// Draws a random lane from 0 to 5 and retries while HashSet.Add reports that lane already
    /// taken, so mYxies needs at least six entries.
    /// </summary>
    int mTakeFreeYlevel()
    {
        int ylevel = Random.Range(0, 6);
        if (DucksManager.mInstance.hDeerPresant.Add(ylevel))
        {
            return ylevel;
        }

        else
        {
            return mTakeFreeYlevel();
        }

       
    }

    public void createMovement()
    {
        // The spawn shader is restored because the fade before the last removal left the
        // after-kill shader on a reused animal.
        transform.GetChild(0).GetComponent<Renderer>().material.shader = _InisialShader;
        if (_emAnimalTyp == eAnimalType.Lion)
        {
            transform.GetChild(0).GetComponent<Renderer>().materials[1].shader = _InisialShader;
            transform.GetChild(0).GetComponent<Renderer>().materials[2].shader = _InisialShader;

        }

        // The Animals tag is what the rifle checks to count a hit; bulletHitTheDuck changes it to
        // Killed.
        transform.tag = "Animals";
        Die = false;
        LegHit = 0;
        float xAXis = mDuckCreateBoundXaxis;
        Ylevel = mTakeFreeYlevel();
        float yAxis = mYxies[Ylevel];
        transform.rotation = Quaternion.identity;
        transform.Rotate(Vector3.up * 90);

        // Draws 0 or 1 for a direction. LeftToRight negates the x bound and turns a further 180
        // degrees; for example, a bound of 300 starts at -300 and walks to 300.
        NormalDuckmovement movementOfDuck = (NormalDuckmovement)Random.Range(0, 2);

        if (movementOfDuck == NormalDuckmovement.LeftToRight)
        {
            xAXis = xAXis * (-1);
            transform.Rotate(Vector3.up * (-180));
        }

        // The mid coordinate is always -54, and the lane value is used as the last coordinate.
        Vector3 startPoint = new Vector3(xAXis, -54, yAxis);
        Vector3 endPoint = new Vector3(((-1.0f) * startPoint.x), startPoint.y, startPoint.z);

        transform.position = startPoint;

        Vector3[] wavePoints = new Vector3[1];
        wavePoints[0] = endPoint;

        createDuckMovement(wavePoints);
    }
    public override void bulletHitTheDuck(int pShotType)
    {


        // The kill count and tracker removal run before the base call, which itself does nothing
        // once the animal has stopped moving.
        DucksManager.mInstance.mkilledDuck++;
        OnScreenObjectTracker.Instance.removeTrackerFor(gameObject);

        GetComponent<Animation>().Play("Die");
        transform.GetComponent<Animation>()["Die"].speed = 1.5f;
        base.bulletHitTheDuck(pShotType);

        // Die guards the sound, price and coin award so they happen only once per life.
        if (!Die)
        {
            PlayAudioSounds.Instance.playSound(_emAnimalTyp + "");


            GameDirector.Instance._CurrentAnimalPrice = GetCurentPrice(pShotType);

            // Add the coins when duck is killed
            GameDataManager._instances.SetTotalCoins(GameDirector.Instance._CurrentAnimalPrice);


            Invoke("GetCoin", 0.45f);
            Die = true;
        }
    }

    /// <summary>
    /// pShotType is 0 for a head shot and 1 for a body shot. For example, environment 0 gives
    /// 30 + 1 * 10 = 40 for a body shot, and a head shot adds 40 / 2 to make 60.
    /// </summary>
    int GetCurentPrice(int pShotType)
    { int envNo = (-1 * GameDirector.Instance._ScreenChangedCountForEnv)+1;  
    
    int Price = 30 + envNo * 10;
        Price = Price + (Price * (1 - pShotType)) /2;

        return Price;
         
         
    }

    void GetCoin()
    {
        HudLayerItemsManager.Instance.NoOfCoinRemaining = GameDataManager._instances.GetTotalCoins();
    }

    protected override void destroyDuck()
    {
        // The lane is released before the return, because the return may spawn a replacement that
        // needs a free lane.
        DucksManager.mInstance.hDeerPresant.Remove(Ylevel);
        base.destroyDuck();
        // The pooled object is the parent of this component's transform, matching the root that
        // DucksManager instantiates and sets layers on.
        DucksManager.Instance.returnNormalDuckToPool(transform.parent.gameObject);

    }

    public void StopAnimation()
    {
        GetComponent<Animation>().Play("Ideal");
    }
}
