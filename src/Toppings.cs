using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty behaviour; it adds nothing beyond being attachable as a component.
/// </summary>
public class Toppings : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
