/*
 * Slides the object along x between -iMargin and +iMargin at fSpeed units per second, flipping
 * iDir at each edge, with z fixed at 0. Each frame it also writes speed and margin into the two
 * Text fields, and SS, SA, MS and MA step those values by one within bounds.
 */
using UnityEngine;

using UnityEngine.UI;

public class LRMove1 : MonoBehaviour
{
    public float fX;
    public float fY;

    public float fSpeed = 1f;
    public int iDir = 1;
    public int iMargin = 9;

    public Text txtSpeed;
    public Text txtMargin;

    // Start is called before the first frame update
    void Start()
    {
        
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
                transform.position = new Vector3(fX, fY, 0);
            }
            else
            {
                iDir = -1;
            }
        }
        else
        {
            // With iDir at -1 this bound is -iMargin. The test runs before the step, so fX may
            // pass an edge by one frame's movement.
            if (fX > iDir * iMargin)
            {
                fX += fSpeed * Time.deltaTime * iDir;
                transform.position = new Vector3(fX, fY, 0);
            }
            else
            {
                iDir = 1;
            }
        }
    }

    public void SS()
    {
        if(fSpeed >  0)
            fSpeed--;
    }

    public void SA()
    {
        if(fSpeed < 10)
            fSpeed++;
    }

    public void MS()
    {
        // MS and MA keep the margin between 1 and 8, so the default 9 can only be lowered.
        if(iMargin > 1)
            iMargin--;
    }

    public void MA()
    {
        if(iMargin < 8)
            iMargin++;
    }
}
