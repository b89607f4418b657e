using UnityEngine;

public class Tires : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Rotates by -60° at 1000°/s and loops, so both wheels spin for as long as the scene runs.
        iTween.RotateBy(GameObject.Find("tyre"), iTween.Hash("z", -60f, "speed", 1000f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        iTween.RotateBy(GameObject.Find("t2"), iTween.Hash("z", -60f, "speed", 1000f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
