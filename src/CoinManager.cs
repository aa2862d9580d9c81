/*
 * Adds coin values to a running total, plays the pickup clip at the main camera, saves the total
 * as COINS in PlayerPrefs and shows it on screen.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

//collecting coins and updating ui with sound effects.
public class CoinManager : MonoBehaviour
{
    public static CoinManager instance;
    public AudioClip coinPickUpSFX;
    public TextMeshProUGUI Text;
    int coins;

    void Start()
    {
        // Only the first object to run Start becomes the shared instance; any later one is not
        // registered.
        if(instance == null)
        {
            instance = this;
        }
    }

    public void ChangeCollection(int coinValue){
        coins+=coinValue;
        AudioSource.PlayClipAtPoint(coinPickUpSFX,Camera.main.transform.position);
        PlayerPrefs.SetInt("COINS",coins);
        Text.text = "Coins Collected : " + coins.ToString();
        Debug.Log("coins = " + coins);
    }
}
