/// <summary>
/// Tyranid types as BioformsSO.type numbers them; callers compare (int)NameType.X.
/// </summary>
public enum NameType
{
    HORMAGAUNT = 1,
    TERMAGANT = 2,
    WARRIOR = 3,
    CARNIFEX = 4,
    LICTOR = 5,
    NEUROTHROPE = 6
}
