using UnityEngine;
public class EndAnimationController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Plays the same "Owari" sound as FinishMarkAnimationController, at full volume.
    /// </summary>
    public void SetSoundFinish()
    {
        Sound.PlaySE("Owari", 1.0f);
    }
}
