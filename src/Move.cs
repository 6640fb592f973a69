/*
 * An empty component whose Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Move : MonoBehaviour
{
	public virtual void Start () {

	}

	public virtual void Update () {

	}
}
