using UnityEngine;
using UnityEngine.UI;

public class Vidas : MonoBehaviour {

	public Text myText;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		myText.text = TODO.sharedInstance.vidas.ToString();
		
	}
}
