/*
 * Collects the scene's BoxCollider2D components once and lets callers enable or disable all of
 * them together through the static instance.
 */
using UnityEngine;

public class TriggerPlataformas : MonoBehaviour {
	
	public static TriggerPlataformas sharedInstance;
	
	CapsuleCollider2D colliderPlayer; 
	public BoxCollider2D[] colliders;
	
	void Awake()
	{
		// Found only once here, so colliders added to the scene later are not switched.
		colliders = FindObjectsOfType<BoxCollider2D>();
		colliderPlayer=GetComponent<CapsuleCollider2D>();
		sharedInstance=this;
	}
	
	// Use this for initialization
	void Start () {
		

		
	}
	
	public void activarCollider()
	{
		foreach (var collider in colliders)
		{
			collider.enabled=true;
		}
	}
	public void desactivarCollider()
	{
		foreach (var collider in colliders)
		{
			collider.enabled=false;
		}
	}
	
	
	
}
