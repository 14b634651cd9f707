/*
 * Each frame, Output checks the Global flags. It recomputes the adjusted monster XP or the party
 * thresholds, writes them to text fields, and then rates the encounter by comparing the two. A
 * flag is cleared once its work is done, so work runs only after an input changes. Both flags
 * start true, so the first frame fills every field.
 */
using UnityEngine;
using TMPro;
using Assets;

public class Output : MonoBehaviour
{
    int totalOutXP;

    int pEasy;
    int pMed;
    int pHard;
    int pDeadly;

    public TMP_Text easy;
    public TMP_Text med;
    public TMP_Text hard;
    public TMP_Text deadly;
    public TMP_Text EXp;
    public TMP_Text Multi;
    public TMP_Text TotExp;
    public TMP_Text ER;
    public TMP_Text CR;

    /// <summary>
    /// Rows give the per-player easy, medium, hard and deadly thresholds. Columns are player levels
    /// 1 to 20, read at column playerLvl-1.
    /// </summary>
    int[,] xpGraph = new int[4, 20] {
        { 25,50,  75,  125, 250, 300, 350, 450,  550,  600, 800, 1000, 1100, 1250, 1400, 1600, 2000, 2100,  2400,  2800 },
        { 50, 100,150, 250, 500, 600, 750, 900,  1100, 1200,1600,2000,  2200, 2500, 2800, 3200, 3900, 4200,  4900,  5700 },
        { 75, 150,225, 375, 750, 900, 1100,1400, 1600, 1900,2400,3000,  3400, 3800, 4300, 4800, 5900, 6300,  7300,  8500 },
        { 100,200,400, 500, 1100,1400,1700,2100, 2400, 2800,3600,4500,  5100, 5700, 6400, 7200, 8800, 9500, 10900, 12700}
    };

    //Updates the encounter difficulty and the players difficulty tables
    void Update()
    {
        if (Global.updateMonster)
        {
            calcMonster();
            Global.updateMonster = false;
            //since the monster was updated we need to update the encounter table
            CalcOutput();
        }
        // When both flags are set, CalcOutput runs twice in the same frame, and the second run
        // uses the new thresholds.
        if (Global.updatePlayers)
        {
            CalcPlayers();
            Global.updatePlayers = false;
            CalcOutput();
        }
    }

    //calculates the total XP and with the multiplier and places it in the textboxes
    public void calcMonster()
    {
        float multi = 0;
        int count = Global.totalCount;

        // Sets the multiplier from the total monster count: 1 gives 1, 2 gives 1.5, and 3 to 6
        // give 2. A count of 0 or less keeps 0.
        switch (count)
        {
            case 1:
                multi = 1;
                break;
            case 2:
                multi = 1.5f;
                break;
            default:
                if (count >= 3 && count <=6)
                {
                    multi = 2f;
                }
                break;

        }
        
        // Overrides only for larger groups: 7 to 10 give 2.5, 11 to 14 give 3, and 15 or more give
        // 4.
        switch (count)
        {
            case 7:
            case 8:
            case 9:
            case 10:
               multi =2.5f;
               break;
            default:
               if(count >= 11 && count <= 14)
                {
                    multi=3;
                }
                else if (count >= 15)
                {
                    multi = 4;
                }
               break;

        }


        // The result is cut to a whole number: 4 monsters with 300 total xp use multiplier 2 and
        // show 600 xp.
        totalOutXP = (int)(multi * Global.totalXP);
        EXp.text = string.Format("{0} xp", totalOutXP);
        Multi.text = multi.ToString();
        TotExp.text = string.Format("{0} xp", Global.totalXP);
        CR.text = string.Format("{0}", Global.totatCR);
    }

    //calculates the values of the encounter difficulty players difficulty tables 
    public void CalcPlayers()
    {
        // Each threshold is the party size times the table entry. For example, 4 players at level
        // 1 give 100, 200, 300 and 400 xp.
        pEasy = Global.playerCount * xpGraph[0, Global.playerLvl-1];
        pMed = Global.playerCount * xpGraph[1, Global.playerLvl-1];
        pHard = Global.playerCount * xpGraph[2, Global.playerLvl-1];
        pDeadly = Global.playerCount * xpGraph[3, Global.playerLvl-1];
        easy.text = string.Format("{0} xp", pEasy);
        med.text = string.Format("{0} xp", pMed);
        hard.text = string.Format("{0} xp", pHard);
        deadly.text = string.Format("{0} xp", pDeadly);
        
    }


    public void CalcOutput()
    {
        Debug.Log(totalOutXP.ToString());


        // Anything below the medium threshold is rated Easy, and anything at or above deadly falls
        // through to Deadly.
        if (totalOutXP < pMed)
        {
            ER.text = "Easy";
            return;
        }
        
        if (totalOutXP>= pMed && totalOutXP< pHard)
        {
            ER.text = "Medium";
            return;
        }
        
        if (totalOutXP>= pHard && totalOutXP < pDeadly)
        {
            ER.text = "Hard";
            return;
        }
        

        ER.text = "Deadly";
    }


    public void SaveMonster()
    {
        Global.save("encounter.txt");
    }

}
