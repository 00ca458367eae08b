/*
 * Copies one level's settings from the inspector table into the current fields. Each call picks a
 * random spawn point and a random target index, and names the deer animation "Walk" or "Run".
 */
using UnityEngine;

[System.Serializable]
public class Level
{
	public string _levelName;
	public GameObject[] _target;
	public float[] _targetCreationPoint ;
	public float[] _targetSpeed;
	public float _misHitLimit;
	public int _levelUpLimit;
	public int _NumberofDuck;
	public int _DuckCost;
	public enum eDeerAnymation{walk,run};
	public eDeerAnymation _currenDeerAnymation;
}
public class LevelManager : MonoBehaviour {

	public Level[] _level;
	public string _currentLevelName;
	public GameObject _currentTarget;
	public float _currentCreationPoint;
	public float _CurrentTargetSpeed;
	public float _currentmisHitLimit;
	public int _currentLevelUpLimit;
    public int _targetValue;
	
	public int _CurrentNoOfDuck;
	public int _CurrentDuckCost;
	
	public static LevelManager _instances;
	public int _iCurrentDeerAnimation;
	public string _sCurrentAnimationType;
	void Start(){

		// -1 is Unity's SleepTimeout.NeverSleep, which keeps the screen on.
		Screen.sleepTimeout = -1;
		_instances = this;
	}
	
	public void CurrentLevelData( int pIlevel)
	{
        Debug.Log("CurrentLevelData_" + pIlevel);
		// Levels are 1-based; 0 or below leaves the previous values in place.
		if(pIlevel <= 0)
		{
			return;
		}
		
		pIlevel--;
		_currentLevelName = _level[pIlevel]._levelName;
		// Random.Range on ints excludes the maximum, so with three creation points the index is 0,
		// 1 or 2. The point and target arrays must not be empty, or the lookup fails.
		_currentCreationPoint = _level[pIlevel]._targetCreationPoint 
								[
									Random.Range(0, _level[pIlevel]._targetCreationPoint.Length)
								];
		_targetValue = Random.Range(0, _level[pIlevel]._target.Length);
		// Only the first entry of the speed array is read.
		_CurrentTargetSpeed = _level[pIlevel]._targetSpeed[0];
		_currentmisHitLimit = _level[pIlevel]._misHitLimit;
		_currentLevelUpLimit = _level[pIlevel]._levelUpLimit;
		_CurrentNoOfDuck = _level[pIlevel]._NumberofDuck;
		_CurrentDuckCost = _level[pIlevel]._DuckCost;
		switch(_level[pIlevel]._currenDeerAnymation)
		{
			case Level.eDeerAnymation.walk : _sCurrentAnimationType = "Walk";break;
			case Level.eDeerAnymation.run : _sCurrentAnimationType = "Run"; break;
		}
	}
}
