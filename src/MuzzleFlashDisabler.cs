using UnityEngine;

public class MuzzleFlashDisabler : MonoBehaviour
{
    private int counter;
    private int temp;
    /// <summary>
    /// Blinks the flash 2 to 6 times, since Random.Range's int maximum is exclusive. Each off phase
    /// lasts 0.05 s and each on phase 0.09 s, and the sequence always ends with the object
    /// inactive.
    /// </summary>
    public void MuzzleFlashOnner()
    {
        counter = 0;
       temp= Random.Range(2, 7);
        Invoke("Abc", 0.05f);
    }
    void Abc()
    {
        CancelInvoke("Abc");
        this.gameObject.SetActive(false);
        counter++;
        if (counter >= temp)
        {
            CancelInvoke("Xyz");
        }
        else
        {
            Invoke("Xyz", 0.05f);
        }
    }
    void Xyz()
    {
        CancelInvoke("Xyz");
        this.gameObject.SetActive(true);
        Invoke("Abc", 0.09f);
    }
}
