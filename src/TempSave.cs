/*
 * Saves level progress and settings as small binary files in the persistent data folder and copies
 * them into StageData. Progress.bin holds two ints; Settings.bin holds a string, three floats and
 * an int. Each reader must read the fields in the same order and with the same types as its
 * writer.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TempSave
{

    public TempSave()
    {

    }
    /* Temporary Save
     * Saves the level progress
     */
    public static void TSave(int T1, int T2)
    {
        StageData.SequenceLoader = T1;
        StageData.BlockLoader = T2;

        // FileMode.Create replaces the file, so it holds only the latest pair: 8 bytes, two 4-byte
        // ints.
        using (FileStream T_File = new FileStream(Application.persistentDataPath + "/Progress.bin", FileMode.Create, FileAccess.Write))
        using (BinaryWriter T_Writer = new BinaryWriter(T_File))
        {

            T_Writer.Write(StageData.SequenceLoader);
            T_Writer.Write(StageData.BlockLoader);

        }

    }

    public static void TLoad()
    {
        // When there is no file, StageData keeps the values it already had.
        if (!File.Exists(Application.persistentDataPath + "/Progress.bin")) { return; }

        using (FileStream T_File = new FileStream(Application.persistentDataPath + "/Progress.bin", FileMode.Open, FileAccess.Read))
        using (BinaryReader T_Reader = new BinaryReader(T_File))
        {
            StageData.SequenceLoader = T_Reader.ReadInt32();
            StageData.BlockLoader = T_Reader.ReadInt32();
        }
        return;
    }

    /*
     * Setting up the very first save here through the settings menu
     */

    public static void SSave(string str, float S1, float S2, float S3)
    {
        StageData.Graphics = str;
        StageData.Slider1 = S1;
        StageData.Slider2 = S2;
        StageData.Slider3 = S3;
        // Each call adds one, starting from the value the last SLoad read or this session's
        // earlier saves.
        StageData.FirstSave++;


        using (FileStream S_File = new FileStream(Application.persistentDataPath + "/Settings.bin", FileMode.Create, FileAccess.Write))
        using (BinaryWriter S_Writer = new BinaryWriter(S_File))
        {
            // BinaryWriter writes the string with a length prefix, which ReadString needs in order
            // to find where the floats begin.
            S_Writer.Write(StageData.Graphics);
            S_Writer.Write(StageData.Slider1);
            S_Writer.Write(StageData.Slider2);
            S_Writer.Write(StageData.Slider3);
            S_Writer.Write(StageData.FirstSave);

        }
    }
    /*
    * Load the Settings
    */
    public static void SLoad()
    {

        // No existence check: FileMode.Open throws if Settings.bin is missing, so callers must
        // make sure it exists first.
        using (FileStream S_File = new FileStream(Application.persistentDataPath + "/Settings.bin", FileMode.Open, FileAccess.Read))
        using (BinaryReader S_Reader = new BinaryReader(S_File))
        {

            StageData.Graphics = S_Reader.ReadString();
            StageData.Slider1 = S_Reader.ReadSingle();
            StageData.Slider2 = S_Reader.ReadSingle();
            StageData.Slider3 = S_Reader.ReadSingle();
            StageData.FirstSave = S_Reader.ReadInt32();

        }
    }
}
