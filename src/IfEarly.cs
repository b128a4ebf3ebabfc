/*
 * On click, this button sets the State object's FSM early flag and clears its late flag, so
 * FSM.Update switches the status to game.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class IfEarly : MonoBehaviour
{
    public Button ifEarly;
    private FSM state;

    private void Awake()
    {
        state = GameObject.Find("State").GetComponent<FSM>();
    }

    // Start is called before the first frame update
    private void Start()
    {
        ifEarly = GetComponent<Button>();
        ifEarly.onClick.AddListener(() =>
        {
            state.ifearly = true; //设true，改变该FSM中state变量的值，其他的相反
            state.iflate = false;
        });
    }
}
