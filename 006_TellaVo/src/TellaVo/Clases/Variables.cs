/*
 * Declares Variables, a static class that so far holds no members.
 */
namespace TellaVo.Clases
{
    public static class Variables
    {
    }
}
