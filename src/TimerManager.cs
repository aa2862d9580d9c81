/*
 * Adds frame time to a counter each frame and shows it until the player touches the assigned
 * collider, then saves the counter as TIME and loads build index 4.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//game time sync from beginning to a point and load the end scene
public class TimerManager : MonoBehaviour
{
    public static TimerManager tm;
    public static bool timerActive = true;
    public bool state;
    public Collider2D collider;
    public TextMeshProUGUI Text;
    public float time;
    int stateflag = 0;
    void Start()
    {
        stateflag = 0;    
    }
    void Update()
    {
        // Only the trigger below sets the flag; once it is 1, the next Update saves TIME and
        // starts the scene load.
        if(stateflag == 0)
        {
            UpdateTimer(true);
        }
        else
        {
            Debug.Log(time);
            PlayerPrefs.SetFloat("TIME",time);
            // Loads build index 4 directly.
            SceneManager.LoadScene(4);     
        }
    }

    public void UpdateTimer(bool state)
    {
        if(state)
        {
            // The singular label checks the unrounded time, so 1.3 shows as "1 secs".
            if(time <= 1){
                Text.text = "Time : " + Mathf.Round(time).ToString() + " sec";    
            }
            else{
                Text.text = "Time : " + Mathf.Round(time).ToString() + " secs";    
            }
            time = time + Time.deltaTime;
        }
    }    
    private void OnTriggerEnter2D(Collider2D other) {
        if(other.gameObject.CompareTag("Player"))
        {
            if(other.IsTouching(collider))
            {
                stateflag = 1;
            }
        }

    }
}
