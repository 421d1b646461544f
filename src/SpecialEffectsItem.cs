/*
 * Pairs a name with a list of special effects data entries.
 */
using System.Collections.Generic;

public class SpecialEffectsItem
{
    public string Name = string.Empty;
    /// <summary>
    /// Starts null until assigned, unlike Name, which starts empty.
    /// </summary>
    public List<SpecialEffectsData> EffectsList;
}
