/*
 * Places this renderer on the "Time" sorting layer at order 1 once, at start.
 */
using UnityEngine;

public class RenderOrder : MonoBehaviour {
	public void Start()
	{
		renderer.sortingLayerName = "Time";
		renderer.sortingOrder = 1;
	}

	public void Update()
	{
	}
}
