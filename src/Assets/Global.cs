/*
 * Holds the encounter state every script shares: running monster totals, party size and level, and
 * flags that make Output recompute. save writes those values as key=value lines.
 */
namespace Assets
{
    static class Global
    {
        public static bool updateMonster = true;
        public static bool updatePlayers = true;
        public static int totalXP = 0;
        public static int totalCount = 0;
        public static int playerLvl = 1;
        public static int playerCount = 1;
        public static double totatCR = 0;
        
        public static void save(string fileName)
        {
            // Overwrites the whole file on each call.
            System.IO.File.WriteAllLines(fileName, new[]
            {
                "playerCount=" + playerCount,
                "playerLvl=" + playerLvl,
                "totalCount=" + totalCount,
                "totalXP=" + totalXP,
                "totatCR=" + totatCR
            });
        }
        
    }
   
}
