/*
 * Spawns e and e1 at this object's position half a second after it starts, using Start as a
 * coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hell : MonoBehaviour {
public Transform e;
public Transform e1;

public IEnumerator Start () {
	yield return new WaitForSeconds(0.5f);
	Instantiate(		e, 	this.transform.position,  Quaternion.Euler(0,0,0));
	Instantiate(e1, 	this.transform.position,  Quaternion.Euler(0,0,0));

	}

	public void Update () {

	}
}
