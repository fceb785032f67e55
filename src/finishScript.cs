/*
 * Records a flag in PlayerPrefs and switches scene, depending on which scene is loaded. Start
 * caches the scene name. Each Update that sees a recognised Gamelevel name writes 1 to that
 * level's PlayerPrefs key, saves, and loads levelMenu. Gamelevel8 instead loads mainMenu and
 * writes nothing. The name can equal only one of the distinct strings, so at most one branch runs
 * per frame. In a scene matching none of them, Update does nothing.
 */
using UnityEngine;

public class finishScript : MonoBehaviour {
	/// <summary>
	/// Read once in Start, so every later check uses the scene that was active when the component
	/// started.
	/// </summary>
	private string levelname;
	// Use this for initialization
	void Start () {
		levelname = Application.loadedLevelName;
	}
	
	// Update is called once per frame
	void Update () {
		if(levelname=="Gamelevel1")
		{
		// Save writes the flag to disk before the scene change, rather than leaving it for
		// PlayerPrefs' own save at quit.
		PlayerPrefs.SetInt("sahne2", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");
		}
		if(levelname=="Gamelevel2")
		{
		PlayerPrefs.SetInt("sahne3", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");
		}
		if(levelname=="Gamelevel3")
		{
		// Key numbers do not follow level numbers everywhere: Gamelevel3 through Gamelevel7 write
		// sahne5 through sahne9, and Gamelevel9 writes sahne4.
		PlayerPrefs.SetInt("sahne5", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel4")
		{
		PlayerPrefs.SetInt("sahne6", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel5")
		{
		PlayerPrefs.SetInt("sahne7", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel6")
		{
		PlayerPrefs.SetInt("sahne8", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel7")
		{
		PlayerPrefs.SetInt("sahne9", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel8")
		{
		Application.LoadLevel("mainMenu");
		}
		if(levelname=="Gamelevel9")
		{
		PlayerPrefs.SetInt("sahne4", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel10")
		{
		// From Gamelevel10 on, each level writes the key with its own number.
		PlayerPrefs.SetInt("sahne10", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel11")
		{
		PlayerPrefs.SetInt("sahne11", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel12")
		{
		PlayerPrefs.SetInt("sahne12", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel13")
		{
		PlayerPrefs.SetInt("sahne13", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel14")
		{
		PlayerPrefs.SetInt("sahne14", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel15")
		{
		PlayerPrefs.SetInt("sahne15", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel16")
		{
		PlayerPrefs.SetInt("sahne16", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel17")
		{
		PlayerPrefs.SetInt("sahne17", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
		if(levelname=="Gamelevel18")
		{
		PlayerPrefs.SetInt("sahne18", 1);
		PlayerPrefs.Save();
		Application.LoadLevel("levelMenu");	
		}
	}
}
