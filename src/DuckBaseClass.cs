/*
 * Drives one animal from spawn to removal. createDuckMovement builds a timed walk to each way
 * point, then two delayed callbacks: duckReachedDestination, then destroyDuck. All of these
 * actions are created on a child holder object. Pausing and resuming toggle that holder's active
 * state, and destroying it drops its actions. A hit replaces the holder, spawns effect and text
 * prefabs, re-tags the animal and, after a delay, swaps the shader and fades the first child's
 * material until destroyDuck runs. Subclasses override the virtual hooks to free shared state and
 * return the animal to its pool.
 */
using UnityEngine;
using System.Collections;
using System;

public class DuckBaseClass : MonoBehaviour
{
    public enum eAnimalType
    {
        Deer,
        Beer,
        Sheep,
        Rhinoceros,
        Hippopotaus,
        Pig,
        Lion,
        Wolf,
        Elephant,
        Whale
    };
    

    /// <summary>
    /// Public reference set from outside; the movement here is built through the static
    /// CMoveTo.create, not through this field.
    /// </summary>
    public CMoveTo _ObjCMoveTo;

    public eAnimalType _emAnimalTyp;
   

    public Collider mDuckCollider;

    // Duck movement.
    public float mDuckMovementSpeed;
    /// <summary>
    /// True from the start of a walk until the first bullet lands; bulletHitTheDuck does nothing
    /// while it is false, so a second hit on a dying animal adds no effects.
    /// </summary>
    protected bool mIsDuckInMovement;
    protected Vector2[] mDuckMoveWavePoints;

    public GameObject _ParticalEfectCubePrefab;
    public GameObject _MovingPoinTxt;

    public GameObject _MovingDeerKilledTxt;
    /// <summary>
    /// Child object that owns every running action for this animal, and at most one exists at a
    /// time because each create is preceded by a destroy.
    /// </summary>
    protected GameObject mMovementActionObject;

    GameObject BlodEffectClon;

    GameObject PoinClone;

    /// <summary>
    /// Reset to 0 by NormalDuck.createMovement each time the animal is reused.
    /// </summary>
    public int LegHit = 0;

    /// <summary>
    /// Set by NormalDuck after the first hit; pause and resume use it to avoid forcing an animation
    /// onto a dead animal.
    /// </summary>
    public bool Die;

    public Shader _AfterKillShader;
    CAction[] arrMoveToWavePoints;
    // Use this for initialization
    void Start()
    {

    }

    protected void UpdateDuckMovement()
    {

    }

    /// <summary>
    /// Each leg lasts distance / target speed / 5. For example, 100 units at a speed of 4 gives 100
    /// / 4 / 5 = 5 seconds. The two extra slots at the end hold the arrival and removal callbacks.
    /// </summary>
    protected void createDuckMovement(Vector3[] duckMoveWavePoints)
    {
        mIsDuckInMovement = true;

        // Removing the old holder first discards any actions still running from a previous life of
        // a pooled animal.
        destroyMovementObject();
        createMovementObject();
        arrMoveToWavePoints = new CAction[duckMoveWavePoints.Length + 2];
        // Each distance is measured from the current position, and fromPoint is never advanced, so
        // later way points are timed from the start point as well.
        Vector3 fromPoint = transform.position;

        for (int cnt = 0; cnt < duckMoveWavePoints.Length; cnt++)
        {
            float distance = Vector3.Distance(fromPoint, duckMoveWavePoints[cnt]);
            float duration = distance / (LevelManager._instances._CurrentTargetSpeed);
            arrMoveToWavePoints[cnt] = CMoveTo.create(mMovementActionObject, gameObject, duckMoveWavePoints[cnt],duration/5);
           

        }
        arrMoveToWavePoints[duckMoveWavePoints.Length] = CCallFunc.createCallAfterDelay(mMovementActionObject,
            new CCallFunc.CallBack(duckReachedDestination), 0.2f);

        arrMoveToWavePoints[duckMoveWavePoints.Length + 1] = CCallFunc.createCallAfterDelay(mMovementActionObject,
            new CCallFunc.CallBack(destroyDuck), 0.2f);

        CSequence cSequence = CSequence.create(mMovementActionObject, arrMoveToWavePoints);
       
        cSequence.runAction();
      
    }

    public bool isRaycastHitTheDuck(Vector3 origin, Vector3 direction)
    {
        Ray ray = new Ray(origin, direction);
        RaycastHit hit = new RaycastHit();

        // Tests only this animal's own collider, up to 100 units from origin.
        return mDuckCollider.Raycast(ray, out hit, 100.0f);
    }

    protected virtual void duckReachedDestination()
    {

    }

    protected void destroyMovementObject()
    {
        if (mMovementActionObject != null)
        {
            DestroyObject(mMovementActionObject);
            mMovementActionObject = null;
        }
    }

    protected void createMovementObject()
    {
        mMovementActionObject = new GameObject();
        mMovementActionObject.name = "Movement Action";

        mMovementActionObject.transform.parent = transform;
    }

    protected virtual void destroyDuck()
    {
        destroyMovementObject();
       
    }

