/*
 * Drives a falling bomb: it pulls free of the marker object it was spawned under and is pushed
 * downward each physics step. On any collision it destroys itself and that marker, and hitting an
 * object with a capsule collider also ends the round.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class bombforce : MonoBehaviour
{
   

    public Rigidbody rb;
    private GameObject fallding;
    public GameObject prefab;
    public Button button;
    private Rigidbody rb1 ;

    void Start()
    {
        // This must run before SetParent(null) clears the parent, because the former parent is
        // kept so it can be destroyed together with the bomb.
        fallding = transform.parent.gameObject;
        transform.SetParent(null);
        Debug.Log(fallding);
        rb1 = GetComponent<Rigidbody>();

    }

    private void FixedUpdate()
    {
        // The force scales with the physics step, so at the default 0.02 s step it adds 20 per
        // step.
        rb1.AddForce(0f, -1000f * Time.fixedDeltaTime, 0f);

        
    }
    private void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.GetComponent<CapsuleCollider>() != null)
        {
            collision.gameObject.SetActive(false);
            button.gameObject.SetActive(true);
            Destroy(gameObject);
            Destroy(fallding);
            rb.linearVelocity = Vector3.zero;
            rb.angularVelocity = Vector3.zero;

            // Every spawned bomb and marker still in the scene is cleared, matched by the tags the
            // spawner gives its clones.
            GameObject[] objects = GameObject.FindGameObjectsWithTag("bombclone");

            foreach (GameObject obj in objects)
            {
                Destroy(obj);
            }
            GameObject[] objects1 = GameObject.FindGameObjectsWithTag("fallthingclone");

            foreach (GameObject obj in objects1)
            {
                Destroy(obj);
            }


        }
        else
        {
            Destroy(gameObject);
            Destroy(fallding);
        }

    }


}
