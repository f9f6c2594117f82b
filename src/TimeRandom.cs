/*
 * Once per second after Start, draws four distinct digits from 0 to 9 and shows them in the txtR
 * labels. genRnd fills CNum, which Update copies into txtR, so txtR needs at least four entries.
 */
using UnityEngine;

using UnityEngine.UI;

public class TimeRandom : MonoBehaviour
{
    public Text txtNum;
    public Text[] txtR;

    private float fStartTime;
    private int iCount = 0;

    private int[] CNum = new int[4];
    // Start is called before the first frame update
    void Start()
    {
        fStartTime = Time.time;
        iCount = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // iCount counts whole seconds since Start. A long frame triggers at most one draw, so any
        // missed seconds are caught up over the following frames.
        if (Time.time - fStartTime >= iCount)
        {
            genRnd(0, 9, 4);

            for (int i = 0; i < CNum.Length; i++)
            {
                txtR[i].text = CNum[i].ToString();
            }

            iCount++;
        }
    }

    public void genRnd(int min, int max, int takeOut)

    {

        int range = max - min + 1;

        int rndUpLimit = range;

        int[] rndNum = new int[range];

        int i = 0, j = 0;

        for (i = 0; i < range; i++) rndNum[i] = min + i;

        for (i = 0; i < takeOut; i++)

        {

            int rnd = Random.Range(0, rndUpLimit);

            Debug.Log(rnd.ToString() + " " + rndNum[rnd].ToString());

            CNum[i] = rndNum[rnd];

            // Shifting the later values left removes the drawn one so it cannot repeat. For
            // example, with the pool 0..9 and rnd 3, the value 3 is taken and 0,1,2,4..9 remain.
            for (j = rnd; j < rndUpLimit - 1; j++) rndNum[j] = rndNum[j + 1];

            rndUpLimit--;

        }
    }
}
