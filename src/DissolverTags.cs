/*
 * Fades groups of tagged objects in and out. Start finds the objects for each of the three tags,
 * puts the dissolve group on a dissolve shader with the set colour and texture, and puts the glass
 * group on a glass shader. Dissolve shows or hides the over group and picks the direction of a
 * transition. Update then runs the transition: it advances a timer, feeds it through
 * DissolveInCurve and writes the result to each dissolve material's _DissolveAmmount and each
 * glass material's _Transp. OnGUI can draw a button at the object's screen position that toggles
 * the effect.
 */
using UnityEngine;using System.Collections;

public class DissolverTags : MonoBehaviour {

	public string ButtonText;
	public string TagForDissolve;
	public string TagForOver;
	public string TagForGlass;

	float Lerp;

	public Texture DissolveTexture;
	public AnimationCurve DissolveInCurve;
	public GameObject[] DissolveElements;
	public GameObject[] GlassElements;
	public GameObject[] OverElements;

	public Color DissolveColor = new Color(1f,.5f,0,1f);

	float DissS;public float boxW = 100;
	float DissE;public float boxH = 50;
	bool dissolvingON;

	
	bool ShowGUIForWtihScript;
	
	public void Dissolve(bool val){
		dissolvingON = true;
		
		foreach(GameObject i in OverElements){
			i.renderer.enabled = val;
		}
		
		
		Lerp = 0;
		// True runs from -0.05 up to 1 and false runs from 1 down to -0.05; a curve value of 0.5
		// gives 0.475 either way.
		if(val ){
			DissS=-0.05f;
			DissE=1f;
		}
		else{
			DissS=1f;
			DissE=-0.05f;
		}
	}
	void Start () {
		
		DissolveElements = GameObject.FindGameObjectsWithTag(TagForDissolve);
		OverElements = GameObject.FindGameObjectsWithTag(TagForOver);
		GlassElements = GameObject.FindGameObjectsWithTag(TagForGlass);
		
		dissolvingON = false;
		DissS = 1f;
		DissE = 1f;
		

		foreach(GameObject i in DissolveElements){
			i.renderer.material.shader = Shader.Find("PlayDisplay/chamelionSurfaceDissolve");
			i.renderer.material.SetColor("_DissColor",DissolveColor);
			i.renderer.material.SetTexture("_DissolveTex",DissolveTexture);
		}
		
		foreach(GameObject i in GlassElements){
			i.renderer.material.shader = Shader.Find("PlayDisplay/glassSurface");
		}

	}

	float dissolving;
	void Update () {
		if(!dissolvingON)
			return;
		
		
		Lerp+=Time.deltaTime;
		foreach(GameObject i in DissolveElements){
			
			float curveValue = DissolveInCurve.Evaluate(Lerp);
			// The transition ends only when the curve returns exactly 1 at the current time. The
			// flag clears here, but the rest of this frame's loop still writes values.
			if(curveValue == 1){
				dissolvingON = false;
				Debug.Log("stop dissolve");
			}
			
			
			dissolving = Mathf.Lerp(DissS,DissE,curveValue);
			i.renderer.material.SetFloat("_DissolveAmmount",dissolving);
			
			// Any value below 0.1 turns the renderer off, so a transition toward -0.05 leaves the
			// dissolve group hidden.
			if(dissolving < 0.1f){
				i.renderer.enabled = false;
			}
			else{
				i.renderer.enabled = true;
			}
			
		}
		
		foreach(GameObject i in GlassElements){
			
			float transp = Mathf.Lerp(DissS,DissE,DissolveInCurve.Evaluate(Lerp));
			
			i.renderer.material.SetFloat("_Transp",transp);
		}
		
	}
	
	void OnGUI(){
		if(ShowGUIForWtihScript){
		var screenPos = Camera.main.WorldToScreenPoint(transform.position);
		// Screen-point y grows upward but GUI y grows downward, so y is flipped before the box is
		// centred on the point.
		screenPos.y = Screen.height - screenPos.y;
		
		screenPos.x -= boxW*.5f;
		screenPos.y -= boxH*.5f;
		// A click during a running transition calls Dissolve(false); otherwise it calls
		// Dissolve(true).
		if(GUI.Button(new Rect(screenPos.x,screenPos.y,boxW,boxH),ButtonText))
			Dissolve(!dissolvingON);
		}
	}
}
