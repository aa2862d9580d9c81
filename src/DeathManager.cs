using UnityEngine;
using UnityEngine.SceneManagement;

//initializing death behaviour for player characters and moving to death scene.
public class DeathManager : MonoBehaviour
{

    public Collider2D collider1;
    public Collider2D collider2;
    public Collider2D collider3;

    void Start()
    {

    }

    void Update(){

    }

    private void OnTriggerEnter2D(Collider2D other) 
    {
        if(other.gameObject.CompareTag("Player"))
        {
            // Only reacts when the player is touching one of the three assigned hazard colliders,
            // not just this trigger.
            if(other.IsTouching(collider1) || other.IsTouching(collider2) || other.IsTouching(collider3)){
                Debug.Log("DEATH!!");
                // Loads build index 3 directly.
                SceneManager.LoadScene(3);
            }
        }

    }
}
