/*
 * Declares function kinds (logic, comparisons, values, tags) and a tag-patterns mode numbered from
 * one, not zero.
 */
using System.Windows.Forms;

namespace MusicPlayer
{
    public enum FunctionType
    {
        Error,
        And,
        Or,
        Not,
        Equal,
        Larger,
        LargerOrEqual,
        Smaller,
        SmallerOrEqual,
        Different,
        Has,
        Value,
        Tag,
        AnyTag
    }

    public enum TagPatternsMode{ 
        GetTags = 1, RenameFiles = 2
    }
}
