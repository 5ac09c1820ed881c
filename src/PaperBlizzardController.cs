/*
 * Animates one falling scrap of paper. On start it tweens down 1600 units and left a random amount
 * over 7 seconds with DOTween, and it destroys itself once its local y reaches -700.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PaperBlizzardController : MonoBehaviour
{
    private Image paperIM;
    private Transform paperTF;
    private float moveX;

    void Start()
    {
        paperIM = GetComponent<Image>();
        paperTF = transform;
        // Integer arguments select the int overload, so moveX is a whole number from 100 to 199.
        moveX = Random.Range(100, 200);

        MovePaper();
    }

    void Update()
    {
        if (paperTF.localPosition.y <= -700f)
        {
            Destroy(gameObject);
        }
    }

    public void MovePaper()
    {
        paperTF.DOLocalMove(new Vector3(paperTF.localPosition.x - moveX, paperTF.localPosition.y - 1600f, paperTF.localPosition.z), 7f);
    }
}
