/*
 * Keeps the attached button locked until Escapee.unlock is true, checking the flag every frame so
 * the button also relocks if the flag is cleared.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button of level 2 which is initial locked.
/// </summary>
public class Level2Button : MonoBehaviour
{
    public static Button level2Button;

    private void Start()
    {
        level2Button = GetComponent<Button>();
        level2Button.interactable = false;
    }
    private void Update()
    {
        if (Escapee.unlock)
        {
            level2Button.interactable = true;
        }
        else
        {
            level2Button.interactable = false;
        }
    }
}
