/*
 * Saves and loads player progress in three binary files under Application.persistentDataPath.
 * Player.bin holds progress, lives, coins, packs and two ad times; Achieve.bin holds ten
 * achievement values; Stars.bin holds 64 star counts. Each save first copies its arguments into
 * the PlayerProfile statics and then rewrites the whole file, and each load reads the fields back
 * in the same order. The pack and time setters change a single static and call Player_Save with
 * the current values. Star data is reread from the file on every query.
 */
using System;
using System.IO;
using UnityEngine;

public class Score
{

    public Score()
    {

    }
    /* Player Save
     * Saves the progress, lives, coins, packs and ad times
     */
    public static void Player_Save(int P1, int P2, int P3, int P4)
    {
        PlayerProfile.Sequence_Data = P1;
        PlayerProfile.Block_Data = P2;
        PlayerProfile.Life_Data = P3;
        PlayerProfile.Cards_Data = P4;

        // FileMode.Create truncates any existing file, so each save replaces it whole. The layout
        // is four Int32 values, three one-byte booleans and two Int64 times, 35 bytes in all.
        using (FileStream P_File = new FileStream(Application.persistentDataPath + "/Player.bin", FileMode.Create, FileAccess.Write))
        using (BinaryWriter P_Writer = new BinaryWriter(P_File))
        {
            // The field order must match Player_Load exactly.
            P_Writer.Write(PlayerProfile.Sequence_Data);
            P_Writer.Write(PlayerProfile.Block_Data);
            P_Writer.Write(PlayerProfile.Life_Data);
            P_Writer.Write(PlayerProfile.Cards_Data);
            P_Writer.Write(PlayerProfile.fullgame);
            P_Writer.Write(PlayerProfile.noadd);
            P_Writer.Write(PlayerProfile.salespack);
            // ToBinary keeps the DateTime's Kind together with its ticks; Player_Load reverses it
            // with FromBinary.
            P_Writer.Write(PlayerProfile.SaveTime1.ToBinary());
            P_Writer.Write(PlayerProfile.SaveTime2.ToBinary());

        }

    }

    public static void Player_Load()
    {
        // With no file, the values in PlayerProfile stay as they are.
        if (!File.Exists(Application.persistentDataPath + "/Player.bin")) { return; }

        // A file shorter than 35 bytes makes BinaryReader throw EndOfStreamException partway
        // through, after the fields read before that point have been assigned.
        using (FileStream P_File = new FileStream(Application.persistentDataPath + "/Player.bin", FileMode.Open, FileAccess.Read))
        using (BinaryReader P_Reader = new BinaryReader(P_File))
        {
            PlayerProfile.Sequence_Data = P_Reader.ReadInt32();
            PlayerProfile.Block_Data = P_Reader.ReadInt32();
            PlayerProfile.Life_Data = P_Reader.ReadInt32();
            PlayerProfile.Cards_Data = P_Reader.ReadInt32();
            PlayerProfile.fullgame = P_Reader.ReadBoolean();
            PlayerProfile.noadd = P_Reader.ReadBoolean();
            PlayerProfile.salespack = P_Reader.ReadBoolean();
            PlayerProfile.SaveTime1 = DateTime.FromBinary(P_Reader.ReadInt64());
            PlayerProfile.SaveTime2 = DateTime.FromBinary(P_Reader.ReadInt64());
        }
    }

    /*
     * Achievements, in a file of their own
     */
    public static void Ach_Save(int A1, int A2, int A3, int A4, int A5, int A6, int A7, int A8, int A9, int A10)
    {
        PlayerProfile.ach1 = A1;
        PlayerProfile.ach2 = A2;
        PlayerProfile.ach3 = A3;
        PlayerProfile.ach4 = A4;
        PlayerProfile.ach5 = A5;
        PlayerProfile.ach6 = A6;
        PlayerProfile.ach7 = A7;
        PlayerProfile.ach8 = A8;
        PlayerProfile.ach9 = A9;
        PlayerProfile.ach10 = A10;

        // Ten Int32 values, 40 bytes, written in ach1 to ach10 order to match Ach_Load.
        using (FileStream A_File = new FileStream(Application.persistentDataPath + "/Achieve.bin", FileMode.Create, FileAccess.Write))
        using (BinaryWriter A_Writer = new BinaryWriter(A_File))
        {
            A_Writer.Write(PlayerProfile.ach1);
            A_Writer.Write(PlayerProfile.ach2);
            A_Writer.Write(PlayerProfile.ach3);
            A_Writer.Write(PlayerProfile.ach4);
            A_Writer.Write(PlayerProfile.ach5);
            A_Writer.Write(PlayerProfile.ach6);
            A_Writer.Write(PlayerProfile.ach7);
            A_Writer.Write(PlayerProfile.ach8);
            A_Writer.Write(PlayerProfile.ach9);
            A_Writer.Write(PlayerProfile.ach10);
        }
    }

