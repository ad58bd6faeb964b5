/*
 * Flickers its own GameObject: MuzzleFlashOnner picks 2 to 6 off-switches, then FlashOff and
 * FlashOn schedule each other through Invoke (0.05 s off, 0.09 s on) until FlashOff has run that
 * many times, leaving the object inactive.
 */
using UnityEngine;

public class MuzzleFlashDisabler : MonoBehaviour
{
    private int counter;
    private int blinkCount;
    public void MuzzleFlashOnner()
    {
        counter = 0;
       blinkCount= Random.Range(2, 7);
        Invoke("FlashOff", 0.05f);
    }
    void FlashOff()
    {
        CancelInvoke("FlashOff");
        this.gameObject.SetActive(false);
        counter++;
        if (counter >= blinkCount)
        {
            CancelInvoke("FlashOn");
        }
        else
        {
            Invoke("FlashOn", 0.05f);
        }
    }
    void FlashOn()
    {
        CancelInvoke("FlashOn");
        this.gameObject.SetActive(true);
        Invoke("FlashOff", 0.09f);
    }
}
