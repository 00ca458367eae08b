/*
 * Holds the inspector-filled list of environments and copies the chosen one's name and price into
 * the current fields. Both lookups take a 1-based index, so index 1 reads element 0.
 */
using UnityEngine;

[System.Serializable]
public class EnvornmentData
{
	public enum eAnimal{Deer,Tiger};
	public eAnimal _emAnimal;
	public string EnvornmentName;
	public int EnvornmentPrice;

}
public class EnvornmentManager : MonoBehaviour {

	/// <summary>
	/// Assigned in Start, so other scripts' Awake methods cannot rely on it yet.
	/// </summary>
	public static EnvornmentManager _instance;
	public string _CurrentEnvornmentName;
	public string _CurrentAnimal;
	public int _CurrentEnvornmentPrice;
	public EnvornmentData[] _EnvornmentData;
	
	void Start(){
		
		_instance = this;		
	}
    
	public void CurrentDataForEnvornment(int PIndex)
	{
        _CurrentEnvornmentName = _EnvornmentData[PIndex-1].EnvornmentName;
		_CurrentEnvornmentPrice = _EnvornmentData[PIndex-1].EnvornmentPrice;
	}
	public int GetEnvPricTable(int index)
	{
		return _EnvornmentData[index-1].EnvornmentPrice;
	}
}
