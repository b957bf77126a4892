// Stand-in: declares the native capture parser that Wrapper points at; nothing here calls into it.
namespace ParserLibWrapper {
    /// <summary>
    /// The native capture parser that Wrapper points at; it has no members here.
    /// </summary>
    public struct Parser { }
}
