/*
 * Moves to the next scene in build order, or to build index 0 after setting SOUND to 1; it can
 * also fire the animator's FadeOut trigger and quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    public Animator animator;
    public void LoadNextScene(){
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex+1);
    }
    public void FadeOut(){
        animator.SetTrigger("FadeOut");
    }
    public void LoadMainMenu(){
        PlayerPrefs.SetInt("SOUND",1);
        SceneManager.LoadScene(0);
    }
    public void Quit(){
        Application.Quit();
    }
}
