using UnityEngine;
using UnityEngine.UI;

//method to update the highscore ui
public class HighScoreGetter : MonoBehaviour
{
    public Text highscore;
    void Start()
    {
        // Shows 0 until a high score has been saved.
        highscore.text = PlayerPrefs.GetFloat("HIGHSCORE",0f).ToString();
    }

    void Update()
    {
        
    }
}
