/*
 * Tests run one at a time because they share static state: PlayerPrefs, the SDK singleton,
 * Time.timeScale and one output writer. Boot resets these before Scenes.Start, and Do clears the
 * writer first, so each call returns only the output of its own commands.
 */
using System;
using System.IO;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's scenes afresh (today's daily panel already seen) and runs its typed commands,
/// giving back what they printed.
/// </summary>
public static class Game {
    static StringWriter output = new StringWriter();

    public static string Boot(params string[] commands) {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("oldDailyDayNumber", DateTime.Now.DayOfYear);
        DG.Tweening.DOTween.KillAll();
        GDEDataManager.Init("gde_data");
        ZallalinSDK.Instance().isAdmobInterstitialOpen = true;
        ZallalinSDK.Instance().paysInTest = false;
        // Null deletes the variable, so the stub's IsRewardAdReady answers true.
        Environment.SetEnvironmentVariable("NO_REWARD_AD", null);
        Time.timeScale = 1;
        // The stub's Debug.Log writes to Console, so its logs land in output.
        Console.SetOut(output);
        Scenes.Start();
        return Do(commands);
    }

    public static string Do(params string[] commands) {
        // This also drops what Scenes.Start logged during Boot.
        output.GetStringBuilder().Clear();
        foreach (string command in commands) {
            Commands.Do(command);
        }
        return output.ToString();
    }

    public static T Get<T>(string name) {
        return Commands.Find(name).GetComponent<T>();
    }

    public static string Text(string name) {
        return Get<Text>(name).text;
    }

    public static bool Visible(string name) {
        return Commands.Find(name, true) != null;
    }

    public static GDEUserDataData User {
        get { return Main.Sington().GetUserData(); }
    }

    public static bool Unlocked(string key) {
        GDESceneDataData map;
        // An unknown key leaves map null, so the next line throws.
        Main.Sington().GetGameDate().TryGetCustom(key, out map);
        return map.isunlcok;
    }
}
