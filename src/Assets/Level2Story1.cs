/*
 * Types a level story into the attached TextMeshPro label one character at a time, using a
 * coroutine that Start launches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Level2Story1 : MonoBehaviour
{
    public TextMeshProUGUI firstLevelStoryText;

    /// <summary>
    /// Private, so unlike FirstLevelStory the text cannot be changed in the Inspector.
    /// </summary>
    private string firstLevelStoryString = "Reaching the third cave, the traveler found himself in a harder level.\n\nThe only thing he sees, plenty of floating stairs.\nI wonder if he will make it easily though.\n\nI guess this will be hard for the traveler.\nBut with your help, it will be easy.\nFocus your mind and help the traveler achieve his goal and dream to reach the fourth cave.\n\nRemember, POWERUPS are the key to reach the floating point he wants to reach.\nAlthough there are times that powerups can lead to a disaster :>.\n\nAnyways, help the traveler as this is going to be his greatest achievement in his life.\n\nGood luck!";
    // Start is called before the first frame update
    void Start()
    {
        firstLevelStoryText = GetComponent<TextMeshProUGUI>();
        StartCoroutine(firstLevelStoryDelayer());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator firstLevelStoryDelayer()
    {
        // Each pass appends one character, then waits 0.01 s; a wait resumes on a frame, so at 60
        // fps about one character lands per frame. Each \n breaks a line in the label as it is
        // typed.
        for (int i = 0; i < firstLevelStoryString.Length; i++)
        {
            firstLevelStoryText.text += firstLevelStoryString[i];
            yield return new WaitForSeconds(0.01f);
        }
    }
}
