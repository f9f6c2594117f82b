/*
 * Marks which of two direction buttons is active by setting their sprites each frame from iDir: -1
 * shows the left button active, 1 the right, and 0 both inactive. LeftPress, RightPress and
 * StopPress set iDir.
 */
using UnityEngine;

using UnityEngine.UI;

public class TwoStepBtn : MonoBehaviour
{
    public Sprite[] spLeft;
    public Button btnLeft;

    public Sprite[] spRight;
    public Button btnRight;

    public int iDir;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Each sprite array needs at least two entries. Other iDir values leave the sprites
        // unchanged.
        switch (iDir)
        {
            case 0:
                btnLeft.image.sprite = spLeft[0];
                btnRight.image.sprite = spRight[0];
                break;
            case -1:
                btnLeft.image.sprite = spLeft[1];
                btnRight.image.sprite = spRight[0];
                break;
            case 1:
                btnLeft.image.sprite = spLeft[0];
                btnRight.image.sprite = spRight[1];
                break;

        }
    }

    public void LeftPress()
    {
        iDir = -1;
    }

    public void RightPress()
    {
        iDir = 1;
    }

    public void StopPress()
    {
        iDir = 0;
    }
}
