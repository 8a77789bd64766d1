using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays the game from the first screen through the example, with the player's actions.</summary>
public abstract class Play
{
    protected readonly Host host;
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        host = new Host();
    }

    protected string Output
    {
        get { return output.ToString(); }
    }

    protected string Scene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    protected level_enabling Level
    {
        get { return host.level; }
    }

    protected GameManager Game
    {
        get { return host.gameManager; }
    }

    protected void Do(params string[] actions)
    {
        foreach (var action in actions)
            host.Do(action);
    }

    /// <summary>From the first screen through the main menu, with its choices, into a level.</summary>
    protected void StartLevel(int number, params string[] choices)
    {
        Do("tap");
        Do(choices);
        Do("level " + number);
    }
}
