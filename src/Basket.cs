using System;
using UnityEngine;

[Serializable]
public class Basket : MonoBehaviour
{
	/// <summary>
	/// BallMove sends "Anim" to the object tagged "Basket" on every score.
	/// </summary>
	public virtual void Anim ()
	{
		animation.Play ();
	}
}
