/*
 * Moves this object backwards at 2.5 units per second while start.pos is 1.
 */
using UnityEngine;

[System.Serializable]
public class dino : MonoBehaviour {

public void Start () {

	}

	public void Update () {
		if(start.pos==1) {
			this.transform.Translate(Vector3.forward*Time.deltaTime*(-2.5f));
		}
	}
}
