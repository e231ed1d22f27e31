/*
 * Shows the required heart count with a leading minus in two Text components.
 */
using UnityEngine;
using UnityEngine.UI;

public class heartrequired : MonoBehaviour
{
    public Text heartrequiredtext;
    // Use this for initialization
    void Start()
    {
        heartrequiredtext.text = "-" + valuepasser.instance.heartrequirednumb.ToString();
        GetComponent<Text>().text = heartrequiredtext.text;
    }
}
