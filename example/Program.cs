// Example: plays the engine's part for one session of the game on the stand-in in stubs/: builds
// each scene's objects, calls Start and Update, delivers trigger contacts and presses the buttons.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        // Only Application.quitting ends the loop; the stub's Application.Quit raises it after
        // logging.
        bool quit = false;
        Application.quitting += () => quit = true;
        // One SceneLoader serves every round, while each scene's scripts are made anew each round.
        var buttons = new SceneLoader { animator = new Animator() };
        for (int round = 1; !quit; round++)
        {
            var menu = new HighScoreGetter { highscore = new Text() };
            menu.SendMessage("Start");
            Console.WriteLine("Menu: high score " + menu.highscore.text);
            // continue skips the level and goes straight to the quit check. If quitting were not
            // raised, the rounds would go on without end.
            if (round == 3)
            {
                buttons.Quit();
                continue;
            }
            buttons.FadeOut();
            buttons.LoadNextScene();

            // A step right a frame: coins, a hazard at 5 (jumped in round 1), the finish at 10.
            int level = SceneManager.GetActiveScene().buildIndex;
            var coins = new CoinManager { coinPickUpSFX = new AudioClip { name = "coin" }, Text = new TextMeshProUGUI() };
            var timer = new TimerManager { collider = Box(10), Text = new TextMeshProUGUI() };
            var death = new DeathManager { collider1 = Box(5), collider2 = Box(15), collider3 = Box(20) };
            var player = new Collider2D { gameObject = { tag = "Player" } };
            coins.SendMessage("Start");
            timer.SendMessage("Start");
            Time.deltaTime = 0.75f;
            // The steps go on until the scene changes. Because the stub's LoadScene acts at once,
            // this check sees a death or the finish in the same step.
            for (int x = 1; SceneManager.GetActiveScene().buildIndex == level; x++)
            {
                // In round 1 the player is at y 2 at x 5, outside the hazard's unit box, so only
                // later rounds touch it.
                player.transform.position = new Vector3(x, round == 1 && x == 5 ? 2 : 0);
                // Coins come at x 3, 6 and 9, three of them before the finish.
                if (x % 3 == 0) coins.ChangeCollection(1);
                if (x == 5) death.SendMessage("OnTriggerEnter2D", player);
                if (x == 10) timer.SendMessage("OnTriggerEnter2D", player);
                timer.SendMessage("Update");
                Console.WriteLine("Level: player at " + player.transform.position + "; " + timer.Text.text + "; " + coins.Text.text);
            }

            // The tests expect the finish to load scene 4; a death ends up elsewhere and skips the
            // end screen.
            if (SceneManager.GetActiveScene().buildIndex == 4)
            {
                var end = new ScoreGenerator { score = new Text(), scoremessage = new Text() };
                end.SendMessage("Start");
                Console.WriteLine("End: score " + end.score.text + ", " + end.scoremessage.text);
            }
            buttons.LoadMainMenu();
        }
    }

    /// <summary>
    /// The stub's Collider2D touches anything within 1 on both axes.
    /// </summary>
    static Collider2D Box(float x) => new Collider2D { transform = { position = new Vector3(x, 0) } };
}
