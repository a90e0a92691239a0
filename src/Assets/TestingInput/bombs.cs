/*
 * Spawns bombs at random spots on a timer: the start button begins the spawn loop, and the retry
 * button reactivates the character and restarts it. Each spawn pairs a bomb with a ground marker
 * at the same x and z, and the gap between spawns shrinks as play goes on.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewMonoBehaviourScript : MonoBehaviour
{
    float sinceSpeedup;
    float interval;

    public GameObject character;
    public GameObject bombi;
    public GameObject Knopf;
    public GameObject fall;
    public Button button;
    public Button retrybutton;
   
    Coroutine runningCoroutine;


    void Start()
    {
        Debug.Log("Sigma");
        button.onClick.AddListener(StartGame);
        retrybutton.onClick.AddListener(retryon);



    }
    void StartGame()
    {
        Destroy(Knopf);

        runningCoroutine = StartCoroutine(looping());
    }

    void retryon()
    {
        retrybutton.gameObject.SetActive(false);
        character.SetActive(true);
        StopCoroutine(runningCoroutine);
        runningCoroutine = StartCoroutine(looping());
    }

    void Update()
    {
        // This counts on every frame, whether or not the loop is running, and looping reads and
        // resets it.
        sinceSpeedup = sinceSpeedup + Time.deltaTime;
    }

    IEnumerator looping()
    {
        

        interval = 1f;


        while (true)
        {
            if (character.activeSelf)
            {
                // Each 15 s of play trims 0.1 s from the gap, so 1 s becomes 0.9 s after the first
                // 15 s.
                if (sinceSpeedup >= 15 && interval >= 0.1f)
                {
                    interval = interval - 0.1f;
                    sinceSpeedup = 0;
                }



                float randomx = Random.Range(-8f, 8f);
                float randomz = Random.Range(3.5f, 11.2f);


                GameObject newBomb = Instantiate(bombi);
                newBomb.tag = "bombclone";
                newBomb.SetActive(true);
                GameObject newfall = Instantiate(fall);
                newfall.tag = "fallthingclone";
                // The bomb hangs under its marker, so a script on the bomb can reach the marker
                // through its parent.
                newBomb.transform.SetParent(newfall.transform);

                newfall.transform.position = new Vector3(randomx, 0.547f, randomz);

                newBomb.transform.position = new Vector3(randomx, 10, randomz);

                yield return new WaitForSeconds(interval);
                Debug.Log(interval);
            }
            else
            {

                // The loop ends once the character is inactive, and retryon starts a fresh one
                // that resets the interval to 1 s.
                break;
            }

        }





    }
}
