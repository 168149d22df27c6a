/*
 * Types a level story into the attached TextMeshPro label one character at a time, using a
 * coroutine that Start launches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Level2Story2 : MonoBehaviour
{
    public TextMeshProUGUI firstLevelStoryText;

    private string firstLevelStoryString = "WHAT IS THIS!?!?\n\nThe cave is splitted unto two colors!\nHow can this phenomenon even happen!\nTHIS IS SURREAL!\n\nW-wait, th-there's something on the end of the cave!\nI need to get in there fast!\n\nHelp the traveler to reach the end of the cave.\n\nA simple reminder, there can be \n\n\nTRAPS!!!!!!";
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
        // Each pass appends one character, then waits 0.01 s; at 60 fps about one character lands
        // per frame, so the run of blank lines shows as a pause.
        for (int i = 0; i < firstLevelStoryString.Length; i++)
        {
            firstLevelStoryText.text += firstLevelStoryString[i];
            yield return new WaitForSeconds(0.01f);
        }
    }
}
