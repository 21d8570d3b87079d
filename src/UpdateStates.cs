/*
 * Each frame reads KeepTrack.Exp and picks a level band by the thresholds 60, 500 and 2000. It
 * writes that level to KeepTrack.Level and the label, and sets the slider to the progress within
 * the band. The checks run in sequence and each later true one overwrites the earlier result, so
 * the highest matching band wins.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateStates : MonoBehaviour
{
    public Slider ExpSdr;
    public Text LvlLables;

    public float Exp;
    public float PercentCalc;

    public float maxExp = 60;

    // Use this for initialization
    void Start()
    {
        LvlLables.text = string.Empty + 1;
    }

    // Update is called once per frame
    void Update()
    {
        Exp = KeepTrack.Exp;
        // KeepTrack.Exp starts at 0, so this base band applies unless experience is negative.
        if (Exp > -1)
        {
            LvlLables.text = string.Empty + 1;
            KeepTrack.Level = 1;
            maxExp = 60;

            // For example, Exp 30 with the maximum at 60 gives 0.5.
            PercentCalc = Exp / maxExp;
            ExpSdr.value = PercentCalc;
        }
        if (Exp > 60)
        {
            LvlLables.text = string.Empty + 2;
            KeepTrack.Level = 2;
            maxExp = 500;

            // For example, Exp 280 gives (280 − 60) / (500 − 60) = 0.5.
            PercentCalc = (Exp - 60)/(maxExp-60);
            ExpSdr.value = PercentCalc;
        }
        if (Exp > 500)
        {
            LvlLables.text = string.Empty + 3;
            KeepTrack.Level = 3;
            maxExp = 2000;

            // The band runs 500 to 2000, where level 4 starts.
            PercentCalc = (Exp - 500)/(maxExp-500);
            ExpSdr.value = PercentCalc;
        }
        if (Exp > 2000)
        {
            LvlLables.text = string.Empty + 4;
            KeepTrack.Level = 4;
            maxExp = 50000;

            PercentCalc = (Exp - 2000) / (maxExp - 2000);
            ExpSdr.value = PercentCalc;
        }
    }
}
