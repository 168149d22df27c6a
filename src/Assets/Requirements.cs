using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Requirements : MonoBehaviour
{
    public static TextMeshProUGUI requirementsText;
    public static int requirementsCounter;
    // Start is called before the first frame update
    void Start()
    {
        requirementsText = GetComponent<TextMeshProUGUI>();
    }

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame so the label follows the static counter set by Escapee.
        requirementsText.text = "Requirements: " + requirementsCounter.ToString() + "/4";
    }
}
