using System;
using UnityEngine;

/// <summary>
/// Static values for the player's progress, purse, achievements, packs and ad times.
/// </summary>
public class PlayerProfile
{

    /// <summary>
    /// The furthest level reached.
    /// </summary>
    public static int Sequence_Data;
    public static int Block_Data;
    public static int Life_Data;
    public static int Cards_Data;
    public static int ach1;
    public static int ach2;
    public static int ach3;
    public static int ach4;
    public static int ach5;
    public static int ach6;
    public static int ach7;
    public static int ach8;
    public static int ach9;
    public static int ach10;
    /// <summary>
    /// Packs owned: the full game, no ads and the sales pack.
    /// </summary>
    public static bool fullgame;
    public static bool noadd;
    public static bool salespack;
    /// <summary>
    /// When the last rewarded coin and the last rewarded life were given.
    /// </summary>
    public static DateTime SaveTime1;
    public static DateTime SaveTime2;
}
