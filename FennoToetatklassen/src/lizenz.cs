/*
 * Holds the result of a license check as a single read-only flag, set once by the constructor.
 */
namespace FennoTo.hilfsmethoden
{
    /// <summary>
    /// Ergebnis der Lizenzprüfung
    /// </summary>
    public class lizenz
    {
        bool lizenzok;

        public lizenz(bool _lizenzok)
        {
            lizenzok = _lizenzok;
        }

        public bool Lizenzok
        {
            get { return lizenzok; }
        }
    }
}
