using UnityEngine;

/// <summary>
/// Holds the values that the scenes hand on to each other. One instance lives for the whole run
/// and survives level loads.
/// </summary>
public class GameManager : MonoBehaviour {

	static GameManager instance;

	public int Selectionnumber;
	public int Counter;
	public int Counter1;
	public int DragNum;
	public int LeftCount;
	public int NumberNum;
	public int SortCount;
	public int SugarCount;
	public int FloorCount;
	public int PowderCount;
	public int ColourCount;
	public int EggCount;
	public int MilkCount;
	public bool exit;

	public static GameManager Instance {
		get {
			if (!instance) {
				instance = new GameObject ("GameManager").AddComponent<GameManager> ();
				DontDestroyOnLoad (instance.gameObject);
			}
			return instance;
		}
	}
}
