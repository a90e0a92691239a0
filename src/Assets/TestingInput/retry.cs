using UnityEngine;
using UnityEngine.UI;

public class retry : MonoBehaviour
{
    public Button button;

    void Start()
    {
        // The retry button is hidden until a bomb hits the character.
        button.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
