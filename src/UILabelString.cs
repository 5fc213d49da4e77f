/*
 * Sets the required UILabel's text once at Awake from the StringTable entry named by stringType.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
[AddComponentMenu("UILabelString")]
public class UILabelString : MonoBehaviour
{

    [HideInInspector]
    public string stringType;
    private void Awake()
    {
        string str = StringTable.instance.GetString(this.stringType);

        // Only null triggers the fallback; an empty string is shown as is.
        if (str == null)
        {
            Debug.LogError("[UILabelString] StringType is null : " + gameObject.name + " " + transform.parent.name);

            str = "No string";
        }

        GetComponent<UILabel>().text = str;
    }
}
