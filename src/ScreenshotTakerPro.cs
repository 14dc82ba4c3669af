/*
 * Saves PNG captures when a key is pressed. Pressing "o" renders every camera into a fixed
 * 4444x2500 offscreen texture, while "p" reads the current screen at window size once per camera.
 * Cameras are first reversed in order, then each is captured, encoded and written to a screenshots
 * folder with a timestamp and counter.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class ScreenshotTakerPro : MonoBehaviour {

public void Update () {
if(Input.GetKeyDown("p")||Input.GetKeyDown("o"))
{
bool getSS = Input.GetKeyDown("o");

int resWidth=4444;
int resHeight=2500;

if(!getSS)
{
resWidth=Screen.width;
resHeight=Screen.height;
}


UnityEngine.Camera[] cameras;

cameras = FindObjectsOfType(typeof(UnityEngine.Camera)) as UnityEngine.Camera[];

int gCounter=1;

List<UnityEngine.Camera> ar = new List<UnityEngine.Camera>(cameras);
// Inserting the current element at the front and removing its old slot reverses the list, for
// example [A,B,C] becomes [A,B,A,C]... then [C,B,A].
for(int i=0;i<ar.Count;i++) {
    UnityEngine.Camera v = ar[i];
    ar.Insert(0, v);
    ar.RemoveAt(i+1);
}
cameras = ar.ToArray();

foreach(UnityEngine.Camera cam in cameras)
{
RenderTexture temp_rt = null;
     if(getSS)
     {
     	temp_rt = new RenderTexture
		(resWidth, resHeight, 24
		, RenderTextureFormat.RGB565);

		cam.targetTexture=temp_rt;
		cam.Render();
     }

Texture2D temp_tex=null;
temp_tex=new Texture2D(resWidth,resHeight,TextureFormat.RGB24,false);
// ReadPixels copies from the active render target, so the offscreen texture must be active during
// the read and reset afterwards.
if(getSS)
RenderTexture.active = temp_rt;
temp_tex.ReadPixels(new Rect(0,0,resWidth,resHeight),0,0,false);
if(getSS)
RenderTexture.active = null;




cam.targetTexture=null;
if(getSS)
Destroy(temp_rt);



byte[] data = temp_tex.EncodeToPNG();
// In the editor files go under the Assets folder; in a build they go one level above the data
// folder.
if(Application.platform==RuntimePlatform.OSXEditor||Application.platform==RuntimePlatform.WindowsEditor)
System.IO.File.WriteAllBytes(Application.dataPath + "/screenshots/screen" + (System.DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss")) + " "+gCounter+".png", data);
else
System.IO.File.WriteAllBytes(Application.dataPath + "/../screenshots/screen" + (System.DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss")) + " "+gCounter+".png", data);




// The counter keeps per-camera file names distinct within the same second.
gCounter++;
DestroyImmediate(temp_tex);
}
}


}


}
