using UnityEngine;

/// <summary>
/// On-screen forward/reverse button. It toggles car.geri and swaps the style background between
/// ileri and geri.
/// </summary>
public class vites : MonoBehaviour {
	public Texture2D ileri;
	public Texture2D geri;
	public jCar car;
	public GUIStyle vitesstyle;
	// Use this for initialization
	void Start () {
		if (!car.geri)vitesstyle.normal.background=ileri;
	}
	
	void OnGUI () {
		// Layout uses a 480x320 reference screen scaled to the real one.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width/480f, Screen.height/320f, 1));//gui sizelari
		if (GUI.Button(new Rect(400,55,50,100),string.Empty,vitesstyle))//atanan style icerisindeki backgroundu degistiriyor
			//style butona atanmis olmasi lazim
		{
			if (!car.geri)
			{
				car.geri=true;
				vitesstyle.normal.background=geri;
				
			}
			else
			{
				car.geri=false;
				vitesstyle.normal.background=ileri;
			}
		}
	}
}
