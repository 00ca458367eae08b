using UnityEngine;

/// <summary>
/// Pans the weapon camera along x by the tilt, or by the HUD's joystick when SniperCtr is odd,
/// within plus or minus mMovementAllowedInDirectionX.
/// </summary>
public class AccelerometerPanning : MonoBehaviour {

	public static AccelerometerPanning mInstance;
	public float mMovementSpeed;
	public float mMovementAllowedInDirectionX;
	private bool mIsPanning;

	void Awake()
	{
		mInstance = this;
	}

	public void startPanning()
	{
		mIsPanning = true;
	}

	public void pausePanning()
	{
		mIsPanning = false;
	}

	void Update()
	{
		if(!mIsPanning)
			return;
		float control = Input.acceleration.x;
		if(PlayerPrefs.GetInt("SniperCtr") % 2 == 1)
			control = HudLayerItemsManager.Instance._movingJoyStick.getValue();
		Vector3 position = transform.position;
		position.x = Mathf.Clamp(position.x + control * mMovementSpeed * Time.deltaTime, -mMovementAllowedInDirectionX, mMovementAllowedInDirectionX);
		transform.position = position;
	}
}
