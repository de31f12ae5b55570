/*
 * Carries a hit's power and the GameObject that fired it.
 */
using UnityEngine;

public class LSHit {
	public float power;
	public GameObject owner;
}
