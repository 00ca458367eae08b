/*
 * Copies the stats of a chosen gun level from the inspector table into flat current fields. It
 * turns the zoom enum into a name and a multiplier, and converts the saved acceleration setting
 * into the gun's movement speed.
 */
using UnityEngine;

[System.Serializable]
public class GunLevelManager
{
	public string _GunName;
	public int NumberOfBullet;
	public float GunReloadingTime;
	public float FireingFrequncy;
	public int TotalNoOfMagazine;
	public int MagazinePrice;
	public int GunPrice;
	public enum eZoomType{OneX,twoX,FourX};
	public eZoomType _currenZoomType;
}
public class GunLevels : MonoBehaviour {

	public GunLevelManager[] _level;
	public string _currentGunName;
	public float _currentGunMovement;
	public int _currentNumberOfBullet;
	public int _CurrentMagazinePrice;
	public int _CurrentGunPrice;
	public float _CurrentGunReloadingTime;
	public float _CurrenFireingFrequncy;
	public string _sCurrentZoomType;
	public int _iCurrentZoomType;
	public int _CurrentTotalNoOfMagazine;

	public static GunLevels _instances;
	
	void Start(){

		_instances = this;
	}
	
	public void CurrentLevelData( int pIlevel)
	{
		// Levels are 1-based; 0 or a negative level returns early and keeps the previous values.
		if(pIlevel <= 0)
		{
			return;
		}
		
		pIlevel--;
		_currentGunName = _level[pIlevel]._GunName;
		_currentNumberOfBullet = _level[pIlevel].NumberOfBullet;
		_CurrentGunReloadingTime = _level[pIlevel].GunReloadingTime;
		_CurrenFireingFrequncy = _level[pIlevel].FireingFrequncy;
		_CurrentMagazinePrice = _level[pIlevel].MagazinePrice;
		_CurrentGunPrice = _level[pIlevel].GunPrice;
        SetAccrationSpeed();
		_CurrentTotalNoOfMagazine = _level[pIlevel].TotalNoOfMagazine;
        switch(_level[pIlevel]._currenZoomType)
		{
			// The zoom multiplier is 1, 2 or 4, matching the enum member.
			case GunLevelManager.eZoomType.OneX : _sCurrentZoomType = "OneX"; _iCurrentZoomType = 1; break;
			case GunLevelManager.eZoomType.twoX : _sCurrentZoomType = "TwoX"; _iCurrentZoomType = 2; break;
			case GunLevelManager.eZoomType.FourX : _sCurrentZoomType = "FourX"; _iCurrentZoomType = 4; break;
		}
	}
	
	public void SetAccrationSpeed()
	{
		// Reads the stored acceleration bar position from GameDataManager, so that instance must
		// already exist; a stored 0.4 gives 0.4 * 250 = 100.
		_currentGunMovement = GameDataManager._instances.GetAccelerationBar()*250;
	}

	public int MagazinePricTable(int index)
	{
		// This lookup is 0-based, unlike GunPricTable below, which subtracts one.
		return _level[index].MagazinePrice;
	}
	public int GunPricTable(int index)
	{
		return _level[index-1].GunPrice;
	}
}
