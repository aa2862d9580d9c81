using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    static Collider2D Box(float x, float y, string tag = "Player") =>
        new Collider2D { transform = { position = new Vector3(x, y) }, gameObject = { tag = tag } };

    /// <summary>
    /// xUnit makes a new instance of the class for each test, so every test captures its console
    /// output in its own writer.
    /// </summary>
    System.IO.StringWriter output = new();

    public GameTests() => Console.SetOut(output);

    static int Scene() => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void CoinPickup()
    {
        // Clears the instance left by an earlier test, so the first Start sets it and the second
        // CoinManager's Start is expected to leave it unchanged.
        CoinManager.instance = null;
        var first = new CoinManager { coinPickUpSFX = new AudioClip { name = "coin" }, Text = new TextMeshProUGUI() };
        first.SendMessage("Start");
        new CoinManager().SendMessage("Start");
        // The coin sound is expected to play at the camera's position.
        Camera.main.transform.position = new Vector3(1, 2);
        first.ChangeCollection(1);
        // The amounts add up to 1 + 5 = 6, which is expected both on screen and under COINS.
        first.ChangeCollection(5);
        Assert.Same(first, CoinManager.instance);
        Assert.Equal("Coins Collected : 6", first.Text.text);
        Assert.Equal(6, PlayerPrefs.GetInt("COINS"));
        Assert.Contains("Sound coin played at " + new Vector3(1, 2), output.ToString());
    }

    [Fact]
    public void Timer()
    {
        var timer = new TimerManager { Text = new TextMeshProUGUI() };
        // With one second per Update, two calls are expected to read "1 sec" and a third "2 secs",
        // with the plural only above one.
        Time.deltaTime = 1f;
        timer.SendMessage("Update");
        timer.SendMessage("Update");
        Assert.Equal("Time : 1 sec", timer.Text.text);
        timer.SendMessage("Update");
        Assert.Equal("Time : 2 secs", timer.Text.text);
    }

    [Fact]
    public void FinishOnlyForThePlayerAtTheFinish()
    {
        SceneManager.LoadScene(1);
        var timer = new TimerManager { collider = Box(10, 0), Text = new TextMeshProUGUI() };
        Time.deltaTime = 2f;
        // Only the last, the player at the finish, stops the timer.
        foreach (var other in new[] { Box(10, 0, "Untagged"), Box(10, 3), Box(10.5f, 0) })
        {
            // The player at (10, 3) is 3 away on y, outside the unit box, while (10.5, 0) touches.
            // Two Updates of 2 s run before that hit, so TIME is expected to be 4.
            timer.SendMessage("OnTriggerEnter2D", other);
            timer.SendMessage("Update");
        }
        Assert.Equal(4, Scene());
        Assert.Equal(4f, PlayerPrefs.GetFloat("TIME"));
    }

    [Fact]
    public void DeathOnlyForThePlayerTouchingAHazard()
    {
        var death = new DeathManager { collider1 = Box(3, 0), collider2 = Box(6, 0), collider3 = Box(9, 0) };
        foreach (var other in new[] { Box(6, 0, "Untagged"), Box(6, 2), Box(3, 0), Box(6, 0), Box(9, 0) })
        {
            // Going back to scene 1 before each contact keeps an earlier death's scene from
            // carrying over.
            SceneManager.LoadScene(1);
            death.SendMessage("OnTriggerEnter2D", other);
            // Only the three players at y 0, at hazards 3, 6 and 9, are expected to go to scene 3;
            // the untagged one and the one at y 2 stay in scene 1.
            Assert.Equal(other.gameObject.CompareTag("Player") && other.transform.position.y == 0 ? 3 : 1, Scene());
        }
    }

    [Fact]
    public void EndScoreSavesOnlyANewHighScore()
    {
        // Starts with no HIGHSCORE stored. At 120 s each coin is worth 380, so 5 coins give 1900,
        // a new high score, and 4 coins give 1520, which must not replace it.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetFloat("TIME", 120f);
        foreach (int coins in new[] { 5, 4 })
        {
            PlayerPrefs.SetInt("COINS", coins);
            var end = new ScoreGenerator { score = new Text(), scoremessage = new Text() };
            end.SendMessage("Start");
            Assert.Equal((380 * coins).ToString(), end.score.text);
            Assert.Equal(coins == 5 ? "NEW HIGHSCORE !!!" : "Good Job...", end.scoremessage.text);
        }
        Assert.Equal(1900f, PlayerPrefs.GetFloat("HIGHSCORE"));
    }

    [Fact]
    public void MenuHighScore()
    {
        PlayerPrefs.DeleteAll();
        // The first menu reads an empty store and shows "0"; the value is stored only after each
        // pass, so the second menu shows it.
        foreach (string shown in new[] { "0", "1479.75" })
        {
            var menu = new HighScoreGetter { highscore = new Text() };
            menu.SendMessage("Start");
            Assert.Equal(shown, menu.highscore.text);
            PlayerPrefs.SetFloat("HIGHSCORE", 1479.75f);
        }
    }

    [Fact]
    public void SceneButtons()
    {
        var buttons = new SceneLoader { animator = new Animator() };
        SceneManager.LoadScene(2);
        buttons.LoadNextScene();
        Assert.Equal(3, Scene());
        buttons.LoadMainMenu();
        Assert.Equal(0, Scene());
        Assert.Equal(1, PlayerPrefs.GetInt("SOUND"));
        buttons.FadeOut();
        buttons.Quit();
        // FadeOut and Quit are expected to log one right after the other, with nothing between.
        Assert.Contains("Animator trigger FadeOut\nApplication quits", output.ToString());
    }
}
