// Stand-ins for the namespaces of Plugin.Multilingual and Toasts.Forms.Plugin, which NuGet does not
// serve: the pages import them and call nothing in them, so each namespace holds one empty type.
namespace Plugin.Multilingual
{
    internal static class Namespace
    {
    }
}

namespace Toasts.Forms.Plugin.Abstractions
{
    internal static class Namespace
    {
    }
}
