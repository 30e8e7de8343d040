// Stand-in for WelveLor.StringDecoder: the table of hidden strings it decodes is not part of the source.
// Nothing is decoded here. Each index gives an opaque text of its own (never empty, never a real value),
// so every comparison, query or message that needs the hidden value keeps failing.
namespace WelveLor
{
    public static class StringDecoder
    {
        public static string eo(int indice)
        {
            return "\u00ABeo " + indice + "\u00BB";
        }

        public static string GetS(int indice)
        {
            return "\u00ABGetS " + indice + "\u00BB";
        }
    }
}
