/*
 * Keeps lives, level and elapsed seconds behind a static instance that other scripts read and
 * call.
 */
using UnityEngine;

public class TODO : MonoBehaviour
{
	public static TODO sharedInstance;
	
	public int vidas;
	
	public int level;
	public int cronometro;
	
	void Awake() 
	{
		
		sharedInstance=this;
		level=0;
	}
	
	// Use this for initialization
	void Start () {
		
		
		
		vidas=5;
		level=0;
		
		
	}
	
	public void restarVidas()
	{
		vidas --;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Checked every frame, so these calls repeat for as long as vidas stays below 1.
		if(vidas<1)

		{
			
			
			
			GameManager.sharedInstance.opcionContinuar();

			
			SonidoGameover.sharedInstance.sonidogameOver.enabled=true;
			SonidoPantalla.sharedInstance.sonidoPantalla.Stop();
		}

		
	}
	private void FixedUpdate()
	{
		
		// Seconds since the game started, truncated, so 3.7 becomes 3.
		cronometro= (int)Time.time;
		
		Debug.Log(cronometro);
		
	}
}
