/*
 * Seeds two saved settings on first run and switches on the GameObject for the saved level.
 * ZoomButtonClick cycles the saved ZoomValue through 1, 2, 3 and back to 1.
 */
using UnityEngine;

public class UIManager : MonoBehaviour {
    public GameObject[] Level;
	// Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("ZoomValue", 0) == 0)
        {
            PlayerPrefs.SetInt("ZoomValue", 1);
            Debug.Log("PlayerPrefs : " + PlayerPrefs.GetInt("ZoomValue"));
        }
        // Level is 1-based, so level 1 turns on Level[0]. It is seeded to 1 on first run too.
        if (PlayerPrefs.GetInt("Level", 0) == 0)
        {
            PlayerPrefs.SetInt("Level", 1);
        }
        // Level must lie between 1 and Level.Length; for example, a saved Level of 4 needs at
        // least four entries.
        Level[PlayerPrefs.GetInt("Level") - 1].SetActive(true);
    }
	void Update () {
	}
    public void ZoomButtonClick()
    {
        // A missing key reads as 1 here; a stored value outside 1 to 3 matches no branch and stays
        // unchanged.
        if (PlayerPrefs.GetInt("ZoomValue", 1) == 1)
        {
            PlayerPrefs.SetInt("ZoomValue", 2);
            Debug.Log("PlayerPrefs : " + PlayerPrefs.GetInt("ZoomValue"));
        }
        else if (PlayerPrefs.GetInt("ZoomValue") == 2)
        {
            Debug.Log("PlayerPrefs : " + PlayerPrefs.GetInt("ZoomValue"));
            PlayerPrefs.SetInt("ZoomValue", 3);
        }
        else if (PlayerPrefs.GetInt("ZoomValue") == 3)
        {
            Debug.Log("PlayerPrefs : " + PlayerPrefs.GetInt("ZoomValue"));
            PlayerPrefs.SetInt("ZoomValue", 1);
        }
    }
}
