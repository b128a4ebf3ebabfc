// Does the Unity player's part: loads the scene, runs frames on real time, shows what is visible
// and turns each typed button name into a click.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    // Objects first, then their parts, so that each Awake finds what it looks up.
    public static void Load()
    {
        GameObject.scene.Clear();
        Application.quitRequested = false;
        GameObject state = new GameObject("State");
        GameObject notice = new GameObject("Event");
        GameObject early = new GameObject("IfEarly");
        GameObject late = new GameObject("IfLate");
        GameObject exit = new GameObject("Exit");
        state.AddComponent<Text>();
        notice.AddComponent<Text>();
        state.AddComponent<FSM>();
        early.AddComponent<Button>();
        early.AddComponent<IfEarly>();
        late.AddComponent<Button>();
        late.AddComponent<IfLate>();
        exit.AddComponent<Button>();
        exit.AddComponent<Exit>();
    }

    // Clicks the named button if it is visible; a hidden or unknown name does nothing.
    public static void Click(string name)
    {
        GameObject.Find(name)?.GetComponent<Button>()?.onClick.Invoke();
    }

    private static string Visible()
    {
        return string.Join(", ", GameObject.scene.Where(o => o.activeSelf)
            .Select(o => (o.name + " " + o.GetComponent<Text>()?.text).Trim()));
    }

    private static void Main()
    {
        Load();
        ConcurrentQueue<string> typed = new ConcurrentQueue<string>();
        Task.Run(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                typed.Enqueue(line.Trim());
            }
        });
        Stopwatch clock = Stopwatch.StartNew();
        string shown = null;
        while (!Application.quitRequested)
        {
            Time.time = (float)clock.Elapsed.TotalSeconds;
            GameObject.Step();
            // Clicks come after the frame, once each visible button's Start has run.
            while (typed.TryDequeue(out string name))
            {
                Click(name);
            }
            string now = Visible();
            if (now != shown)
            {
                Console.WriteLine((int)Time.time + " s: " + now);
                shown = now;
            }
            Thread.Sleep(5);
        }
    }
}
