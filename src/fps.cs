/*
 * Shows the frame rate in az, measured over windows of about m_refreshTime seconds.
 */
using UnityEngine;

[System.Serializable]
public class fps : MonoBehaviour
{
	public int m_frameCounter;
	public float m_timeCounter;
	public float m_lastFramerate;
	public float m_refreshTime;
	public string apiv;
	public TextMesh az;

	public virtual void Start()
	{
		m_frameCounter=0;
		m_timeCounter=0;
		m_lastFramerate=0;
		m_refreshTime=0.5f;
	}
	
	public virtual void Update()
	{
     	// Frames are counted until the window fills, and the frame that closes it only computes
     	// the rate; for example, 30 frames over 0.5 s gives 60.
     	if( m_timeCounter < m_refreshTime )
     	{
     		m_timeCounter += Time.deltaTime;
     		m_frameCounter++;
     	}
     	else
     	{
     		//This code will break if you set your m_refreshTime to 0, which makes no sense.
     		m_lastFramerate = m_frameCounter/m_timeCounter;
     		m_frameCounter = 0;
     		m_timeCounter = 0.0f;
     	}
		az.text = "" + (int)m_lastFramerate;
	}
}
