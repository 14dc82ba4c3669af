/*
 * Escape quits when start.pos is 0; otherwise it resets start.pos and start.npos to 0.
 */
using UnityEngine;

[System.Serializable]
public class backButton : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if ( Input.GetKeyDown( KeyCode.Escape ) )
		{
			if(start.pos==0)
				Application.Quit();
			else
			{
				start.npos=0;
				start.pos=0;
			}
		}
	}
}
