/*
 * Switches the TextMesh font's material between red and yellow about once a second, drawing at
 * order 2 on the "Time" layer.
 */
using UnityEngine;

public class TimeScript : MonoBehaviour {
	
	
	private bool flag;
	private float rate;
	public TimeScript () {
		rate = 1;
        }
	private TextMesh t;

	public void Start()
	{
		renderer.sortingLayerName = "Time";
		renderer.sortingOrder = 2;
	}
	
	public void Update () {
		t = transform.GetComponent <TextMesh>();
		// rate starts at 1 and rises by 1 per switch. After a stall, it catches up by one switch
		// per frame.
		if (Time.time > rate) {
			if (flag) {
				t.font.material.color = Color.yellow;
				flag = false;
			} else {
				t.font.material.color = Color.red;
				flag = true;
			}
			rate += 1;
		}
		t.text = "This is a 3D text changing colors!";
	}
}
