/*
 * Types a story into the attached TextMeshPro label one character at a time, using a coroutine
 * that Start launches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class FirstLevelStory : MonoBehaviour
{
    public TextMeshProUGUI firstLevelStoryText;


    /// <summary>
    /// Public, so a value set in the Inspector replaces this default.
    /// </summary>
    public string firstLevelStoryString = "There was once a traveler who loves going to places that is beyond his limit.\n\nOn an unexpectable moment, he found a dungeon that has mysterious portals and blocks that surrounds the entire cave.\n\nBeing a brave traveler, the guy entered the portal and found himself in a cave where there are guards, equipments and portals.\n\nHelp him reach the end portal.\n\nIn able to access the portal, he needs to get and equip all the requirements needed. This includes items such as battery, antenna, medical kit and flashlight.\n\nGood luck!";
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
        // fps about one character lands per frame, roughly 60 a second. The text is added after
        // whatever the label already holds.
        for (int i = 0; i < firstLevelStoryString.Length; i++)
        {
            firstLevelStoryText.text += firstLevelStoryString[i];
            yield return new WaitForSeconds(0.01f);
        }
    }
}
