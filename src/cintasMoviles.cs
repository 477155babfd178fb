using UnityEngine;

public class cintasMoviles : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake so it is set before any Start runs.
    /// </summary>
    public static cintasMoviles sharedInstance;
    public float velocidad;

    void Awake()
    {
        sharedInstance = this;
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
