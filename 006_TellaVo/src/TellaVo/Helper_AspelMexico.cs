/*
 * Declares an empty class with no members, so nothing here runs.
 */
namespace TellaVo
{
    public class Helper_AspelMexico
    {
    }
}
