/*
 * Keeps the attached button locked until Escapee2.unlock is true, rechecking the flag every frame
 * so the button follows any change to it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button of level 4 which is initial locked.
/// </summary>
public class Level4Button : MonoBehaviour
{
    public static Button level4Button;
    
    void Start()
    {
        level4Button = GetComponent<Button>();
        level4Button.interactable = false;
    }

    
    void Update()
    {
        if(Escapee2.unlock)
        {
            level4Button.interactable = true;
        }
        else
        {
            level4Button.interactable = false;
        }
    }
}
