/*
 * Starts pop-up open and close animations through Animator triggers and forwards three completion
 * calls to UnityEvents set in the inspector.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PopUpAnimationEvent : MonoBehaviour
{
    Animator anim;
    public UnityEvent closeEvent = new UnityEvent();
    public UnityEvent doneOpenEvent = new UnityEvent();
    public UnityEvent doneExpandEvent = new UnityEvent();

    void Awake()
    {
        // Needs an Animator on the same GameObject; otherwise anim stays null and both trigger
        // methods fail.
        anim = GetComponent<Animator>();
    }

    public void OpenPopUp()
    {
        // The trigger string must match the Animator parameter exactly, spaces included.
        anim.SetTrigger("Open Pop Up");
    }

    public void ClosePopUp()
    {
        anim.SetTrigger("Close Pop Up");
    }

    public void OnClosePopUp()
    {
        closeEvent.Invoke();
    }

    public void InvokeDoneOpenEvent()
    {
        doneOpenEvent.Invoke();
    }

    public void DoneExpandPanel()
    {
        doneExpandEvent.Invoke();
    }

}
