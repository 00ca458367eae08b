/*
 * Spawns animals from a pool and counts kills, and a full pool means the level is over. Start
 * builds ten inactive animals from the prefab list for the current environment and places one at
 * once. Update then releases more on a countdown until the level's animal count is reached. Each
 * spawn takes the first pooled animal, sets its layers to 9 and starts its walk. Each return
 * resets it, sets layer 15, may spawn a replacement, and loads the next level when all ten are
 * back. Pause and resume forward to every child animal and disable this component to stop
 * spawning.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class DucksManager : MonoBehaviour
{ public static DucksManager mInstance = null;

 public static DucksManager Instance
 {
     get { return DucksManager.mInstance; }
 }
    // Create delay.
    public float mCreateDucksDelay = 1.0f;
    /// <summary>
    /// Gap between later spawns. It is set in Start to 110 / (speed * (animal count + 1)); for
    /// example, a speed of 5 and 10 animals gives 110 / 55 = 2 seconds.
    /// </summary>
    private float mTimedelay = 5.0f;
    private bool mDucksManagerPaused;
    /// <summary>
    /// Countdown to the next spawn; it is reduced every frame in createDuck and reset to mTimedelay
    /// after each spawn.
    /// </summary>
    private float mCurrCreateDucksDelay;

    // Type of normal duck prefab.
    public GameObject[] ColllectionOfAnimalForEnv1;
    public GameObject[] ColllectionOfAnimalForEnv2;
    public GameObject[] ColllectionOfAnimalForEnv3;
    public GameObject[] ColllectionOfAnimalForEnv4;
    public GameObject mNormalDuckPrefab;

    /// <summary>
    /// Raised by NormalDuck on each hit and cleared when the level advances; returnNormalDuckToPool
    /// compares it with the level-up limit.
    /// </summary>
    public int mkilledDuck;
   
    public int mNumberOfDuckInCurrentLevel;

   
    public Texture2D[] DeerTexture;

    public Material[] DeerMaterials;

    public Material DeerMaterial;

   
    /// <summary>
    /// Lanes (0 to 5) currently taken by live animals; NormalDuck adds one on spawn and removes it
    /// on removal so two animals never share a lane.
    /// </summary>
    public HashSet<int> hDeerPresant = new HashSet<int>();

    public string str;

   
    // Normal duck pool.
    private GameObject mNormalDucksPool;
    public ArrayList mArrNormalDucksPool;

    void Start()
    {
        mTimedelay = (110 / (LevelManager._instances._CurrentTargetSpeed * (LevelManager._instances._CurrentNoOfDuck + 1)));
        Update_mCreateDucksDelay();
        // The instance must be set before the first spawn below, because NormalDuck.createMovement
        // reaches hDeerPresant through it.
        mInstance = this;

        createNormalDucksPool();
        // The first gap after the opening spawn uses mCreateDucksDelay, which is the target speed;
        // later gaps use mTimedelay.
        mCurrCreateDucksDelay = mCreateDucksDelay;
        CreateDuckFirstTime();
    }

    public void CreateDuckFirstTime()
    {
        // Resets the level's spawn count to one and places that animal immediately.
        mNumberOfDuckInCurrentLevel = 0;
        mNumberOfDuckInCurrentLevel++;
        createDuckNow();
    }

    public void DeerTextureControl()
    {

        print(WeaponsManager.mInstance.GunNoInWeaponsManager + " " + DeerTexture.Length);
        // Guns 1 and 2 get the first material and every other gun the second, applied to this
        // object's first child.
        if (WeaponsManager.mInstance.GunNoInWeaponsManager == 1 || WeaponsManager.mInstance.GunNoInWeaponsManager == 2)
        { transform.GetChild(0).GetComponent<Renderer>().material = DeerMaterials[0]; }
        else { transform.GetChild(0).GetComponent<Renderer>().material = DeerMaterials[1]; }

    }
    
    void Update()
    {
        // While fewer animals have been released than the level allows, the spawn countdown keeps
        // running.
        if (mNumberOfDuckInCurrentLevel < LevelManager._instances._CurrentNoOfDuck)
        {
            createDuck();
        }

        str = mArrNormalDucksPool.Count.ToString();
    }

    public void Update_mCreateDucksDelay()
    {
        mCreateDucksDelay = LevelManager._instances._CurrentTargetSpeed;
    }

    private void createDuckNow()
    {
        createNormalDuckFromPool();
        
    }
    
    private void createDuck()
    {
        
            mCurrCreateDucksDelay -= Time.deltaTime;

            if (mCurrCreateDucksDelay <= 0)
            {
                createNormalDuckFromPool();

                mCurrCreateDucksDelay = mTimedelay;
            mNumberOfDuckInCurrentLevel++;
            }
        
    }

    private void addNormalDuckToPool()
    {
        // The environment index is the negated screen-change count; only 0 to 3 pick a new prefab,
        // and any other value reuses the last one chosen.
        switch(-1*GameDirector.Instance._ScreenChangedCountForEnv)
        {
            case 0:
                mNormalDuckPrefab = ColllectionOfAnimalForEnv1[Random.Range(0, ColllectionOfAnimalForEnv1.Length)];
                break;
            case 1:
                mNormalDuckPrefab = ColllectionOfAnimalForEnv2[Random.Range(0, ColllectionOfAnimalForEnv2.Length)];
                break;
            case 2:
                 mNormalDuckPrefab = ColllectionOfAnimalForEnv3[Random.Range(0, ColllectionOfAnimalForEnv3.Length)];
                 break;
            case 3:
                 mNormalDuckPrefab = ColllectionOfAnimalForEnv4[Random.Range(0, ColllectionOfAnimalForEnv4.Length)];
                 break;
        }

        // New animals are parked at (0, 0, 30) under the pool object until they are spawned.
        GameObject normalDuck = Instantiate(mNormalDuckPrefab,
                                            Vector3.forward * 30,
                                            mNormalDuckPrefab.transform.rotation) as GameObject;

        normalDuck.transform.parent = mNormalDucksPool.transform;

        mArrNormalDucksPool.Add(normalDuck);
    }

    private void createNormalDucksPool()
    {
        mNormalDucksPool = new GameObject();
        mNormalDucksPool.name = "Normal Ducks Pool";

        mNormalDucksPool.transform.parent = this.transform;

        mArrNormalDucksPool = new ArrayList();

        // The pool starts with ten animals, and returnNormalDuckToPool treats a count of ten as
        // every animal being back.
        for (int index = 0; index < 10; index++)
        {
            addNormalDuckToPool();
        }
    }

    private void createNormalDuckFromPool()
    {
        if (mArrNormalDucksPool == null)
        {
            createNormalDucksPool();
        }

        // An empty pool is topped up with one new animal so a spawn never fails for lack of stock.
        if (mArrNormalDucksPool.Count == 0)
        {
            addNormalDuckToPool();
        }

        GameObject normalDuck = mArrNormalDucksPool[0] as GameObject;
        normalDuck.transform.GetChild(0).gameObject.GetComponent<Animation>().Play(LevelManager._instances._sCurrentAnimationType);
        // Layer 9 makes the animal active, and returnNormalDuckToPool sets layer 15 when it goes
        // back. The parent, its first child and that child's first child all change together.
        normalDuck.layer = 9;
        normalDuck.transform.GetChild(0).gameObject.layer = 9;
        normalDuck.transform.GetChild(0).GetChild(0).gameObject.layer = 9;
        // Starts the walk after the layers are set, and only then takes the animal off the list.
        normalDuck.GetComponentInChildren<NormalDuck>().createMovement();

       

        mArrNormalDucksPool.RemoveAt(0);
    }

    public void returnNormalDuckToPool(GameObject normalDuck)
    {
       

        // The animal goes to the end of the list, so spawns take the one that has waited longest.
        mArrNormalDucksPool.Add(normalDuck);

        normalDuck.transform.position = Vector3.forward * 30;
        normalDuck.transform.rotation = Quaternion.Euler(0f,0f,0f);
        normalDuck.layer = 15;
        normalDuck.transform.GetChild(0).gameObject.layer = 15;
        normalDuck.transform.GetChild(0).GetChild(0).gameObject.layer = 15;


        // A replacement is spawned at once while kills are below the level-up limit, on top of the
        // Update countdown.
        if (LevelManager._instances._currentLevelUpLimit > mkilledDuck)
        {
            createDuckNow();
           
        }

        // Ten pooled animals means none are in play; the kill count is cleared and the next level
        // is loaded.
        if (mArrNormalDucksPool.Count == 10)
        {
            mkilledDuck=0;
            GamePlayScene.mInstance.LoadNextLevel();
        }
    }

    public void pauseAllDuckMovements()
    {
        DuckBaseClass[] ducksInScene = gameObject.GetComponentsInChildren<DuckBaseClass>();

        foreach (DuckBaseClass duck in ducksInScene)
        {
            duck.pauseDuckMovement();
        }

        // Disabling this component halts Update, so no new animals spawn while paused.
        enabled = false;
    }

    public void resumeAllDuckMovements()
    {
        enabled = true;

        DuckBaseClass[] ducksInScene = gameObject.GetComponentsInChildren<DuckBaseClass>();

        foreach (DuckBaseClass duck in ducksInScene)
        {
            duck.resumeDuckMovement();
        }
    }

   public void StopAnimation()
    {
        GameObject normalDuck = mArrNormalDucksPool[0] as GameObject;
        normalDuck.transform.GetChild(0).gameObject.GetComponent<Animation>().Play("Ideal");
    }
}
