using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class text : MonoBehaviour
{
    bool timer;
    float timee;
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
        retrybutton.onClick.AddListener(retryacitvated);
        
        

    }

    void retryacitvated()
    {
        character.SetActive(true);
        character.transform.position = new Vector3(0, 1.06f, 4.9f);
        timer = true;
        timee = 0;

        

    }



    void Update()
    {
        if (character.activeSelf && timer)
        {
            timee = timee + Time.deltaTime;
            mytext.text = timee.ToString();

        }
        else
        {
            timer = false;
            
        }
        
        
        

        
    }
}