    public static void Ach_Load()
    {
        // With no file, the flags stay as they are.
        if (!File.Exists(Application.persistentDataPath + "/Achieve.bin")) { return; }

        using (FileStream A_File = new FileStream(Application.persistentDataPath + "/Achieve.bin", FileMode.Open, FileAccess.Read))
        using (BinaryReader A_Reader = new BinaryReader(A_File))
        {
            PlayerProfile.ach1 = A_Reader.ReadInt32();
            PlayerProfile.ach2 = A_Reader.ReadInt32();
            PlayerProfile.ach3 = A_Reader.ReadInt32();
            PlayerProfile.ach4 = A_Reader.ReadInt32();
            PlayerProfile.ach5 = A_Reader.ReadInt32();
            PlayerProfile.ach6 = A_Reader.ReadInt32();
            PlayerProfile.ach7 = A_Reader.ReadInt32();
            PlayerProfile.ach8 = A_Reader.ReadInt32();
            PlayerProfile.ach9 = A_Reader.ReadInt32();
            PlayerProfile.ach10 = A_Reader.ReadInt32();
        }
    }

    /*
     * Stars: one per level, 8 sequences of 8 blocks, kept at the level's best
     */
    public static void SaveStar(int S1, int S2, int Seconds)
    {
        // Reading all 64 counts first keeps every other level's stars when the file is rewritten.
        int[] Stars = ReadStars();
        // Up to 60 seconds earns 3 stars, up to 120 earns 2, and anything longer 1.
        int Earned = 1;
        // Both thresholds are inclusive: 60 seconds earns 3 stars, 61 and 120 earn 2, and 121
        // earns 1.
        if (Seconds <= 60) { Earned = 3; }
        else if (Seconds <= 120) { Earned = 2; }

        // Stars only rise, so a 2-star run on a 3-star level leaves 3. Level (S1, S2) maps to slot
        // S1 * 8 + S2, so (2, 5) is slot 21; S1 and S2 are expected to be 0 to 7.
        if (Earned > Stars[S1 * 8 + S2])
        {
            Stars[S1 * 8 + S2] = Earned;
        }

        using (FileStream S_File = new FileStream(Application.persistentDataPath + "/Stars.bin", FileMode.Create, FileAccess.Write))
        using (BinaryWriter S_Writer = new BinaryWriter(S_File))
        {
            // All 64 slots are written even when none changed, giving a 256-byte file.
            for (int i = 0; i < 64; i++)
            {
                S_Writer.Write(Stars[i]);
            }
        }
    }

    public static int LoadStar(int S1, int S2)
    {
        return ReadStars()[S1 * 8 + S2];
    }

    public static int TotalStar()
    {
        // With stars written by SaveStar, the total runs from 0 to 192, which is three in each of
        // the 64 slots.
        int Total = 0;
        foreach (int Star in ReadStars())
        {
            Total = Total + Star;
        }
        return Total;
    }

    // With no file, every level holds 0 stars.
    private static int[] ReadStars()
    {
        int[] Stars = new int[64];
        // A missing file returns the zero-filled array, so a new player has 0 stars everywhere and
        // a total of 0.
        if (!File.Exists(Application.persistentDataPath + "/Stars.bin")) { return Stars; }

        using (FileStream S_File = new FileStream(Application.persistentDataPath + "/Stars.bin", FileMode.Open, FileAccess.Read))
        using (BinaryReader S_Reader = new BinaryReader(S_File))
        {
            for (int i = 0; i < 64; i++)
            {
                Stars[i] = S_Reader.ReadInt32();
            }
        }
        return Stars;
    }

    /*
     * Saves the stage to play next
     */
    public static void SaveQ(int Q1, int Q2)
    {
        TempSave.TSave(Q1, Q2);
    }

    /*
     * Ad times and packs, saved with the player's file
     */
    public static void SaveTheTime(DateTime T1, DateTime T2)
    {
        PlayerProfile.SaveTime1 = T1;
        PlayerProfile.SaveTime2 = T2;
        // Passing the current profile values back means only the two times differ in the rewritten
        // file.
        Player_Save(PlayerProfile.Sequence_Data, PlayerProfile.Block_Data, PlayerProfile.Life_Data, PlayerProfile.Cards_Data);
    }

    public static void CancelAds()
    {
        // Same pattern as SaveTheTime: one flag is set, then Player.bin is rewritten with every
        // other field unchanged.
        PlayerProfile.noadd = true;
        Player_Save(PlayerProfile.Sequence_Data, PlayerProfile.Block_Data, PlayerProfile.Life_Data, PlayerProfile.Cards_Data);
    }

    public static void Boughtthegame()
    {
        PlayerProfile.fullgame = true;
        Player_Save(PlayerProfile.Sequence_Data, PlayerProfile.Block_Data, PlayerProfile.Life_Data, PlayerProfile.Cards_Data);
    }

    public static void Boughtsalespack()
    {
        PlayerProfile.salespack = true;
        Player_Save(PlayerProfile.Sequence_Data, PlayerProfile.Block_Data, PlayerProfile.Life_Data, PlayerProfile.Cards_Data);
    }
}
