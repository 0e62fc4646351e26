namespace MIA.Classes
{
    /// <summary>
    /// Holds no members; nothing in these files refers to it.
    /// </summary>
    class Enums
    {
    }
}
