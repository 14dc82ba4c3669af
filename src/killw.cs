/*
 * Removes this object once it falls behind the player, updating the lane counter in obstacle.
 */
using UnityEngine;

[System.Serializable]
public class killw : MonoBehaviour {
public Transform player;

public void Start () {

	}

	public void Update () {
	// The object stays while start.pos is not 0 and it is within 5 units behind the player, e.g.
	// player z 20 keeps z 15 but removes z 14; when start.pos is 0 it is always removed.
	if(start.pos!=0)
	if(this.transform.position. z+5 >=player.transform.position. z)
		return;
		if(this.transform.position.x==3.5f)
		obstacle.wr--;
		else if(this.transform.position.x==-3.5f)
		obstacle.wl--;
		else
		obstacle.wn--;
		Destroy(this.gameObject);
		
	}
}
