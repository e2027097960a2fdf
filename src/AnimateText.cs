/*
 * Writes a message into this GameObject's Text, optionally fires the Animator's TextAnimate
 * trigger, and can clear the message after a delay through ClearText.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimateText : MonoBehaviour
{
    public bool playAutoAnimateWithShown;

    Text m_text;
    Animator m_anim;

    void Awake()
    {
        m_text = GetComponent<Text>();
        m_anim = GetComponent<Animator>();
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ShowText(string msg)
    {
        m_text.text = msg;
    }

    public void ShowText(string msg, float time)
    {
        m_text.text = msg;

        // ClearText is invoked by its name as a string, so renaming that method breaks this call
        // without a compile error; a time of 0 still clears the text on the next frame.
        Invoke("ClearText", time);
    }

    public void ShowTextWithAnimation(string msg)
    {
        m_text.text = msg;
        m_anim.SetTrigger("TextAnimate");
    }

    public void ShowTextWithAnimation(string msg, float time)
    {
        m_text.text = msg;
        m_anim.SetTrigger("TextAnimate");

        // Unlike ShowText, a time of 0 or less leaves the message showing.
        if (0 < time)
            Invoke("ClearText", time);
    }

    public void ClearText()
    {
        m_text.text = string.Empty;
    }
}
