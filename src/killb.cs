/*
 * Destroys e two seconds after a trigger contact from "Bip01 Pelvis", or immediately whenever
 * start.pos is 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class killb : MonoBehaviour {
public GameObject e;

public void Start () {

	}
	
public IEnumerator OnTriggerEnter(Collider other){
		if(other.transform.name=="Bip01 Pelvis"){
		yield return new WaitForSeconds(2);
		Destroy(e);
		}
	}

	public void Update () {
		if(start.pos==0)
		Destroy(e);
	}
}
