// Stand-in for the Vectrosity line-drawing plug-in: the game only names its namespace, which needs a type to exist.
namespace Vectrosity
{
    static class NamespaceHolder { }
}
