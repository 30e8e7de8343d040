/*
 * Declares an empty class that carries no members or behaviour.
 */
using System.Data.Sql;

namespace TellaVo
{
    public class Helper_MyMelneNoCR
    {
    }
}
