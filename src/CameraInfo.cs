/*
 * Holds a depth texture mode, a rendering path and a post effect count on a camera, with no
 * behaviour of its own.
 */
using UnityEngine;



[System.Serializable]
[AddComponentMenu ("Image Effects/Camera Info")]
[RequireComponent (typeof(UnityEngine.Camera))]
[ExecuteInEditMode]
public class CameraInfo : MonoBehaviour  {
	public DepthTextureMode currentDepthMode = DepthTextureMode.None;
	public RenderingPath currentRenderPath;
	public int recognizedPostFxCount = 0;
}
