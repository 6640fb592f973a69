using System;
using UnityEngine;

[Serializable]
public class Texturess : MonoBehaviour
{
	/// <summary>
	/// The field is static and shared by every instance, and OnGUI sets it back to 5 after each
	/// draw.
	/// </summary>
	[NonSerialized]
	public static int guiDepth = 5;
	public Texture Basket;

	float native_width;
	float native_height;
	public float resX;
	public float resY;

	/// <summary>
	/// The scale factors are read once, from the screen size when the object starts, against a
	/// 1280x800 base.
	/// </summary>
	public virtual void Start () {
		native_width = 1280;
		native_height = 800;
		resX = Screen.width/native_width;
		resY = Screen.height/native_height;
	}
     
    public virtual void OnGUI () {
        GUI.depth = guiDepth;
		
        GUI.DrawTexture(new Rect(100,90,70,50),Basket);
		guiDepth = 5;
    }

	public virtual void Update () {	

	}


	/// <summary>
	/// Main only sets the GUI matrix when something calls it.
	/// </summary>
	public virtual void Main () {

		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (resX, resY, 1)); 
	}
}
