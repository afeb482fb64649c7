using UnityEngine;

public class UtilityRPG 

{
    /// <summary>
    /// Converts the xp to money.
    /// </summary>
    public static int XPtoMoney(int xp)
    {
        // Adding 0.5 before the cast rounds to nearest for non-negative xp: 100 xp gives 5.8, so 6
        // money.
        return (int)(xp*0.053f + 0.5f);
    }

    /// <summary>
    /// Converts the xp to respect.
    /// </summary>
    public static int XPtoRespect(int xp)
    {
        // 100 xp gives 23.5 before the cast, so 23 respect.
        return (int)(xp * 0.23f + 0.5f);
    }
}
