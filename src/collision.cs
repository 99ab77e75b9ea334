using UnityEngine;

/// <summary>
/// Logs a message when a "Playertest"-tagged object collides with this object; it has no other
/// effect.
/// </summary>
public class collision : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Playertest") {
			Debug.Log ("collision working");
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
