/*
 * Holds per-coin flags, a renderer and two materials, set on the component for other scripts to
 * read.
 */
using UnityEngine;
public class pCoinState : MonoBehaviour {

	public bool touchingMagnet = false;
	public bool playLongDropSound;
	public bool canPlaySound;
	public Renderer rendererRef;
	public Material redMaterial;
	public Material regularMaterial;

}
