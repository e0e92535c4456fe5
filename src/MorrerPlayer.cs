using UnityEngine;

/// <summary>
/// Has no behaviour of its own; attaching it changes nothing.
/// </summary>
public class MorrerPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
