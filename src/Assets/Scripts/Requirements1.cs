/*
 * Shows the count as "Requirements: n/4", rebuilding the label every frame from the static counter
 * that Escapee1 and the menu scripts write.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Requirements text Counter.
/// </summary>
public class Requirements1 : MonoBehaviour
{
    public static TextMeshProUGUI requirementsText;
    public static int requirementsCounter;
    
    void Start()
    {
        requirementsText = GetComponent<TextMeshProUGUI>();
        
    }

    
    void Update()
    {
        requirementsText.text = "Requirements: " + requirementsCounter.ToString() + "/4";
    }
}
