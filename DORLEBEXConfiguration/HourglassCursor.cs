/*
 * Shows the wait cursor from construction until Dispose restores the saved one, so a using block
 * can cover slow work.
 */
using System.Windows.Forms;
namespace LanteRa.DORLEBEXConfiguration
{
    class HourglassCursor : System.IDisposable
    {
        private Cursor saveCursor;
        internal HourglassCursor()
        {
            saveCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = saveCursor;
        }
    }
}
