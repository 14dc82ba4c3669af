/*
 * While start.pos is 1, spawns terrain pieces 400 units apart along z, one at a time, while tn
 * shows none alive; killerrain decrements tn.
 */
using UnityEngine;

[System.Serializable]
public class mult : MonoBehaviour
{
	public Transform terrain;
	[System.NonSerialized]
	public static bool f;
	public Transform t;
	public Transform t2;
	public Transform t3;
	public bool once;
	[System.NonSerialized]
	public static int tn;
	public int tgap;
	
	public virtual void Start()
	{
		once=true;
	}
	
	public virtual void Update()
	{
		if(start.pos==0 && once)
		{
			t2.active=false;
			t3.active=false;
			terrain = t2;
			terrain.active=true;
			tgap=400;
			tn=0;
			once=false;
			f=true;
			terrain.active=true;
		}
			if(tn<1 && start.pos==1)
		{
			once=true;
			// Rolls below 25 copy t2; rolls of 25 to 39 copy t3 only if f is still true, so two t3
			// pieces never follow each other, and otherwise the roll repeats next frame.
			int j=Random.Range(0,40);
			if(j<25)
			{
			f=true;
			t= (Transform)Instantiate(t2, new Vector3(t2.transform.position.x, t2.transform.position.y, tgap), Quaternion.Euler (0, 0, 0));
			t.active=true;
			tgap+=400;
			tn++;
			}
			else if(j<40 && f)
			{
			f=false;
			t= (Transform)Instantiate(t3, new Vector3(t3.transform.position.x, t3.transform.position.y, tgap), Quaternion.Euler (0, 0, 0));
			t.active=true;
			tgap+=400;
			tn++;
			}
			
		}
	}
}
