/*
 * Demo viewer that orbits the camera around a target each frame and draws a column of buttons that
 * play named clips on an Animation component.
 */
using UnityEngine;

public class Camera : MonoBehaviour {

/// <summary>
/// Update and OnGUI use these references directly, so both must be assigned before play.
/// </summary>
public Transform selectTargetObject;
/// <summary>
/// Play looks clips up by name, so each string in OnGUI must match a clip held by this component.
/// </summary>
public Animation selectAnimatedObject;




public void Update () {//camera rotates continously at a speed of 30 degrees per second around an axis passing through the target and up 
	transform.LookAt(selectTargetObject);
	// Scaling by Time.deltaTime keeps the orbit rate independent of frame rate; at 30 fps each
	// frame turns 1 degree.
	transform.RotateAround(selectTargetObject.position, Vector3.up, 30 * Time.deltaTime);
}


public void OnGUI () {//gui buttons to animate character on screen(demo)
	// GUI.Button returns true only for the click event, so each press calls Play once; buttons
	// stack 40 pixels apart.
	if( GUI.Button( new Rect( 20, 20, 70, 30 ), "Idle" ) )
		selectAnimatedObject.Play( "Allosaurus_Idle" );
	if( GUI.Button( new Rect( 20, 60, 70, 30 ), "Walk" ) )
		selectAnimatedObject.Play( "Allosaurus_Walk" );
	if( GUI.Button( new Rect( 20, 100, 70, 30 ), "Run" ) )
		selectAnimatedObject.Play( "Allosaurus_Run" );
	if( GUI.Button( new Rect( 20, 140, 70, 30 ), "Attack01" ) )
		selectAnimatedObject.Play( "Allosaurus_Attack01" );
	if( GUI.Button( new Rect( 20, 180, 70, 30 ), "Attack02" ) )
		selectAnimatedObject.Play( "Allosaurus_Attack02" );
	if( GUI.Button( new Rect( 20, 220, 70, 30 ), "Hit01" ) )
		selectAnimatedObject.Play( "Allosaurus_Hit01" );
	if( GUI.Button( new Rect( 20, 260, 70, 30 ), "Hit02" ) )
		selectAnimatedObject.Play( "Allosaurus_Hit02" );
	if( GUI.Button( new Rect( 20, 300, 70, 30 ), "Die" ) )
		selectAnimatedObject.Play( "Allosaurus_Die" );
	// From here buttons widen to 120 pixels to fit the longer labels.
	if( GUI.Button( new Rect( 20, 340, 120, 30 ), "IdleAggressive" ) )
		selectAnimatedObject.Play( "Allosaurus_IdleAggressive" );
	if( GUI.Button( new Rect( 20, 380, 120, 30 ), "IdleBellow" ) )
		selectAnimatedObject.Play( "Allosaurus_IdleBellow" );
	if( GUI.Button( new Rect( 20, 420, 120, 30 ), "Jump" ) )
		selectAnimatedObject.Play( "Allosaurus_Jump" );
	if( GUI.Button( new Rect( 20, 460, 120, 30 ), "JumpLeft" ) )
		selectAnimatedObject.Play( "Allosaurus_JumpLeft" );
	if( GUI.Button( new Rect( 20, 500, 120, 30 ), "JumpRight" ) )
		selectAnimatedObject.Play( "Allosaurus_JumpRight" );
}
}
