using UnityEngine;
using UnityEngine.UI;

public class ViewInGame : MonoBehaviour {
	
	public Image vida3;
	public Image vida2;
	public Image vida1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
