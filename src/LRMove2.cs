/*
 * Moves the object along x only while a direction is chosen, and halts at -iMargin or +iMargin
 * instead of turning back. LeftPress, RightPress and StopPress set iDir to -1, 1 or 0. Update then
 * moves by that direction and swaps the button sprites so the active direction shows its second
 * sprite. Speed and margin step by one within fixed bounds.
 */
using UnityEngine;

using UnityEngine.UI;

public class LRMove2 : MonoBehaviour
{
    public int iDir;

    public float fX;
    public float fY;
    public float fZ;

    public float fSpeed = 1f;
    public int iMargin = 9;

    public Text txtSpeed;
    public Text txtMargin;

    public Sprite[] spLeft;
    public Button btnLeft;

    public Sprite[] spRight;
    public Button btnRight;

    // Start is called before the first frame update
    void Start()
    {
        // Reading the start position keeps fY and fZ at their placement while only fX changes.
        fX = transform.position.x;
        fY = transform.position.y;
        fZ = transform.position.z;
    }

    // Update is called once per frame
    void Update()
    {
        txtSpeed.text = string.Format("{0:F0}", fSpeed);
        txtMargin.text = iMargin.ToString();

        if (iDir > 0)
        {
            if (fX < iMargin)
            {
                fX += fSpeed * Time.deltaTime;
                transform.position = new Vector3(fX, fY, fZ);
            }
        }
        else if (iDir < 0)
        {
            // iDir is -1 here, so the left bound is -iMargin. Reaching it stops motion but leaves
            // iDir at -1, so only another press restarts it.
            if (fX > iDir * iMargin)
            {
                fX += fSpeed * Time.deltaTime * iDir;
                transform.position = new Vector3(fX, fY, fZ);
            }
        }

        // Index 0 is shown when a direction is inactive and index 1 when it is active, so each
        // array needs at least two entries. Any iDir other than -1, 0 or 1 leaves the sprites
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

    public void SS()
    {
        if (fSpeed > 0)
            fSpeed--;
    }

    public void SA()
    {
        if (fSpeed < 10)
            fSpeed++;
    }

    public void MS()
    {
        // Together with MA this keeps the margin between 1 and 8. The default 9 can only be
        // lowered.
        if (iMargin > 1)
            iMargin--;
    }

    public void MA()
    {
        if (iMargin < 8)
            iMargin++;
    }
}
