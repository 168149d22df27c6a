/*
 * Keeps the attached button locked until Escapee1.unlock, set when that level's EndPortal accepts
 * the player, is true; the flag is rechecked every frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button of level 3 which is initial locked.
/// </summary>
public class Level3Button : MonoBehaviour
{
    public static Button level3Button;

    void Start()
    {
        level3Button = GetComponent<Button>();
        level3Button.interactable = false;
    }

    
    void Update()
    {
        if (Escapee1.unlock)
        {
            level3Button.interactable = true;
        }
        else
        {
            level3Button.interactable = false;
        }
    }
}
