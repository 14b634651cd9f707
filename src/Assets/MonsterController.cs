/*
 * Each instance tracks one monster row's challenge rating, XP and count. It adds only the change
 * in each to the Global totals, then sets updateMonster so Output recomputes.
 */
using UnityEngine;
using TMPro;
using Assets;


public class MonsterController : MonoBehaviour
{
    
    double cr;
    double crOld;
    int xp;
    int count;
    int xpOld;
    int countOld;
    int outXp;
    double outCr;

    public TMP_Dropdown crDD;
    /// <summary>
    /// Uses crDD.value, not the argument. Indexes 0, 1 and 2 give 0.25, 0.5 and 0.75, and any
    /// higher index n gives n-2, so index 5 gives 3.
    /// </summary>
    public void CR_Changed(int inCR)
    {
  
        if (crDD.value == 0)
        {
            cr = 0.25;
        }
        else if (crDD.value == 1)
        {
            cr = .5;
        }
        else if (crDD.value == 2)
        {
            cr = .75;
        }
        else
        { cr = crDD.value - 2; }
        
        count_changed(countOld);

    }

    public void XP_Changed(string inXP)
    {        
        int.TryParse(inXP, out xp);
        count_changed(countOld);
    }

    public void count_changed(int inCount)
    {

        // A cr of 0 means no dropdown change has happened yet, so it counts as 0.25.
        if (cr == 0)
        {
            cr = .25;
        }

        count = inCount;
        outXp = count * xp;
        outCr = count * cr;

        Debug.Log(cr.ToString());

        // Applies only the difference: going from 1 to 2 monsters at 100 xp turns outXp 100 into
        // 200, so totalXP rises by 100.
        Global.totalXP += (outXp - xpOld);
        Global.totalCount += (count - countOld);
        Global.totatCR += (outCr - crOld);
        //Needed to keep a running tally for buttons that add/subtract one
        crOld = outCr;
        xpOld = outXp;
        countOld = count;
        Global.updateMonster = true;        
    }
}
