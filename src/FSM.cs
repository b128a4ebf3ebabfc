/*
 * Runs a timed daily routine. Each frame, Update takes the whole seconds since startup, switches
 * status and briefly shows an event message at fixed seconds. It then lets the early or late flag
 * override the status, and StatusAction writes the matching label. Awake finds the Event, IfEarly
 * and IfLate objects before hiding them, since GameObject.Find skips inactive objects.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class FSM : MonoBehaviour
{
    /// <summary>
    /// Starts as sleep, the first enum value, and stays there until second 5.
    /// </summary>
    private Status status;  //当前状态
    public bool ifearly = false; //是否触发早了的事件
    public bool iflate = false;  //是否触发晚点了的事件

    private GameObject early_button;
    private GameObject late_button;
    private GameObject my_event; //获取满足条件的事件图片

    public enum Status //定义状态
    {
        //睡觉，吃饭，上课，看时间，游戏
        sleep, eat, study, time_watch, game
    }

    private int time;
    private Text state_text; //用于显示当前人物在做什么
    private Text event_text; //用于显示当前的事件

    public void StatusAction(Status status) //根据状态表显示文字
    {
        switch (status)
        {
            case Status.sleep: Sleep(); break;
            case Status.eat: Eat(); break;
            case Status.study: Study(); break;
            case Status.time_watch: Time_watch(); break;
            case Status.game: Game(); break;
        }
    }

    private void Sleep()
    {
        state_text.text = "睡觉觉";
    }

    private void Eat()
    {
        state_text.text = "吃饭饭";
    }

    private void Study()
    {
        state_text.text = "在上课";
    }

    private void Time_watch()
    {
        state_text.text = "看时间";
        // Reveals the two choice buttons so the player can set ifearly or iflate.
        early_button.SetActive(true);
        late_button.SetActive(true);
    }

    private void Game()
    {
        state_text.text = "玩游戏";
    }

    private void Awake()
    {
        state_text = GetComponent<Text>();  //获取所需对象
        my_event = GameObject.Find("Event");
        event_text = my_event.GetComponent<Text>();

        early_button = GameObject.Find("IfEarly");
        late_button = GameObject.Find("IfLate");
        
        my_event.SetActive(false); //一开始还不需要显示这两个东西
        early_button.SetActive(false);
        late_button.SetActive(false);
    }

    private void Update()
    {
        // Truncation makes each check hold for a whole second of frames. For example, time 5
        // covers 5.0 to 5.99 and reruns every frame.
        time = (int)Time.time; //强制转换运行时间
        if (time == 5) //在第五秒起床
        {
            status = Status.eat;
            my_event.SetActive(true); //闹钟响
            event_text.text = "闹钟响啦！！";
        }
        // One second later the message is hidden, so the alarm shows during second 5 only.
        if (time == 6)
        {
            my_event.SetActive(false); //闹钟不响了
        }
        if (time == 10) //第十秒去上课
        {
            status = Status.study;
            my_event.SetActive(true);
            event_text.text = "要上课啦！！";
        }
        if (time == 11)
        {
            my_event.SetActive(false);
        }
        if (time == 15) //第十五秒下课
        {
            status = Status.eat;
            my_event.SetActive(true);
            event_text.text = "终于下课啦！";
        }
        if (time == 16)
        {
            my_event.SetActive(false);
        }
        if (time == 20) //第20秒开始是看时间状态
        {
            status = Status.time_watch;
        }
        // These flags are checked after the timed cases, so a set flag wins over them every frame
        // from then on.
        if (ifearly == true) //提早触发事件时，突出按钮开始玩游戏
        {
            status = Status.game;
        }
        if (iflate == true)
        {
            status = Status.study;
        }
        StatusAction(status); //根据此时状态更新文字
    }
}
