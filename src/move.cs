/*
 * Moves this object backwards at 1 unit per second while start.pos is 1.
 */
using UnityEngine;

[System.Serializable]
public class move : MonoBehaviour {

public void Start () {

	}

	public void Update () {
		if(start.pos==1) {
			this.transform.Translate(Vector3.back*Time.deltaTime*1);
		}
	}
}
