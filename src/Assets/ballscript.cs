/*
 * Reports the ball's collisions to the theschript on the runway object: a hit on a Kegel-tagged
 * object calls setPumpe, and touching an object named rinne sets hitrine.
 */
using System;
using UnityEngine;

[Serializable]
public class ballscript : MonoBehaviour
{
	public GameObject runway;

	public bool mobile;

	public bool firsttime;

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Kegel")
		{
			((theschript)runway.GetComponent(typeof(theschript))).setPumpe();
		}
		if (collision.gameObject.name == "rinne")
		{
			((theschript)runway.GetComponent(typeof(theschript))).hitrine = true;
		}
	}
}
