/*
 * Declares an internal class with no members or behavior.
 */
using System.Windows.Forms;
using System.Data.SQLite;

namespace banbantong.DAL
{
    class TeachMidDAL
    {
    }
}