    public virtual void pauseDuckMovement()
    {
        // A live animal switches to the idle clip while frozen; a dead one only has its actions
        // stopped, so its death animation is left alone.
        if (mMovementActionObject != null && !Die)
        {
            mMovementActionObject.SetActive(false);
            GetComponent<Animation>().Play("Ideal");
        }
        else if ((mMovementActionObject != null && Die))
        {
            mMovementActionObject.SetActive(false);
        }
    }
    public virtual void MakeRunDeer()
    {
        if (mMovementActionObject != null)
        {
            GetComponent<Animation>().Play("Run");

            transform.GetComponent<Animation>()["Run"].speed = 2f;
        }
    }

    public virtual void resumeDuckMovement()
    {
        // A live animal resumes the level's current animation clip, not whatever clip it was
        // playing before the pause.
        if (mMovementActionObject != null && !Die)
        {
            mMovementActionObject.SetActive(true);
            GetComponent<Animation>().Play(LevelManager._instances._sCurrentAnimationType);
        }
        else if ((mMovementActionObject != null && Die))
        {
            mMovementActionObject.SetActive(true);

        }
    }

    public virtual void bulletHitTheDuck(int pShotType)
    {
        if (!mIsDuckInMovement)
        {
            return;
        }

        // The effect is placed where WeaponsManager last recorded a bullet hit, so that point must
        // be set before this call.
        BlodEffectClon = Instantiate(_ParticalEfectCubePrefab, WeaponsManager.mInstance.BullectHitPoint, Quaternion.identity) as GameObject;
        PoinClone = Instantiate(_MovingPoinTxt, new Vector3(0.5f, 0.5f, 1), Quaternion.identity) as GameObject;
        Instantiate(_MovingDeerKilledTxt, new Vector3(0.5f, 0.5f, 1), Quaternion.identity);
        
        // Replacing the holder stops the walk and the pending arrival and removal callbacks, so
        // only the fall and fade sequence below remains.
        destroyMovementObject();
        createMovementObject();

        mIsDuckInMovement = false;

            Invoke("SetDuckCount", 0.45f);

            // Change the tag to enable the raycast to kill the other ducks behind this duck.
            transform.tag = "Killed";


        // Action to slowly make the duck fall down
        CCallFunc fadeOut = CCallFunc.create(mMovementActionObject,
                                             new CCallFunc.CallBack(makeTheDuckFallDown));

        // Wait 3 seconds after the hit before makeTheDuckFallDown starts the fade.
        CDelayTime delayTimeForFadeOut = CDelayTime.create(mMovementActionObject, 3.0f);

        CSequence cSequence = CSequence.create(mMovementActionObject, delayTimeForFadeOut, fadeOut);

        cSequence.runAction();
    }

    private void SetDuckCount()
    {

        HudLayerItemsManager.Instance.NoOfDucksKilled++;
    }

    
    
    /// <summary>
    /// The swap to _AfterKillShader comes before the first fade step, because the alpha change
    /// below is applied under that shader.
    /// </summary>
    private void makeTheDuckFallDown()
    {
        destroyMovementObject();
        createMovementObject();

        
        transform.GetChild(0).GetComponent<Renderer>().material.shader = _AfterKillShader;
        mChangeRenderer();

       
    }
    void mChangeRenderer()
    {
        // Each call lowers alpha by 0.2, and a retry follows every 0.2 seconds. Starting from an
        // alpha of 1, five steps reach the threshold, which is about one second. At that point the
        // animal is removed and the blood effect is destroyed.
        transform.GetChild(0).GetComponent<Renderer>().material.color = new Color(transform.GetChild(0).GetComponent<Renderer>().material.color.r,
           transform.GetChild(0).GetComponent<Renderer>().material.color.g,
           transform.GetChild(0).GetComponent<Renderer>().material.color.b,
            transform.GetChild(0).GetComponent<Renderer>().material.color.a - 0.2f);

        if (transform.GetChild(0).GetComponent<Renderer>().material.color.a < 0.0001f)
        {
            destroyDuck();
            Destroy(BlodEffectClon);

            // A lion has extra materials at indexes 1 and 2; they are switched to the after-kill
            // shader and made fully transparent in one step once the main material has faded.
            if (_emAnimalTyp == eAnimalType.Lion)
            {
                transform.GetChild(0).GetComponent<Renderer>().materials[1].shader = _AfterKillShader;
                transform.GetChild(0).GetComponent<Renderer>().materials[2].shader = _AfterKillShader;

                transform.GetChild(0).GetComponent<Renderer>().materials[1].color = new Color(transform.GetChild(0).GetComponent<Renderer>().materials[1].color.r,
                   transform.GetChild(0).GetComponent<Renderer>().materials[1].color.g,
                   transform.GetChild(0).GetComponent<Renderer>().materials[1].color.b, 0);

                transform.GetChild(0).GetComponent<Renderer>().materials[2].color = new Color(transform.GetChild(0).GetComponent<Renderer>().materials[2].color.r,
                 transform.GetChild(0).GetComponent<Renderer>().materials[2].color.g,
                 transform.GetChild(0).GetComponent<Renderer>().materials[2].color.b, 0);

            }
       
        }
        else
            StartCoroutine(mChangeColor(0.2f));
    }

    IEnumerator mChangeColor(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        mChangeRenderer();
    }
}
