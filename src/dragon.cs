/*
 * Moves this object forward at 2 units per second while start.pos is 1.
 */
using UnityEngine;

[System.Serializable]
public class dragon : MonoBehaviour {

public void Start () {

	}

	public void Update () {
		if(start.pos==1) {
			this.transform.Translate(Vector3.forward*Time.deltaTime*2);

		}
	}
}
