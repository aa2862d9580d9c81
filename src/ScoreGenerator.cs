/*
 * Turns the TIME and COINS saved in PlayerPrefs into a score, stores it as HIGHSCORE when it beats
 * the old one, and shows it with a message.
 */
using UnityEngine;
using UnityEngine.UI;

//updating ui score on the basis of coins and time
public class ScoreGenerator : MonoBehaviour
{
    public Text score;
    public Text scoremessage;
    float finalScore;
    float finalTime;
    int finalCoins;
    void Start()
    {
        finalTime = 500f - PlayerPrefs.GetFloat("TIME");
        finalCoins = PlayerPrefs.GetInt("COINS");
        // For example, TIME 120 and COINS 5 give (500 - 120) * 5 = 1900.
        finalScore = finalTime*finalCoins;
        if(finalScore>PlayerPrefs.GetFloat("HIGHSCORE"))
        {
            scoremessage.text = "NEW HIGHSCORE !!!"; 
            PlayerPrefs.SetFloat("HIGHSCORE",finalScore);
        }
        else
        {
            scoremessage.text = "Good Job...";    
        }
        score.text = finalScore.ToString();

    }
}
