// Stand-in for the ArabicSupport library: src/ names its namespace in using directives and calls
// nothing in it.
namespace ArabicSupport
{
    public static class ArabicFixer
    {
    }
}
