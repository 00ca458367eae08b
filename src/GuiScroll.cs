/*
 * Turns horizontal mouse drags into a paged slider that pages from 0 down to -(_TotalScreen - 1).
 * While the button is held, mouse X motion moves the object. At the first and last pages, only
 * motion back inward moves it. On release, the drag length decides whether to step one page, and
 * SetActiveMove starts a timed snap that Update plays out. Each page change is reported to
 * GameDirector and to the gun or environment slide of MainMenuItemsManager. A multi-touch cancels
 * the drag and snaps back.
 */
using UnityEngine;

public class GuiScroll : MonoBehaviour {


	[SerializeField]
	private Camera _Camera;

	[SerializeField]
	private float _TotalScreen;

	private bool mbIsMove;

	private float mfTimeCount;

	private Vector3 mvStartPos, mvEndPos;

	private int miCurScreen;

	private Transform mtTrans;

	[SerializeField]
	private float _Speed;

	private float mfSetSpeed;

	private float  mfDiff;

	private bool  mbIsMouseDown;

	private float  mfMaxDistance=0.05f;

	private MainMenuItemsManager mMainMenuObj;

	private EnvornmentSelection3DEffect mEnv3dEffect;

	private bool mbCallOnce;


	void Start ()
	{
		_Camera = Camera.main;

		mtTrans = transform;
		mvStartPos = mtTrans.position;
		mvEndPos = mvStartPos;

		// Depends on a spawned object under exactly this clone name; Update dereferences the
		// result every frame.
		mMainMenuObj = GameObject.Find ("MainMenuItemsManager(Clone)").GetComponent<MainMenuItemsManager> ();
	}

	/// <summary>
	/// Re-captures the current position as both snap endpoints without looking up the manager
	/// again.
	/// </summary>
	public void mStart ()
	{
		mtTrans = transform;
		mvStartPos = mtTrans.position;
		mvEndPos = mvStartPos;
	}

	void Update ()
	{
		// Returning here also freezes any snap that is in progress until the slider is allowed
		// again.
		if(!mMainMenuObj.mAllowSlider)
			return;
		
		if (Input.touchCount <= 1)
		{
			if (Input.GetMouseButtonDown (0))														  
			{
				if (!mbIsMouseDown)
				{
					mvStartPos.x = mtTrans.position.x;
					mbIsMouseDown = true;
				}

			}
			else if (Input.GetMouseButtonUp (0) && mbIsMouseDown)
			{
				mvEndPos.x = mtTrans.position.x;
				mfDiff = mvEndPos.x - mvStartPos.x;

				if (mfDiff > 0)
				{
					// Drags shorter than mfMaxDistance (0.05) change no page but still snap back
					// to the current slot.
					if (mfDiff >= mfMaxDistance)
					{

						// Dragging right moves toward page 0, which is the upper bound.
						if (miCurScreen + 1 <= 0)
						{
							PlayAudioSounds.Instance.playSound("Slider");
							miCurScreen += 1;
							if (mMainMenuObj._emSlider == MainMenuItemsManager.eSlider.Gun)
							{
								GameDirector.Instance._ScreenChangedCount = miCurScreen;
								mMainMenuObj.mSlide();
							}
							else
							{
								GameDirector.Instance._ScreenChangedCountForEnv = miCurScreen;
								mMainMenuObj.mSlideEnvornment();
							}
						}

					}
					SetActiveMove ();
				}
				else
				{
					if (mfDiff <= -mfMaxDistance)
					{

						// With _TotalScreen 3, pages are 0, -1 and -2, so -2 cannot step to -3.
						if (miCurScreen - 1 > -_TotalScreen)
						{
							PlayAudioSounds.Instance.playSound("Slider");
							miCurScreen -= 1;
							if (mMainMenuObj._emSlider == MainMenuItemsManager.eSlider.Gun)
							{
								GameDirector.Instance._ScreenChangedCount = miCurScreen;
								mMainMenuObj.mSlide();
							}
							else
							{
								GameDirector.Instance._ScreenChangedCountForEnv = miCurScreen;
								mMainMenuObj.mSlideEnvornment();
							}
						}

					}

					SetActiveMove ();
				}

				mbIsMouseDown = false;

			}
			else if (Input.GetMouseButton (0) && mbIsMouseDown)
			{
				// On page 0 only leftward motion (negative Mouse X) moves the strip, and on the
				// last page only rightward.
				if (miCurScreen == 0)
				{
					if (Input.GetAxis ("Mouse X") < 0)
					{
						mtTrans.Translate (Input.GetAxis ("Mouse X") * 0.005f, 0, 0);
						mbIsMove = false;
					}
				}
				else if (miCurScreen == -(_TotalScreen - 1))
				{
					if (Input.GetAxis ("Mouse X") > 0)
					{
						mtTrans.Translate (Input.GetAxis ("Mouse X") * 0.005f, 0, 0);
						mbIsMove = false;
					}
				}
				else
				{
					mbIsMove = false;
					mtTrans.Translate (Input.GetAxis ("Mouse X") * 0.005f, 0, 0);
				}
			}
			// Re-arms the one-time multi-touch snap for the next time two fingers touch.
			mbCallOnce=false;
		}
		else
		{
			if(!mbCallOnce)
			{
				mbCallOnce=true;
				// A fixed large difference makes the snap back fast (speed _Speed * 5).
				mfDiff = 5;
				SetActiveMove ();
				mbIsMouseDown = false;
				Debug.Log ("SetActiveMove1");
			}
		
		
		}

		if (mbIsMove)
		{
			mfTimeCount += (mfSetSpeed * Time.deltaTime);
			if (mfTimeCount >= 1)
			{
				mfTimeCount = 1;
				mbIsMove = false;
			}
			mtTrans.position = lerp (mvStartPos, mvEndPos, mfTimeCount);
		}
	}

	private void SetActiveMove ()
	{


		mvStartPos.x = mtTrans.position.x;
		// Slot spacing is 0.65 units, so page -2 targets x = -1.3.
		mvEndPos.x = miCurScreen * 0.65f;

		mbIsMove = true;
		mfTimeCount = 0;
		// Speed scales with drag length, so a 0.1 unit drag with _Speed 10 finishes in one second;
		// drags shorter than mfMaxDistance, a tap among them, snap back as one of mfMaxDistance.
		mfSetSpeed = _Speed * Mathf.Max (Mathf.Abs (mfDiff), mfMaxDistance);

	}

	/// <summary>
	/// Unclamped linear interpolation; Update caps pTime at 1.
	/// </summary>
	private Vector3 lerp (Vector3 pStart, Vector3 pEnd, float pTime)
	{
		return pStart + (pEnd - pStart) * pTime;
	}





}
