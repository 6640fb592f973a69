/*
 * Makes a ball that the player clicks, drags across a fixed plane and flicks upward to throw, with
 * Unity physics doing the flight. OnMouseDown arms the drag. Update moves the held ball through
 * GetWorldPositionOnPlane, and an upward release starts addForce. addForce blocks new input until
 * Update sees the ball pass behind the rest spot and resets it. HoopBack contact and the "Hitt"
 * trigger feed ScoreUpdate through the shared bonus flag.
 */
using UnityEngine;
using System;
using System.Collections;
[System.Serializable]
public class BallMove : MonoBehaviour
{
	private Ray ray;

	private Vector3 startp;

	private Vector3 endp;

	private Vector3 force;

	private RaycastHit hit;

	private float posy = 1.5f;

	private float posz = 1.2f;

	public TextMesh ScoreText;

	private int count;

	private float length;

	private Vector3 length1;

	private bool SW;

	private Vector3 final1;

	private float startpos;

	private float endpos;

	private Vector3 temp;

	private bool isSwipe;

	private bool ballHit;

	private float startTime;

	private float endTime;

	/// <summary>
	/// Set true at each throw. HoopBack contact clears it, so that throw scores 2 instead of 3.
	/// </summary>
	private bool bonus = true;

	/// <summary>
	/// False from the throw until Update's reset, which blocks drags while the ball is in flight.
	/// </summary>
	private bool ready = true;

	private bool midFTrig;

	private GameObject basket;

	public AudioClip basketSound;

	public AudioClip wallSound;

	public virtual void Start()
	{
		rigidbody.isKinematic = true;
		basket = GameObject.FindWithTag("Basket");
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "HoopBack")
		{
			if (PlayerPrefs.GetInt("soundOff") == 0) audio.PlayOneShot(wallSound, 1);
			bonus = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Hitt")
		{
			ScoreUpdate();
			Debug.Log("Score!!");
			basket.SendMessage("Anim");
			if (PlayerPrefs.GetInt("soundOff") == 0) audio.PlayOneShot(basketSound, 1);
		}
	}

	public virtual void Update()
	{
		// Nothing runs while the game is paused with a zero timeScale.
		if (Time.timeScale != 0)
		{
			if (ballHit && ready)
			{
				if (Input.GetMouseButtonDown(0))
				{
					startpos = Input.mousePosition.y;
					rigidbody.useGravity = false;
					startTime = Time.time;
					midFTrig = false;
				}
				if (Input.GetMouseButton(0))
				{
					rigidbody.freezeRotation = true;
					isSwipe = false;
					rigidbody.isKinematic = false;
					temp = Input.mousePosition;
					transform.position = GetWorldPositionOnPlane(temp);
				}
				if (Input.GetMouseButtonUp(0) && !midFTrig)
				{
					endpos = Input.mousePosition.y;
					length = endpos - startpos;
					endTime = Time.time;
					Debug.Log("Time : " + (endTime - startTime));
					// Example: a release 0.1 s after the press and 40 px higher throws the ball. A
					// downward release, or one within 0.03 s, does nothing.
					if (endTime - startTime > 0.03f && endpos - startpos > 0) StartCoroutine(addForce());
				}
			}
			// Outside a throw the ball is kept in this box. Dragged points sit at z = -3, so the z
			// clamp lifts them to -2.490666.
			if (!isSwipe)
			{
				Vector3 pos = transform.position;
				pos.x = Mathf.Clamp(pos.x, 0.3496061f, 1.8755f);
				pos.y = Mathf.Clamp(pos.y, -2.715f, 5f);
				pos.z = Mathf.Clamp(pos.z, -2.490666f, 50f);
				transform.position = pos;
			}
			// The threshold lies just below the clamp minimum, so only a thrown ball can cross it.
			if (transform.position.z < -2.495666f && isSwipe)
			{
				Vector3 resetPos = transform.position;
				resetPos.y = -2.70898f;
				transform.position = resetPos;
				rigidbody.useGravity = false;
				isSwipe = false;
				ballHit = false;
				rigidbody.velocity = Vector3.zero;
				if (rigidbody.angularVelocity != Vector3.zero) rigidbody.angularVelocity = Vector3.zero;
				rigidbody.isKinematic = true;
				ready = true;
			}
		}
	}

	public virtual IEnumerator addForce()
	{
		ready = false;
		bonus = true;
		isSwipe = true;
		ballHit = false;
		rigidbody.freezeRotation = false;
		// Swipes longer than 0.2 s get less lift (140 vs 180). The forward push is 120 in both
		// cases.
		if (endTime - startTime > 0.2f)
			rigidbody.AddForce(0, 140, 120);
		else
			rigidbody.AddForce(0, 180, 120);
		// Gravity stays off for the first 0.1 s after the push.
		yield return new WaitForSeconds(0.1f);
		rigidbody.useGravity = true;
	}

	public virtual Vector3 GetWorldPositionOnPlane(Vector3 screenPosition)
	{
		// The plane holds every point with z = -3, facing along +z.
		ray = Camera.main.ScreenPointToRay(screenPosition);
		Plane xy = new Plane(Vector3.forward, new Vector3(0, 0, -3));
		float distance;
		xy.Raycast(ray, out distance);
		return ray.GetPoint(distance);
	}

	public virtual void RePosition()
	{
		// Stops the ball at its rest spot. It leaves ready and isKinematic unchanged.
		ballHit = false;
		isSwipe = true;
		Vector3 pos = transform.position;
		pos.y = -2.70898f;
		pos.z = -2.490666f;
		transform.position = pos;
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
		rigidbody.useGravity = false;
	}

	public virtual void OnMouseDown()
	{
		Debug.Log("Clicked on ball");
		ballHit = true;
	}

	public virtual void ScoreUpdate()
	{
		if (!bonus)
			GameController.score += 2;
		else if (bonus) GameController.score += 3;
	}
}
