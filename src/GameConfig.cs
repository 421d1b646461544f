/*
 * Serializable version pair; the constructor sets both to 1.0.0.
 */
using System;

[Serializable]
public class GameConfig
{
    public string Version;
    public string ResVersion;

    public GameConfig()
    {
        Version = "1.0.0";
        ResVersion = "1.0.0";
    }
}
