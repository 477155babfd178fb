using UnityEngine;
using UnityEngine.UI;

public class Niveles : MonoBehaviour
{
    public Text myText;
    void Start()
    {
    }
    void Update()
    {
        myText.text = TODO.sharedInstance.level.ToString();
    }
}
