/*
 * Types the story text into the attached TextMeshPro label one character at a time, starting when
 * the object starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// Makes a wait each letter for story effect and readability. Also played at the same time with the script in level 2 game.
/// </summary>
public class Level2Story : MonoBehaviour
{
    public TextMeshProUGUI firstLevelStoryText;
    private string firstLevelStoryString = "After getting unto the portal, he again found himself in an another cave.\n\nHe realized that there are four caves in total. Nevertheless, no matter how hard the terrain he said, he will continue to pursue his identification of the cave and continue to follow his path.\n\nHelp him reach the fourth cave where theory says there is a treasure that awaits an almighty traveler who is brave enough to defeat the cave.\n\nIt is now your duty to guide him as a lone traveler and reach his destination.\n\nGood luck!";
    
    
    void Start()
    {
        firstLevelStoryText = GetComponent<TextMeshProUGUI>();
        StartCoroutine(firstLevelStoryDelayer());
    }

    void Update()
    {
        

    }

    /// <summary>
    /// Appends one character per pass to whatever text the label already holds. WaitForSeconds
    /// cannot resume before the next frame, so at 60 frames per second the pace is about one
    /// character per frame rather than the requested 0.01 s.
    /// </summary>
    IEnumerator firstLevelStoryDelayer()
    {
        for(int i = 0; i < firstLevelStoryString.Length; i++)
        {
            firstLevelStoryText.text = firstLevelStoryText.text + firstLevelStoryString[i];
            yield return new WaitForSeconds(0.01f);
        }
    }
}
