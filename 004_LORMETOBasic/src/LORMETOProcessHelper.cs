namespace LORMETO.Basic
{
    /// <summary>
    /// Holds no members; process-related helpers are expected to sit alongside the other
    /// LORMETO.Basic helpers.
    /// </summary>
    public class LORMETOProcessHelper
    {
    }
}
