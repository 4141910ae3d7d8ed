/*
 * Holds one object reference, connectedObject, for the cleaner; it has no behaviour of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class cleanerscript : MonoBehaviour
{
	public GameObject connectedObject;
}
