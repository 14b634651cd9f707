using UnityEngine;
using Assets;

/// <summary>
/// Turns zero-based dropdown indexes into a party size and level, then flags Output to recalculate
/// the thresholds.
/// </summary>
public class PlayerInfo : MonoBehaviour
{
    public static int count;

    public void updateCount(int count)
    {
        Global.updatePlayers = true;        
        Global.playerCount = count + 1;
    }

    public void updateLevel(int lvl)
    {
        Global.updatePlayers = true;        
        Global.playerLvl = lvl + 1;
    }


}
