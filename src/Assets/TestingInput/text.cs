/*
 * Shows elapsed play time in a text field: the start button begins counting, and the retry button
 * respawns the character at a fixed point and restarts from zero.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class text : MonoBehaviour
{
    bool timer;
    float elapsed;
    public TMP_Text mytext;
    
    void Startcounter()
    {

        timer = true;

    }
    public Button button;
    public GameObject character;
    public Button retrybutton;
    void Start()
    {
        button.onClick.AddListener(Startcounter);
        retrybutton.onClick.AddListener(retryactivated);
        
        

    }

    void retryactivated()
    {
        character.SetActive(true);
        character.transform.position = new Vector3(0, 1.06f, 4.9f);
        timer = true;
        elapsed = 0;

        

    }



    void Update()
    {
        if (character.activeSelf && timer)
        {
            elapsed = elapsed + Time.deltaTime;
            mytext.text = elapsed.ToString();

        }
        else
        {
            // Once the character is inactive, the timer stays off even if it reappears, until a
            // button sets it again.
            timer = false;
            
        }
        
        
        

        
    }
}
