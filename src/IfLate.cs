/*
 * Mirrors the early button: clicking clears the FSM early flag and sets the late flag, so
 * FSM.Update returns the status to study.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class IfLate : MonoBehaviour
{
    public Button ifLate;
    private FSM state;

    private void Awake()
    {
        state = GameObject.Find("State").GetComponent<FSM>();
    }

    private void Start()
    {
        ifLate = GetComponent<Button>();
        ifLate.onClick.AddListener(() =>
        {
            state.ifearly = false; //设true，改变该FSM中state变量的值，其他的相反
            state.iflate = true;
        });
    }
}
