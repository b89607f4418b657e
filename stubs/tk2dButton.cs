// Stand-in for 2D Toolkit's tk2dButton: a press sends messageName to targetObject, only while the
// button is enabled. Press is the host's tap.
using UnityEngine;

public class tk2dButton : Behaviour
{
    public GameObject targetObject;
    public string messageName;

    public void Press()
    {
        if (enabled) targetObject.SendMessage(messageName);
        else Engine.Log(name + ": pressed while disabled, nothing happens");
    }
}
