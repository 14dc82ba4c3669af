/*
 * On the first touch, swaps from the cutscene object to the player object; once keeps this to a
 * single time.
 */
using UnityEngine;

[System.Serializable]
public class initial : MonoBehaviour {
public Transform player;
public Transform cut;

public bool once;

public void Start () {
	once=true;
	}

	public void Update () {
		if(Input.touchCount>0 &&once) {
		cut.active=false;
		player.active=true;
				once=false;

		}
	}
}
